/*
 * Contract for an abortable job that raises step, status and finish events and exposes its
 * remaining steps, status message and finished state.
 */
using System;

namespace ModControlNew.Interfaces
{
    internal interface IProgressReporter
    {
        event EventHandler Finished;

        event EventHandler StepCompleted;

        event EventHandler StatusReport;


        int RemainingSteps { get; }

        string StatusMessage { get; }

        bool IsFinished{ get; }

        void Abort();
    }
}
