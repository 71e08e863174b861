/*
 * Contract for a device settings view bound to a Device: it raises telegram-list requests, accepts
 * incoming telegrams through DataUpdate, and reads, writes or verifies and applies settings, with
 * a success flag.
 */
using System;
using ModControlNew.Comm;
using ModControlNew.Devices;
using ModControlNew.Interfaces;

namespace ModControlNew.Interfaces
{
    internal interface IDevConfigUI
    {
        event MultiRequestHandler Request;

        event EventHandler CancelAllRequests;

        void DataUpdate(Telegram telegram);

        void SetDevice(Device device);

        Device GetDevice();

        void RequestSettingsFromDevice();

        void TransferSettingsToDevice();

        bool VerifyAndApply();
    }
}
