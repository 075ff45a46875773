/*
 * Dynamic name whose FullName is {FileDate}, replaced by the last write time of the file at the
 * given path, optionally formatted by what follows its first colon.
 */
using System;
using Core.DynamicNamesFeatures;

sealed class FileTimeDynamicName : DynamicName
{
    #region Overrides

    public override bool IsMatching( string fullName )
    {
        string[] tokens = fullName.Split( ':' );
        string nameWithoutFormat = DynamicName.Strip( tokens[0] );

        return string.Compare( Name, nameWithoutFormat, true ) == 0;
    }

    public override string Replace( string before, string path )
    {
        // The time is read from the file system on each call, so it reflects the file as it is
        // when the name is replaced.
        System.IO.FileInfo file = new System.IO.FileInfo( path );

        var lastWriteTime = file.LastWriteTime;

        // Two pieces at most keep colons inside the format, e.g. 'yyyy-MM-dd HH:mm' stays one
        // format string.
        var tokens = before.Split( new char[] { ':' }, 2 );
        if ( tokens.Length <= 1 )
        {
            return lastWriteTime.ToString();
        }
        else
        {
            string userCommand = DynamicName.Strip( tokens[1] );
            string commandToFormat = "{0:" + userCommand + "}";
            return string.Format( commandToFormat, lastWriteTime );
        }
    }

    public override string FullName
    {
        get
        {
            return "{FileDate}";
        }
    }

    public override string Description
    {
        get
        {
            return "Will be replaced by the analyzed file last write date.";
        }
    }

    #endregion
}
