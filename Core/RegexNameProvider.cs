using System.Collections.Generic;
using System.Text.RegularExpressions;

sealed class RegexNameProvider : CommandBase
{
    public override string Name
    {
        get { return "REGEX"; }
    }

    public override string Description
    {
        get { return "Replace matches of the specified regular expression by another string ( REGEX([0-9]\\;#) and 'a1b2' => 'a#b#' )"; }
    }

    public override string Usage()
    {
        return "REGEX(regular_expression\\;newValue)";
    }

    public override string Apply( string data, List<string> parameters )
    {
        CheckParameters( parameters );

        // The pattern is user text, so a malformed expression throws here.
        return Regex.Replace( data, parameters[0], parameters[1] );
    }

    public override int ParameterCount()
    {
        return 2;
    }
}
