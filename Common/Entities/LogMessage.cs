/*
 * Carries one log entry: the action that ran, its message, the pattern involved, its kind, when it
 * happened, the file concerned and an operation Guid. Every property is a plain read-write wrapper
 * over its field.
 */
using System;

namespace Common.Entities
{
    public class LogMessage
    {
        private string _action;
        private string _message;
        private string _pattern;
        private LogType _type;
        private DateTime _time;
        private string _file;
        private Guid _operationId;

        public LogMessage(string action, string message, string pattern, LogType type, DateTime time, string file, Guid operationId)
        {
            _action = action;
            _message = message;
            _pattern = pattern;
            _type = type;
            _time = time;
            _file = file;
            // Set through the property rather than the field; both end up in _operationId.
            OperationId = operationId;
        }

        /// <summary>
        /// Only the four strings get defaults here. Type stays Success, the enum's zero value; Time
        /// stays DateTime.MinValue; and OperationId stays Guid.Empty.
        /// </summary>
        public LogMessage()
        {
            _action = string.Empty;
            _message = string.Empty;
            _pattern = string.Empty;
            _file = string.Empty;
        }

        public Guid OperationId
        {
            get
            {
                return _operationId;
            }
            set
            {
                _operationId = value;
            }
        }

        public string Action
        {
            get
            {
                return _action;
            }
            set
            {
                _action = value;
            }
        }

        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        public string Pattern
        {
            get
            {
                return _pattern;
            }
            set
            {
                _pattern = value;
            }
        }

        public LogType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        public DateTime Time
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }

        public string File
        {
            get
            {
                return _file;
            }
            set
            {
                _file = value;
            }
        }

        /// <summary>
        /// Success is declared first, so it is the value of any LogType field that is not set
        /// otherwise.
        /// </summary>
        public enum LogType
        {
            Success,
            Warning,
            Error,
        }
    }
}
