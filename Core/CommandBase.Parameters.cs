using System;
using System.Collections.Generic;

abstract partial class CommandBase
{
    /// <summary>
    /// Throws when the number of parameters differs from ParameterCount.
    /// </summary>
    protected void CheckParameters( List<string> parameters )
    {
        string message;
        if ( !IsValidInstruction( parameters, out message ) )
        {
            throw new Exception( message );
        }
    }

    internal bool IsValidInstruction( List<string> arguments, out string message )
    {
        if ( arguments.Count != ParameterCount() )
        {
            message = string.Format( "{0} takes {1} parameter(s), not {2}. Usage: {3}", Name, ParameterCount(), arguments.Count, Usage() );
            return false;
        }

        message = string.Empty;
        return true;
    }
}
