// Stand-in (not the real device): the ControlledMeterGSM part of the ModControl device stand-in.
// Answers the firmware commands: firmware info, the FirmwareData chunks (index, count, bytes) and
// RunFirmwareUpdate; and, once ControlledMeterGSMConfig has asked for the firmware info (no other panel
// does), the meter's factory state for what was not written yet. Serial, clock, counters and the
// written settings come from ModControlDeviceStandIn.cs.
using System;
using System.Collections.Generic;
using ModControlNew.Comm.Protocols;

namespace ModControlNew.Comm.Interfaces
{
    internal partial class ModControlDeviceStandIn
    {
        partial void AddControlledMeterHandlers()
        {
            Handlers[EModControlCommand.GetFirmwareInfo] = (a, d) =>
            {
                State[CmKey(a)] = new string[0];
                return Stored(a, EModControlCommand.GetFirmwareInfo, "") ?? new[] { "1.0.0" };
            };
            // Factory state: identification, password, load limit (kW) and messages 0 (supply), 1 (e-mail), 4 (manipulation).
            CmDefault(EModControlCommand.GetModID, d => new[] { "Controlled Meter GSM" });
            CmDefault(EModControlCommand.GetPsw, d => new[] { "0000" });
            CmDefault(EModControlCommand.GetLoadLimit, d => new[] { "16" });
            CmDefault(EModControlCommand.GetMsg, d => new[] { d[0], d[0] == "1" ? "" : "---" });
            Handlers[EModControlCommand.FirmwareData] = (a, d) =>
            {
                int index = Convert.ToInt32(d[0]);
                int count = Convert.ToInt32(d[1]);
                if (index < 0 || index >= count)
                    return null;
                // Chunk 0 or a new announced count starts a new transfer.
                string[] announced = Stored(a, EModControlCommand.FirmwareData, "");
                if (index == 0 || announced == null || announced[0] != d[1])
                    ClearFirmwareChunks(a);
                State[StateKey(a, EModControlCommand.FirmwareData, "")] = new[] { d[1] };
                string[] bytes = new string[d.Length - 2];
                Array.Copy(d, 2, bytes, 0, bytes.Length);
                State[StateKey(a, EModControlCommand.FirmwareData, d[0])] = bytes;
                return new[] { d[0], d[1] };
            };
            Handlers[EModControlCommand.RunFirmwareUpdate] = (a, d) =>
            {
                // "0" only when every announced chunk arrived and they form a valid update file;
                // the device then reports the update's version. Any transfer is used up.
                string[] announced = Stored(a, EModControlCommand.FirmwareData, "");
                int count = announced == null ? 0 : Convert.ToInt32(announced[0]);
                List<byte> image = new List<byte>();
                for (int i = 0; i < count && image != null; i++)
                {
                    string[] chunk = Stored(a, EModControlCommand.FirmwareData, i.ToString());
                    if (chunk == null)
                        image = null;
                    else
                        foreach (string b in chunk)
                            image.Add(Convert.ToByte(b));
                }
                ClearFirmwareChunks(a);
                SoltaRo.Tools.UpdateFile update;
                if (count == 0 || image == null || !SoltaRo.Tools.UpdateFile.TryParse(image, out update))
                    return new[] { "1" };
                State[StateKey(a, EModControlCommand.GetFirmwareInfo, "")] = new[] { update.Version.ToString() };
                return new[] { "0" };
            };
        }

        private static string CmKey(int address)
        {
            return address + "/ControlledMeter";
        }

        /// <summary>
        /// A Get (indexed by its first item, if any): once the meter's panel has asked, what was written,
        /// else the factory value; before that, what answered before (another part or the generic store).
        /// </summary>
        private void CmDefault(EModControlCommand get, Func<string[], string[]> factory)
        {
            Func<int, string[], string[]> before;
            Handlers.TryGetValue(get, out before);
            Handlers[get] = (a, d) =>
            {
                if (State.ContainsKey(CmKey(a)))
                    return Stored(a, get, d.Length > 0 ? d[0] : "") ?? factory(d);
                return before != null ? before(a, d) : Generic(a, get, d);
            };
        }

        private void ClearFirmwareChunks(int address)
        {
            string[] announced = Stored(address, EModControlCommand.FirmwareData, "");
            for (int i = 0; announced != null && i < Convert.ToInt32(announced[0]); i++)
                State.Remove(StateKey(address, EModControlCommand.FirmwareData, i.ToString()));
            State.Remove(StateKey(address, EModControlCommand.FirmwareData, ""));
        }
    }
}
