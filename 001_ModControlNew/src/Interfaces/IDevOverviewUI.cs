/*
 * Overview view contract: it raises telegram-list requests, accepts incoming telegrams and
 * refreshes its data.
 */
using ModControlNew.Comm;
using ModControlNew.Interfaces;

namespace ModControlNew.Interfaces
{
    internal interface IDevOverviewUI
    {
        event MultiRequestHandler Request;

        void DataUpdate(Telegram telegram);

        void RefreshData();

    }
}
