using System;
using System.Collections.Generic;
using Interfaces;

namespace Common
{
    /// <summary>
    /// Holds the registered rule types and action types by their IDs.
    /// </summary>
    public class TypeManager
    {
        readonly Dictionary<Guid, IRuleType> ruleTypes = new Dictionary<Guid, IRuleType>();
        readonly Dictionary<Guid, IActionType> actionTypes = new Dictionary<Guid, IActionType>();

        public void AddRuleType(IRuleType ruleType)
        {
            ruleTypes[ruleType.ID] = ruleType;
        }

        public void AddActionType(IActionType actionType)
        {
            actionTypes[actionType.ID] = actionType;
        }

        /// <summary>
        /// Null when no rule type has this ID.
        /// </summary>
        public IRuleType GetRuleType(Guid id)
        {
            IRuleType ruleType;
            ruleTypes.TryGetValue(id, out ruleType);
            return ruleType;
        }

        /// <summary>
        /// Null when no action type has this ID.
        /// </summary>
        public IActionType GetActionType(Guid id)
        {
            IActionType actionType;
            actionTypes.TryGetValue(id, out actionType);
            return actionType;
        }

        public ICollection<IRuleType> GetRuleTypes()
        {
            return ruleTypes.Values;
        }

        public ICollection<IActionType> GetActionTypes()
        {
            return actionTypes.Values;
        }
    }
}
