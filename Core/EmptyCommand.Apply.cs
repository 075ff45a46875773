using System.Collections.Generic;

sealed partial class EmptyCommand
{
    /// <summary>
    /// The value is dropped: the tag gives an empty text.
    /// </summary>
    public override string Apply( string data, List<string> parameters )
    {
        CheckParameters( parameters );
        return string.Empty;
    }

    public override string Usage()
    {
        return "EMPTY()";
    }

    public override int ParameterCount()
    {
        return 0;
    }
}
