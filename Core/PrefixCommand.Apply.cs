using System.Collections.Generic;

sealed partial class PrefixCommand
{
    /// <summary>
    /// The parameter is put before the value: PREFIX(x) turns "song" into "xsong".
    /// </summary>
    public override string Apply( string data, List<string> parameters )
    {
        CheckParameters( parameters );
        return parameters[0] + data;
    }

    public override string Usage()
    {
        return "PREFIX(text)";
    }

    public override int ParameterCount()
    {
        return 1;
    }
}
