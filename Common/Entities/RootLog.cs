/*
 * Extends a log entry with its own Guid and a list of child entries, so one entry can head a
 * group. Children stays null until a list is assigned, because the constructor does not create
 * one.
 */
using System;
using System.Collections.Generic;

namespace Common.Entities
{
    public class RootLog : LogMessage
    {
        private Guid _id;
        private List<LogMessage> _children;

        public RootLog()
        {
        }

        public Guid Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public List<LogMessage> Children
        {
            get
            {
                return _children;
            }
            set
            {
                _children = value;
            }
        }
    }
}
