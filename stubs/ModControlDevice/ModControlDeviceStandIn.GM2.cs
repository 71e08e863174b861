// Stand-in (not the real device): the RVM-2/3/4 (GM2, GM3, GM4) part of the ModControl device stand-in.
// Answers what the generic Set->Get store of ModControlDeviceStandIn.cs does not give GM2Config in its format:
// messages as the device keeps them (the four contact names as one block of 4 x 25 characters padded with NUL,
// other texts without their NUL padding), the serial number as message 5, and, once GM2Config has asked for the
// protocol version (no other panel does), the module's factory state for what was not written yet.
using System;
using ModControlNew.Comm.Protocols;

namespace ModControlNew.Comm.Interfaces
{
    internal partial class ModControlDeviceStandIn
    {
        partial void AddGM2Handlers()
        {
            Func<int, string[], string[]> version = Handlers[EModControlCommand.GetProtocolVer];
            Handlers[EModControlCommand.GetProtocolVer] = (a, d) =>
            {
                State[GmKey(a)] = new string[0];
                return version(a, d);
            };
            Handlers[EModControlCommand.SetMsg] = (a, d) =>
            {
                if (d[0] == "2" && State.ContainsKey(GmKey(a)))
                    d = new[] { d[0], d[1].PadRight(100, '\0').Substring(0, 100) };
                State[StateKey(a, EModControlCommand.GetMsg, d[0])] = d;
                return GmText(d);
            };
            Handlers[EModControlCommand.GetMsg] = (a, d) =>
            {
                string[] stored = Stored(a, EModControlCommand.GetMsg, d[0]);
                if (stored != null)
                    return GmText(stored);
                if (d[0] == "5")
                    return new[] { d[0], "RVM" + Id.ToString("D6") };
                if (!State.ContainsKey(GmKey(a)))
                    return new[] { d[0], "0" };
                return new[] { d[0], d[0] == "2" ? new string('\0', 100) : d[0] == "3" ? "" : "---" };
            };
            // Factory state of the module: identification, flags (e-mail, time sync, alternate text),
            // alert and debounce delays, and the counters beyond the inputs.
            GmDefault(EModControlCommand.GetModID, "RVM");
            GmDefault(EModControlCommand.GetPsw, "000");
            GmDefault(EModControlCommand.GetCfgOutputs, "8", "0", "1", "0", "1", "0", "500", "0", "500", "0", "1", "0", "500", "0", "1", "0", "500");
            Handlers[EModControlCommand.GetCounterValue] = (a, d) =>
            {
                string[] stored = Stored(a, EModControlCommand.GetCounterValue, d[0]);
                if (stored != null || !State.ContainsKey(GmKey(a)))
                    return stored ?? new[] { d[0], "0" };
                // Batteries in mV, send time HHMM, pressure check interval and limit, net quality,
                // pressure and temperature with their offset of 1000.
                switch (d[0])
                {
                    case "3": return new[] { d[0], "3600" };
                    case "4": return new[] { d[0], "6400" };
                    case "5": return new[] { d[0], "2315" };
                    case "8": return new[] { d[0], "1800" };
                    case "9": return new[] { d[0], "300" };
                    case "10": return new[] { d[0], "18" };
                    case "11": return new[] { d[0], "1250" };
                    case "12": return new[] { d[0], "1215" };
                }
                return new[] { d[0], "0" };
            };
        }

        private static string GmKey(int address)
        {
            return address + "/GM2";
        }

        /// <summary>
        /// The device sends texts up to their first NUL; only the names block (message 2) is sent whole.
        /// </summary>
        private static string[] GmText(string[] message)
        {
            return message[0] == "2" ? message : new[] { message[0], message[1].TrimEnd('\0') };
        }

        /// <summary>
        /// A Get without index: what was written, else the factory value for GM2Config, else the generic answer.
        /// </summary>
        private void GmDefault(EModControlCommand get, params string[] factory)
        {
            Handlers[get] = (a, d) => Stored(a, get, "") ?? (State.ContainsKey(GmKey(a)) ? factory : new[] { "0" });
        }
    }
}
