/*
 * Command SP that deletes every occurrence of its one parameter from the text.
 */
using System;
using System.Collections.Generic;

sealed class RemoveCommand : CommandBase
{
    #region Overrides

    public override string Name
    {
        get { return "SP"; }
    }

    public override string Description
    {
        get { return "Replace the specified texts by space ( {SP:string1 - string2} and 'This is - a test' => 'This is a test' )"; }
    }

    public override string Usage()
    {
        return "{SP:string1 - string2}";
    }

    public override string Apply( string data, List<string> parameters )
    {
        CheckParameters( parameters );

        // Replacing with an empty string deletes outright, e.g. '-' turns 'a-b' into 'ab'; an
        // empty parameter makes Replace throw.
        return data.Replace( parameters[0], string.Empty );
    }

    public override int ParameterCount()
    {
        return 1;
    }
    #endregion
}
