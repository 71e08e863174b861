/*
 * Holds one log entry (a trace level, a message text and a timestamp) as a DbObject whose
 * [DataField] fields are the values stored for it.
 */
using System;
using System.Diagnostics;
using Dorsario.Data.ObjectDb;

namespace ModControlNew
{
    class LogInfo:DbObject
    {
        /// <summary>
        /// Vars
        /// </summary>
        [DataField]
        TraceLevel _Level;
        [DataField]
        string _Message;
        [DataField]
        DateTime _DateTime;

        /// <summary>
        /// Defaults to level Off, an empty message and the local time at construction; the
        /// two-argument constructor runs this first, so its entries are stamped too.
        /// </summary>
        public LogInfo()
        {
            _Level = TraceLevel.Off;
            _Message = "";
            TimeStamp = DateTime.Now;
        }
        public LogInfo(TraceLevel level, string message)
            : this()
        {
            _Level = level;
            _Message = message;
            
        }
        public DateTime TimeStamp
        {
            get { return _DateTime; }
            set { _DateTime = value; }
        }

        public TraceLevel Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
    }
}
