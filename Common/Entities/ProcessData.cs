/*
 * Records one handling of a file: its full path, when it was handled and the Guid of the pattern
 * applied. LastHandledRuleType finds a record by FileName and reads ProcessDateTime.
 */
using System;

namespace Common.Entities
{
    [Serializable]
    public class ProcessData
    {
        public ProcessData()
        {
        }

        public string FileName
        {
            get;
            set;
        }

        public DateTime ProcessDateTime
        {
            get;
            set;
        }

        public Guid PatternId
        {
            get;
            set;
        }
    }
}
