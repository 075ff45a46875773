/*
 * Base for named text commands: each supplies a Name, Description, usage text and parameter count,
 * and Apply turns input text into output using the given parameters; ToString shows the Name.
 */
using System.Collections.Generic;
using Core.DynamicNamesFeatures.Commands;

abstract partial class CommandBase : IHelper
{
    public abstract string Name { get; }
    public abstract string Description { get; }

    #region IHelper Members

    public abstract string Apply( string data, List<string> parameters );

    #endregion

    #region IHelper Members

    public abstract string Usage();

    #endregion

    #region IHelper Members

    public abstract int ParameterCount();

    #endregion

    public override string ToString()
    {
        return Name;
    }
}
