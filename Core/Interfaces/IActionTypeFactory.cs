using System.Collections.Generic;

namespace Interfaces
{
    public interface IActionTypeFactory
    {
        ICollection<IActionType> ActionTypes { get; }
    }
}
