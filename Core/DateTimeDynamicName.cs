/*
 * Dynamic name whose FullName is {MP3Date}, replaced by the current local date and time,
 * optionally formatted by whatever follows its first colon.
 */
using System;
using Core.DynamicNamesFeatures;

sealed class DateTimeDynamicName : DynamicName
{
    #region Overrides

    public override bool IsMatching( string fullName )
    {
        string[] tokens = fullName.Split( ':' );
        // Only the part before the first colon identifies the name, so a formatted use still
        // matches, compared case-insensitively.
        string nameWithoutFormat = DynamicName.Strip( tokens[0] );

        return string.Compare( Name, nameWithoutFormat, true ) == 0;
    }

    public override string Replace( string before, string path )
    {
        var now = System.DateTime.Now;

        // Splitting into at most two pieces keeps later colons inside the format, so 'HH:mm' stays
        // whole; without a colon the default ToString format is used.
        var tokens = before.Split( new char[] { ':' }, 2 );
        if ( tokens.Length <= 1 )
        {
            return now.ToString();
        }
        else
        {
            string userCommand = DynamicName.Strip( tokens[1] );
            string commandToFormat = "{0:" + userCommand + "}";
            return string.Format( commandToFormat, now );
        }
    }

    public override string FullName
    {
        get
        {
            return "{MP3Date}";
        }
    }

    public override string Description
    {
        get
        {
            return "Will be replaced by the current date and time.";
        }
    }

    #endregion
}
