using SoltaRo.Properties;

namespace ModControlNew.Comm.Devices
{
    /// <summary>
    /// A direct cable: everything is passed through unchanged in both directions.
    /// </summary>
    internal class TransparentCommDevice : CommDevice
    {
        public TransparentCommDevice()
        {
            _Name = Resources.Str_Direktverbindung;
            _Description = Resources.Str_Direktverbindung;
        }
    }
}
