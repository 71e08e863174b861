/*
 * Base telegram that gets a fresh random Guid at construction and carries a retry counter and
 * retry flag, both plain settable values starting at 0 and false.
 */
using System;

namespace ModControlNew.Interfaces
{
    class Telegram
    {
        #region Fields

        private readonly Guid _Identifier;

        private int _RetriesLeft;
        private bool _IsRetryEnabled;

        #endregion
        #region Constructors

        public Telegram()
        {
            // Identifier is readonly, so it stays fixed for the object's life and cannot be set
            // from outside.
            _Identifier = Guid.NewGuid();
        }

        #endregion
        #region Properties

        public Guid Identifier
        {
            get { return _Identifier; }
        }

        public int RetriesLeft
        {
            get { return _RetriesLeft; }
            set { _RetriesLeft = value; }
        }

        public bool IsRetryEnabled
        {
            get { return _IsRetryEnabled; }
            set { _IsRetryEnabled = value; }
        }

        #endregion
    }
}
