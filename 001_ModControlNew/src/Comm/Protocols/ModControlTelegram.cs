using ModControlNew.Interfaces;

namespace ModControlNew.Comm.Protocols
{

    /// <summary>
    /// telegram of the mod-control protocol
    /// </summary>
    class ModControlTelegram :  Telegram
    {
        /// <summary>
        /// telegramVar is never set by the constructor and stays null until assigned.
        /// </summary>
        private string _telegramVar;
        
        private int _Address;
        private EModControlCommand _Command;
        private string[] _Data;

        /// <summary>
        /// standard ctor with first three telegram values
        /// </summary>
        public ModControlTelegram(int address, EModControlCommand cmd, params string[] data)
        {
            // Address is stored without range checks.
            _Address = address;
            _Command = cmd;
            // The caller's array reference is kept, not copied, so later changes to it show here.
            // Null is accepted.
            _Data = data;
        }

        /// <summary>
        /// ctor with the command given as its byte value
        /// </summary>
        public ModControlTelegram(int address, byte cmd, string[] data)
            : this(address, (EModControlCommand)cmd, data)
        {
        }

        public string telegramVar
        {
            get { return _telegramVar; }
            set { _telegramVar = value; }
        }

        public int Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public EModControlCommand Command
        {
            get { return _Command; }
            set { _Command = value; }
        }

        public string[] Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
    }
}
