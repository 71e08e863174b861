/*
 * Declares the handler signature for raising several telegram requests as one list.
 */
using System.Collections.Generic;

using ModControlNew.Interfaces;

namespace ModControlNew.Comm
{
#pragma warning disable CS1591

    internal delegate void MultiRequestHandler(object sender, List<Telegram> telegrams);
#pragma warning restore CS1591
}
