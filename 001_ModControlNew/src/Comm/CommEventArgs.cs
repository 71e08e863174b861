/*
 * Carries one communication event's details to handlers: its kind, the sending object, a message,
 * a telegram and the raw data as a string. All values are set once in the constructor and only
 * read afterwards.
 */
using System;
using System.Text;
using ModControlNew.Interfaces;

namespace ModControlNew.Comm
{
    class CommReportEventArgs : EventArgs
    {
        private readonly ECommEvent _CommEvent;
        private readonly Telegram _Telegram;
        private readonly object _Origin;
        private readonly string _DataStream;
        private readonly string _Message;


        public CommReportEventArgs(object origin, ECommEvent commEvent, string message, Telegram telegram, string dataStream)
        {
            _CommEvent = commEvent;
            _Origin = origin;
            _Telegram = telegram;
            _DataStream = dataStream;
            _Message = message;
        }

        public ECommEvent CommEvent
        {
            get { return _CommEvent; }
        }

        public object Origin
        {
            get { return _Origin; }
        }

        public Telegram Telegram
        {
            get { return _Telegram; }
        }

        public string DataStream
        {
            get { return _DataStream; }
        }
        public byte[] DataArray
        {
            // Builds a new array on every read by encoding the string with the platform's default
            // encoding. A null data stream makes GetBytes throw ArgumentNullException.
            get { return System.Text.Encoding.Default.GetBytes(_DataStream); }
        }
        public string Message
        {
            get { return _Message; }
        }
    }

}
