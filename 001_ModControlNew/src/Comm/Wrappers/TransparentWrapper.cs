/*
 * Adds no behaviour to CommWrapper; it only replaces the default name and description with one
 * resource string.
 */
using ModControlNew.Comm.Devices;
using SoltaRo.Properties;

namespace ModControlNew.Comm.Wrappers
{
    class TransparentWrapper: CommWrapper
    {
        public TransparentWrapper()
        {
            this._Name = Resources.Str_Direktverbindung;
            this._Description = Resources.Str_Direktverbindung;
        }
    }
}
