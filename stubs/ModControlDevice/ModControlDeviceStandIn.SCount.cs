// Stand-in (not the real device): the S-Count part of the ModControl device stand-in.
// Answers what the generic Set->Get store of ModControlDeviceStandIn.cs does not give the S-Count panels in
// their format: the output states as one bit mask, input configurations not yet written, and counters that
// count while the output of the same position is switched on (a meter behind the switched load).
using System;
using ModControlNew.Comm.Protocols;

namespace ModControlNew.Comm.Interfaces
{
    internal partial class ModControlDeviceStandIn
    {
        /// <summary>
        /// Pulses an input counts per second while the output of the same position is on.
        /// </summary>
        private const long SCountPulsesPerSecond = 10;

        partial void AddSCountHandlers()
        {
            // Shared with other device types: kept if another part registered them already.
            if (!Handlers.ContainsKey(EModControlCommand.GetConfigIn))
                Handlers[EModControlCommand.GetConfigIn] = (a, d) =>
                    Stored(a, EModControlCommand.GetConfigIn, d[0]) ?? new[] { d[0], "0", "0", "0", "0" };
            if (!Handlers.ContainsKey(EModControlCommand.GetAllOutStates))
                Handlers[EModControlCommand.GetAllOutStates] = (a, d) =>
                {
                    // Bit n is output n; SetOutState keeps each output's (position, state) under its position.
                    int mask = 0;
                    for (int i = 0; i < 8; i++)
                    {
                        string[] s = Stored(a, EModControlCommand.GetAllOutStates, i.ToString());
                        if (s != null && s[1] != "0")
                            mask |= 1 << i;
                    }
                    return new[] { mask.ToString() };
                };

            // Wrapped around what is there (another part's answer or the generic store), adding the pulses.
            Func<int, string[], string[]> setOut = Previous(EModControlCommand.SetOutState);
            Handlers[EModControlCommand.SetOutState] = (a, d) =>
            {
                string[] reply = setOut != null ? setOut(a, d) : StoreAs(a, EModControlCommand.GetAllOutStates, d);
                bool on = d[1] != "0";
                string since = SCountKey(a, "OnSince", d[0]);
                if (!on && State.ContainsKey(since))
                {
                    State[SCountKey(a, "Pulses", d[0])] = new[] { SCountPulses(a, d[0]).ToString() };
                    State.Remove(since);
                }
                else if (on && !State.ContainsKey(since))
                    State[since] = new[] { DateTime.Now.Ticks.ToString() };
                return reply;
            };
            Func<int, string[], string[]> init = Previous(EModControlCommand.InitCounter);
            Handlers[EModControlCommand.InitCounter] = (a, d) =>
            {
                // A set counter starts again from the value written.
                State.Remove(SCountKey(a, "Pulses", d[0]));
                if (State.ContainsKey(SCountKey(a, "OnSince", d[0])))
                    State[SCountKey(a, "OnSince", d[0])] = new[] { DateTime.Now.Ticks.ToString() };
                return init != null ? init(a, d) : StoreAs(a, EModControlCommand.GetCounterValue, d);
            };
            Func<int, string[], string[]> get = Previous(EModControlCommand.GetCounterValue);
            Handlers[EModControlCommand.GetCounterValue] = (a, d) =>
            {
                string[] reply = get != null ? get(a, d)
                    : Stored(a, EModControlCommand.GetCounterValue, d[0]) ?? new[] { d[0], "0" };
                if (reply == null || reply.Length < 2)
                    return reply;
                return new[] { reply[0], (Convert.ToInt64(reply[1]) + SCountPulses(a, d[0])).ToString() };
            };
        }

        private Func<int, string[], string[]> Previous(EModControlCommand command)
        {
            Func<int, string[], string[]> handler;
            return Handlers.TryGetValue(command, out handler) ? handler : null;
        }

        /// <summary>
        /// What the generic store does with an indexed write: kept under its Get by the first item.
        /// </summary>
        private string[] StoreAs(int address, EModControlCommand getCommand, string[] data)
        {
            State[StateKey(address, getCommand, data[0])] = data;
            return data;
        }

        private static string SCountKey(int address, string name, string position)
        {
            return address + "/SCount." + name + "/" + position;
        }

        /// <summary>
        /// Pulses counted on a position since its counter was last set: earlier on-times plus the current one.
        /// </summary>
        private long SCountPulses(int address, string position)
        {
            string[] pulses, since;
            long sum = State.TryGetValue(SCountKey(address, "Pulses", position), out pulses) ? Convert.ToInt64(pulses[0]) : 0;
            if (State.TryGetValue(SCountKey(address, "OnSince", position), out since))
                sum += (DateTime.Now.Ticks - Convert.ToInt64(since[0])) * SCountPulsesPerSecond / TimeSpan.TicksPerSecond;
            return sum;
        }
    }
}
