using System.Collections.Generic;

sealed partial class SuffixCommand
{
    /// <summary>
    /// The parameter is put after the value: SUFFIX(x) turns "song" into "songx".
    /// </summary>
    public override string Apply( string data, List<string> parameters )
    {
        CheckParameters( parameters );
        return data + parameters[0];
    }

    public override string Usage()
    {
        return "SUFFIX(text)";
    }

    public override int ParameterCount()
    {
        return 1;
    }
}
