/*
 * Command RE that replaces every occurrence of its first parameter with its second.
 */
using System;
using System.Collections.Generic;

sealed class ReplaceCommand : CommandBase
{
    public ReplaceCommand()
    {
    }

    public override string Name
    {
        get { return "RE"; }
    }

    public override string Description
    {
        get { return "Replace the specified string by another ( {RE:string1:stringToRemove:newValue} and 'This is - a test' => 'This is a test' )"; }
    }

    public override string Usage()
    {
        return "{RE:string1:stringToRemove:newValue}";
    }

    public override string Apply( string data, List<string> parameters )
    {
        CheckParameters( parameters );

        // string.Replace compares ordinally and case-sensitively, so 'x' and 'y' turn 'axbX' into
        // 'aybX'; an empty first parameter throws.
        return data.Replace( parameters[0], parameters[1] );
    }

    public override int ParameterCount()
    {
        return 2;
    }
}
