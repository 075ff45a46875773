/*
 * Command EXT that keeps only the text matched by a regular expression, joining every match in
 * order.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

sealed class RegexExtractCommand : CommandBase
{
    public RegexExtractCommand()
    {
    }

    public override string Name
    {
        get { return "EXT"; }
    }

    public override string Description
    {
        get { return "Extract matches of the specified regular expression ( {EXT:[a-z]} and 'This is another test' => 'hisnothertes' )"; }
    }

    public override string Usage()
    {
        return "{EXT:regular_expression}";
    }

    public override string Apply( string data, List<string> parameters )
    {
        CheckParameters( parameters );

        // The pattern is compiled on each call with default options, so matching is
        // case-sensitive; e.g. '[0-9]+' on 'track 07 of 12' yields '0712'.
        Regex r = new Regex( parameters[0] );
        MatchCollection mc = r.Matches( data );

        string newData = string.Empty;
        foreach ( Match m in mc )
        {
            newData = string.Format( "{0}{1}", newData, m.Value );
        }

        // An empty result throws, including patterns whose matches are all empty, such as 'a*' on
        // 'bbb'.
        if ( string.IsNullOrEmpty( newData ) )
        {
            throw new Exception( string.Format(
                "No matched regular expression when parsing '{0}' with regexp '{1}'",
                data,
                parameters[0] ) );
        }

        return newData;
    }

    public override int ParameterCount()
    {
        return 1;
    }
}
