/*
 * Carries a status message and step counts for a progress notification, and deriving from
 * CancelEventArgs gives handlers a Cancel flag to set. All four values are set once in the
 * constructor, which does not check them against each other.
 */
using System.ComponentModel;

namespace ModControlNew.Comm
{
    internal delegate void CommStatusHandler(object sender, CommStatusEventArgs e);


     internal class CommStatusEventArgs :CancelEventArgs
    {
         public string StatusMessage { get; private set; }

         public int RemainingSteps { get; private set; }

         public int ElapsedSteps { get; private set; }

         public int TotalSteps { get; private set; }

         public CommStatusEventArgs(string msg, int remaining, int elapsed,int total)
             : base()
         {
             StatusMessage = msg;
             RemainingSteps = remaining;
             ElapsedSteps = elapsed;
             TotalSteps = total;
         }

         
    }
}
