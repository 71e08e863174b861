namespace ModControlNew.Devices.SCount.UI
{
    /// <summary>
    /// A data pair of an Input and an Output; used during device creation
    /// </summary>
    class InOutPair
    {
        #region Private fields
        /// <summary>
        /// The Input
        /// </summary>
        private Input _Input;
        /// <summary>
        /// The Output
        /// </summary>
        private Output _Output;
        #endregion
        /// <summary>
        /// Constructor initializes the I/O pair
        /// </summary>
        /// <param name="i">The Input</param>
        /// <param name="o">The Output</param>
        public InOutPair(Input i, Output o)
        {
            // The pair is fixed once built: there are no setters, so a different pairing needs a
            // new instance. Either argument may be null, because nothing here checks it.
            _Input = i;
            _Output = o;
        }
        #region Properties
        /// <summary>
        /// The Input
        /// </summary>
        public Input Input
        {
            // Returns the same object that was passed in, so changes made through it reach the
            // shared Input.
            get { return _Input; }
        }
        /// <summary>
        /// The Output
        /// </summary>
        public Output Output
        {
            get { return _Output; }
        }
        #endregion
    }
}
