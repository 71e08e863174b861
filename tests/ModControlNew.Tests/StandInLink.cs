using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Dorsario.Data.ObjectDb;
using ModControlNew.Comm;
using ModControlNew.Comm.Devices;
using ModControlNew.Comm.Interfaces;
using ModControlNew.Comm.Protocols;
using ModControlNew.Comm.Wrappers;
using ModControlNew.Devices;
using ModControlNew.Interfaces;
using ModControlNew.Tools;
using Xunit;
using Settings = SoltaRo.Properties.Settings;

namespace ModControlNew.Tests
{
    /// <summary>
    /// The program's chain to a new device stand-in (CommProvider over ModControl, TransparentWrapper and
    /// TransparentCommDevice); sends what a panel requested and hands each reply to it on the test's thread.
    /// Also what the tests of the program's windows share: the database, stored devices, waiting and answering dialogs.
    /// </summary>
    sealed class StandInLink : IDisposable
    {
        static long _StandInId = 500000;

        readonly CommProvider _Provider;
        readonly BlockingCollection<Telegram> _Replies = new BlockingCollection<Telegram>();

        /// <param name="id">The database Id of a stored stand-in whose device state to use; 0 for a new one.</param>
        public StandInLink(ulong id = 0)
        {
            if (Core.Log == null)
                Core.Log = new Logging(new SqLiteDb(Path.GetTempFileName(), false));
            _Provider = new CommProvider(new TransparentCommDevice(),
                new ModControlDeviceStandIn { Id = id != 0 ? id : (ulong)Interlocked.Increment(ref _StandInId) }, new TransparentWrapper(), new ModControl());
            _Provider.CommReport += (s, e) =>
            {
                if (e.CommEvent == ECommEvent.DataReceived || e.CommEvent == ECommEvent.TelegramError || e.CommEvent == ECommEvent.Timeout)
                    _Replies.Add(e.CommEvent == ECommEvent.DataReceived ? e.Telegram : null);
            };
            _Provider.Connect();
        }

        /// <summary>
        /// Sends the requested telegrams, also those requested while the replies are handled, until none is left.
        /// </summary>
        public void Exchange(List<Telegram> requested, Action<Telegram> dataUpdate)
        {
            while (requested.Count > 0)
            {
                List<Telegram> sent = new List<Telegram>(requested);
                requested.Clear();
                _Provider.SendTelegrams(sent);
                foreach (Telegram t in sent)
                {
                    Telegram reply;
                    Assert.True(_Replies.TryTake(out reply, 5000));
                    Assert.NotNull(reply);
                    dataUpdate(reply);
                }
            }
        }

        public static T Find<T>(Control panel, string name) where T : Control
        {
            return (T)panel.Controls.Find(name, true).Single();
        }

        public static void Click(Control owner, string button)
        {
            Find<Button>(owner, button).PerformClick();
        }

        /// <summary>
        /// Opens a new SQLite database of the settings, as Core does at start.
        /// </summary>
        public static void OpenDatabase()
        {
            Core.Log = new Logging(new SqLiteDb(Path.GetTempFileName(), false));
            Settings.Default.MySQLDbActive = false;
            Settings.Default.SQLiteFile = Path.GetTempFileName();
            Assert.True(Core.InitDatabase());
            Core.Db.OpenOrCreate();
        }

        /// <summary>
        /// Stores the device with its four parts, as NewEditDevice saves them; the interface is a new stand-in
        /// unless given. Returns the interface.
        /// </summary>
        public static CommInterface StoreDevice(Device dev, CommDevice commDevice = null, CommInterface line = null)
        {
            DbObject[] parts = { commDevice ?? new TransparentCommDevice(), line ?? new ModControlDeviceStandIn(), new ModControl(), new TransparentWrapper() };
            foreach (DbObject part in parts)
                Core.Db.StoreObject(part);
            dev.CDevice = new DbObjectLocation(parts[0].GetType(), parts[0].Id);
            dev.CInterface = new DbObjectLocation(parts[1].GetType(), parts[1].Id);
            dev.CProtocol = new DbObjectLocation(parts[2].GetType(), parts[2].Id);
            dev.CWrapper = new DbObjectLocation(parts[3].GetType(), parts[3].Id);
            Core.Db.StoreObject(dev);
            return (CommInterface)parts[1];
        }

        /// <summary>
        /// Lets the window messages run (replies reach the windows through them) until the condition holds.
        /// </summary>
        public static void Until(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < 5000, "condition not met in time");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action and hands the window it opens to the answer, as the user handles it.
        /// </summary>
        public static void Answer(Action action, Action<Form> answer)
        {
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            ExceptionDispatchInfo failed = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f));
                    if (dialog == null)
                        return;
                    timer.Stop();
                    try
                    {
                        answer(dialog);
                    }
                    catch (Exception ex)
                    {
                        failed = ExceptionDispatchInfo.Capture(ex);
                        dialog.Close();
                    }
                };
                timer.Start();
                action();
            }
            if (failed != null)
                failed.Throw();
        }

        public void Dispose()
        {
            _Provider.Disconnect();
            _Provider.Dispose();
        }
    }
}
