/*
 * Shows a top-most dialog that reports the progress of a running operation and lets the user abort
 * it or close it. Callers on any thread drive it through public setters for range, position, bar
 * style and two status lines. Each setter re-runs itself on the form's thread with Invoke when
 * needed, ignores disposal errors and then pumps messages with Application.DoEvents. Status and
 * internal messages also collect, newest first, in a read-only detail box that the second button
 * shows or hides. CloseThreadSafe picks how the dialog ends, and the abort button, the one-second
 * countdown timer and OnClosing all branch on or reset the shared close mode.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ModControlNew.UI
{
    /// <summary>
    ///     Form for showing current state of application 
    /// </summary>
    internal class Wait : Form
    {
        /// <summary>
        /// How the dialog ends: Instant closes at once, Delayed counts five seconds down on the
        /// abort button, Stay waits for a click on that button, and Abort raises the Abort event
        /// when the button is clicked.
        /// </summary>
        public enum ECloseMode
        {
            Instant = 0,
            Delayed,
            Stay,
            Abort
        }

        private delegate void SetButtonDelegate(int remain);
        private delegate void SetMessageDelegate(string message);
        private delegate void SetProgressBarStyleDelegate(ProgressBarStyle style);
        private delegate void SetRangeDelegate(int min, int max);
        private delegate void StepToDelegate(int val);
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button bAbort;
        private System.Windows.Forms.TextBox label1;
        private System.Windows.Forms.Label lStatus;
        private System.Windows.Forms.Label lStatus2;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Starts as Abort so that a click on the button before any close request counts as a user
        /// abort; OnClosing sets it back to Abort.
        /// </summary>
        private ECloseMode _closeMode = ECloseMode.Abort;
        /// <summary>
        /// A System.Timers.Timer without a synchronizing object fires on a pool thread, not on the
        /// form's thread, so its handler reaches the controls only through Invoke.
        /// </summary>
        private readonly System.Timers.Timer _closeTimer;
        /// <summary>
        /// Seconds still left in a delayed close; only SetDelayedButton writes it, on the form's
        /// thread.
        /// </summary>
        private int _closeTimerIntervalCount = 0;
        /// <summary>
        /// True while the detail box is visible and the form is 200 pixels taller.
        /// </summary>
        private bool _showExtended = false;
        /// <summary>
        ///     Dispose code. Required by Windows.Forms.
        /// </summary>
        /// <param name="disposing">whether or not managed resources should be disposed of</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is released only on an explicit dispose; Form
            // then releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Do not touch! Method for Form, WinForms-generated code
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wait));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.bAbort = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.TextBox();
            this.lStatus = new System.Windows.Forms.Label();
            this.lStatus2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.Value = 75;
            // 
            // bAbort
            // 
            resources.ApplyResources(this.bAbort, "bAbort");
            this.bAbort.Name = "bAbort";
            this.bAbort.UseVisualStyleBackColor = true;
            this.bAbort.Click += new System.EventHandler(this.bAbort_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.ReadOnly = true;
            // 
            // lStatus
            // 
            resources.ApplyResources(this.lStatus, "lStatus");
            this.lStatus.Name = "lStatus";
            // 
            // lStatus2
            // 
            resources.ApplyResources(this.lStatus2, "lStatus2");
            this.lStatus2.Name = "lStatus2";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Wait
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lStatus2);
            this.Controls.Add(this.lStatus);
            this.Controls.Add(this.bAbort);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Wait";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Wait_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        ///     Raised when the user aborts the running operation
        /// </summary>
        public event EventHandler Abort;
        /// <summary>
        /// Builds the controls, forces a marquee bar so progress shows as unknown until a caller
        /// picks a block style, and prepares the countdown timer in a stopped state.
        /// </summary>
        public Wait()
        {
            InitializeComponent();
            progressBar1.Style = ProgressBarStyle.Marquee;
            _closeTimer = new System.Timers.Timer();
            _closeTimer.Interval = 1000;
            _closeTimer.Elapsed += new System.Timers.ElapsedEventHandler(_closeTimer_Elapsed);
            _closeTimer.Enabled = false;
        }

        /// <summary>
        /// Each tick lowers the count by one and shows it: with a start of 5 the ticks show 4, 3, 2
        /// and 1, and the fifth tick closes the form about five seconds after the start.
        /// </summary>
        void _closeTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (_closeTimerIntervalCount > 1)
            {
                SetDelayedButton(_closeTimerIntervalCount - 1);
                // Stopping and starting again restarts the full one-second interval after the
                // button update.
                _closeTimer.Stop();
                _closeTimer.Start();
            }
            else
            {
                // The count is over, so the timer stops before the close.
                _closeTimer.Stop();
                InvokeClose();
            }
        }

        /// <summary>
        /// Same as the plain constructor, but subscribes the given handler to Abort so that the
        /// abort button raises it.
        /// </summary>
        public Wait(EventHandler del)
            : this()
        {
            Abort += del;
        }

        /// <summary>
        ///     Progress by one step
        /// </summary>
        public void Step()
        {
            try
            {
                //invoke if form was created on other thread than current
                if (InvokeRequired)
                {
                    try
                    {
                        // Re-enters Step on the form's thread; if the form is already disposed,
                        // this is only logged.
                        this.Invoke(new EmptyDelegate(Step));
                    }
                    catch (ObjectDisposedException ex)
                    {
                        Core.Log.Write(TraceLevel.Warning, "Wait dialog exception in Step(): " + ex.Message);
                        return;
                    }
                }
                else
                {
                    // A marquee bar ignores steps, and the value stops at Maximum instead of
                    // running past it.
                    if (progressBar1.Style != ProgressBarStyle.Marquee)
                    {
                        //step only if max is not reached yet
                        if (progressBar1.Value < progressBar1.Maximum)
                        {
                            progressBar1.Value++;
                        }
                    }
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            // Pumps pending window messages so the dialog repaints even while the caller keeps its
            // thread busy.
            Application.DoEvents();
        }

        /// <summary>
        ///     Set progress bar value to minimum
        /// </summary>
        public void ClearProgressBar()
        {
            // Switching to Blocks already resets the value to Minimum; StepTo sets it again and
            // pumps messages.
            SetProgressStyle(ProgressBarStyle.Blocks);
            StepTo(progressBar1.Minimum);
        }

        /// <summary>
        ///     Set progress bar value to maximum
        /// </summary>
        public void FillProgressbar()
        {
            // The bar leaves marquee mode first, because StepTo changes nothing while the bar is a
            // marquee.
            SetProgressStyle(ProgressBarStyle.Blocks);
            StepTo(progressBar1.Maximum);
        }

        /// <summary>
        ///     Set progress bar value to specific value
        /// </summary>
        /// <param name="val">progess bar position. not affected in marquee style</param>
        public void StepTo(int val)
        {
            try
            {
                //invoke if form was created on other thread than current
                if (InvokeRequired)
                {
                    this.Invoke(new StepToDelegate(StepTo), val);
                }
                else
                {
                    // In marquee style the value is left as it is.
                    if (progressBar1.Style != ProgressBarStyle.Marquee)
                    {
                        progressBar1.Value = val;
                    }
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            Application.DoEvents();
        }

        /// <summary>
        ///     Set min and max range for porgress bar
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public void SetRange(int min, int max)
        {
            try
            {
                //invoke if form was created on other thread than current
                if (InvokeRequired)
                {
                    this.Invoke(new SetRangeDelegate(SetRange), min, max);
                }
                else
                {
                    // The range is ignored in marquee style, so a block style must come first:
                    // SetProgressStyle(Blocks), SetRange(0, 10) and then ten Step calls fill the
                    // bar.
                    if (progressBar1.Style != ProgressBarStyle.Marquee)
                    {
                        progressBar1.Minimum = min;
                        progressBar1.Maximum = max;
                        progressBar1.Value = min;
                    }
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            Application.DoEvents();
        }

        /// <summary>
        ///     set status message of this window
        /// </summary>
        /// <param name="message"></param>
        public void SetStatusMessage(string message)
        {
            try
            {
                //invoke if form was created on other thread than current
                if (InvokeRequired)
                {
                    this.Invoke(new SetMessageDelegate(SetStatusMessage), message);
                }
                else
                {
                    // New lines go on top: after "A" and then "B" the box reads "Status  : B"
                    // above "Status  : A", while lStatus shows only "B".
                    label1.Text = "Status  : " + message + Environment.NewLine + label1.Text;
                    lStatus.Text = message;
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            Application.DoEvents();
        }

        /// <summary>
        ///     set internal message of this window
        /// </summary>
        /// <param name="message"></param>
        public void SetInternalMessage(string message)
        {

            try
            {
                //invoke if form was created on other thread than current
                if (InvokeRequired)
                {
                    this.Invoke(new SetMessageDelegate(SetInternalMessage), message);
                }
                else
                {
                    // Writes to the same log as status messages but with an "Internal: " prefix;
                    // the second label shows only the latest one.
                    label1.Text = "Internal: " + message + Environment.NewLine + label1.Text;
                    lStatus2.Text = message;
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Sets the bar style; Blocks and Continuous drop the value back to Minimum, while Marquee
        /// keeps it.
        /// </summary>
        public void SetProgressStyle(ProgressBarStyle style)
        {
            try
            {
                //invoke if form was created on other thread than current
                if (InvokeRequired)
                {
                    this.Invoke(new SetProgressBarStyleDelegate(SetProgressStyle), style);
                }
                else
                {
                    progressBar1.Style = style;
                    switch (style)
                    {
                        case ProgressBarStyle.Blocks:
                        case ProgressBarStyle.Continuous:
                            //reset value
                            progressBar1.Value = progressBar1.Minimum;
                            break;
                    }
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            Application.DoEvents();
        }


        /// <summary>
        ///     Close form, invoking on the form's thread if required
        /// </summary>
        private void InvokeClose()
        {
            try
            {
                if (InvokeRequired)
                {
                    // BeginInvoke queues the close without waiting, so a pool-thread caller such
                    // as the timer handler does not block on the form's thread.
                    this.BeginInvoke(new EmptyDelegate(Close));
                }
                else
                {
                    Close();
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
                //form was already closed
            }
        }

        /// <summary>
        /// Sets the abort button caption, switching to the form's thread when needed.
        /// </summary>
        private void SetButtonText(string text)
        {
            if (InvokeRequired)
            {
                this.Invoke(new SetMessageDelegate(SetButtonText), text);
            }
            else
            {
                bAbort.Text = text;
            }
        }

        /// <summary>
        /// Shows the remaining seconds on the abort button through a resource format string and
        /// stores the count that the timer handler lowers.
        /// </summary>
        private void SetDelayedButton(int remain)
        {
            if (InvokeRequired)
            {
                try
                {
                    this.Invoke(new SetButtonDelegate(SetDelayedButton), remain);
                }
                catch (ObjectDisposedException ex)
                {
                    Core.Log.Write(TraceLevel.Warning, "Wait dialog exception in SetDelayedButton(): " + ex.Message);
                }
            }
            else
            {
                bAbort.Text = string.Format(SoltaRo.Properties.Resources.Str_Schließen___0__, remain);
                _closeTimerIntervalCount = remain;                
            }
        }

        /// <summary>
        ///     Close Dialog! - NOT thread synchronized by default. Will unblock the message pump, if necessary.
        /// </summary>
        /// <param name="mode">Close modus: instantly, 5 seconds delay or interaction of the user</param>
        /// <param name="message">Status text messages, can be null or empty string to keep current status</param>
        public void CloseThreadSafe(ECloseMode mode, string message)
        {
            if (!string.IsNullOrEmpty(message))
            {
                SetStatusMessage(message);
            }
            Application.DoEvents(); //force also close in case of waiting message pump
            // The mode is stored before the switch, because bAbort_Click and the timer handler
            // read it later.
            _closeMode = mode;
            switch (mode)
            {
                case ECloseMode.Abort:
                    // Acts as if the user clicked the abort button while the dialog is in Abort
                    // mode.
                    bAbort_Click(this, new EventArgs());
                    break;
                case ECloseMode.Delayed:
                    // Starts the countdown at five seconds; the timer handler does the close.
                    SetDelayedButton(5);
                    _closeTimer.Start();
                    break;
                case ECloseMode.Instant:
                    InvokeClose();
                    break;
                case ECloseMode.Stay:
                    // Only relabels the button; the form stays open until a click, which closes it
                    // in Stay mode.
                    SetButtonText(SoltaRo.Properties.Resources.Str_OK);
                    break;
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Every close, whatever its cause, resets the mode to Abort.
            _closeMode = ECloseMode.Abort;
            base.OnClosing(e);
        }

        /// <summary>
        ///     Progress bar start value
        /// </summary>
        public int Min
        {
            get { return progressBar1.Minimum; }
        }

        /// <summary>
        ///     Progress bar value
        /// </summary>
        public int Current
        {
            get { return progressBar1.Value; }
        }

        /// <summary>
        ///     Progress bar stop value
        /// </summary>
        public int Max
        {
            get { return progressBar1.Maximum; }
        }


        private void bAbort_Click(object sender, EventArgs e)
        {
            // What the abort button does depends on the current close mode.
            switch (_closeMode)
            {
                case ECloseMode.Abort:
                    // With subscribers, it raises Abort and then starts a five-second delayed
                    // close with a user-abort message; with none, it writes an abort message and
                    // closes at once.
                    if (Abort != null)
                    {
                        Abort(this, new EventArgs());
                        CloseThreadSafe(ECloseMode.Delayed, SoltaRo.Properties.Resources.Str_Abbruch_durch_Benutzer___);
                    }
                    else
                    {
                        SetStatusMessage(SoltaRo.Properties.Resources.Str_Abbruch___);
                        InvokeClose();
                    }
                    break;
                case ECloseMode.Delayed:
                    // The countdown stops before the close so that a later tick does not try to
                    // close the form again.
                    _closeTimer.Stop();
                    InvokeClose();
                    break;
                case ECloseMode.Instant:
                    InvokeClose();
                    break;
                case ECloseMode.Stay:
                    InvokeClose();
                    break;
            }
        }

        private void Wait_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Toggles the detail box by growing or shrinking the form by 200 pixels.
            if (_showExtended)
            {
                this.Height -= 200;
                label1.Visible = false;
                button1.Text = SoltaRo.Properties.Resources.Str_Details_anzeigen;
            }
            else
            {
                this.Height += 200;
                label1.Visible = true;
                button1.Text = SoltaRo.Properties.Resources.Str_Details_verbergen;
            }
            _showExtended = !_showExtended;
            // Showing or hiding details during a countdown stops it for good; the mode stays
            // Delayed, so the next click on the abort button closes the form.
            if (_closeMode == ECloseMode.Delayed)
            {
                _closeTimer.Stop();
                SetButtonText(SoltaRo.Properties.Resources.Str_Schließen);
            }
        }
    }
}
