using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Dorsario.Data.ObjectDb;
using ModControlNew.Comm;
using ModControlNew.Comm.Devices;
using ModControlNew.Comm.Interfaces;
using ModControlNew.Comm.Protocols;
using ModControlNew.Comm.Wrappers;
using ModControlNew.Interfaces;
using Xunit;

namespace ModControlNew.Tests
{
    /// <summary>
    /// The program's chain to a new device stand-in (CommProvider over ModControl, TransparentWrapper and
    /// TransparentCommDevice); sends what a panel requested and hands each reply to it on the test's thread.
    /// </summary>
    sealed class StandInLink : IDisposable
    {
        static long _StandInId = 500000;

        readonly CommProvider _Provider;
        readonly BlockingCollection<Telegram> _Replies = new BlockingCollection<Telegram>();

        public StandInLink()
        {
            if (Core.Log == null)
                Core.Log = new Logging(new SqLiteDb(Path.GetTempFileName(), false));
            _Provider = new CommProvider(new TransparentCommDevice(),
                new ModControlDeviceStandIn { Id = (ulong)Interlocked.Increment(ref _StandInId) }, new TransparentWrapper(), new ModControl());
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

        public void Dispose()
        {
            _Provider.Disconnect();
            _Provider.Dispose();
        }
    }
}
