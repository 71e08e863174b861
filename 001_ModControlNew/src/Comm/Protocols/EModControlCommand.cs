using System.Linq;

namespace ModControlNew.Comm.Protocols
{
    /// <summary>
    ///  commands used in the M-ControlNew Protocol
    /// </summary>
    public enum EModControlCommand : byte 
    {
        ///////////////////////////////////////////////////////////////////////////////////////////
        // General Commands 
        ///////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///  Initialize a counter
        /// </summary>
        InitCounter = 0x00,

        /// <summary>
        /// read the value of a conuter
        /// </summary>
        GetCounterValue = 0x01,

        /// <summary>
        /// read all counter values
        /// </summary>
        GetAllCounters = 0x02,

        /// <summary>
        /// Sets the state of one digital output
        /// </summary>
        SetOutState = 0x03,

        /// <summary>
        /// Reads the state of all digital Outputs
        /// </summary>
        GetAllOutStates = 0x04,

        /// <summary>
        /// configures a digital input
        /// </summary>
        ConfigInput = 0x05,

        /// <summary>
        /// reads the digital input configurations
        /// </summary>
        GetConfigIn = 0x06,

        /// <summary>
        /// configures the behaviour of one digital output
        /// </summary>
        ConfigOutputs = 0x07,

        /// <summary>
        /// reads the behaviour of one digital output
        /// </summary>
        GetCfgOutputs = 0x08,

        /// <summary>
        /// Stores the on,off msg of one device
        /// </summary>
        SetMsg = 0x10,


        /// <summary>
        /// Retrieves the on,off msg of one device
        /// </summary>
        GetMsg = 0x11,

        /// <summary>
        /// sets the contact and locatioon of the current device
        /// </summary>
        SetContact = 0x12,

        /// <summary>
        /// gets the contact and locatioon of the current device
        /// </summary>
        GetContact = 0x13,

        /// <summary>
        /// applies a new address to the answering device
        /// </summary>
        SetAddr = 0x14,
        

        /// <summary>
        /// Reads the device ID of the answering device
        /// </summary>
        GetModID = 0x16,

        /// <summary>
        /// applies a new device ID for the answering device
        /// </summary>
        SetModID = 0x17,



        /// <summary>
        /// sets the password of the answering device
        /// </summary>
        SetPsw = 0x18,

        /// <summary>
        /// reads the pasword of the answering device
        /// </summary>
        GetPsw = 0x19,


        /// <summary>
        /// saves the current settings
        /// </summary>
        SaveSettings = 0x20, 


        /// <summary>
        /// loads the settings of the answering device
        /// </summary>
        LoadSettings=0x21,

        /// <summary>
        /// Read the UTC time of the answering device
        /// </summary>
        GetUTC = 0x22,

        /// <summary>
        /// Set the UTCtime of the answering device
        /// </summary>
        SetUTC = 0x23,

        /// <summary>
        /// Reads all analogDeadline values from an answering M-ControlNew device
        /// </summary>
        GetDeadlineVals = 0x26,
        
        /// <summary>
        /// Reads the protocol version of the answering device
        /// </summary>
        GetProtocolVer = 0x30,

        /// <summary>
        /// Resets the answering device to its factory settings
        /// </summary>
        FactoryReset = 0x40,

        /// <summary>
        /// Reads the serial number of one device
        /// </summary>
        GetSerial = 0x45,


        ///////////////////////////////////////////////////////////////////////////////////////////
        // Commands for Switch-dimmer
        ///////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Set the confirm mode of the device
        /// </summary>
        SetConfirmMode = 0x50,

        /// <summary>
        /// Get the confirm mode of the device
        /// </summary>
        GetConfirmMode = 0x51,

        /// <summary>
        /// Set the manipulation protection mode of the device
        /// </summary>
        SetManipMode = 0x52,

        /// <summary>
        /// Get the manipulation protection mode of the device
        /// </summary>
        GetManipMode = 0x53,


        ///////////////////////////////////////////////////////////////////////////////////////////
        // Commands for Dimmers
        ///////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Set the Loadlimit for one channel
        /// </summary>
        SetLoadLimit = 0x54,

        /// <summary>
        /// Get the Loadlimit for one channel
        /// </summary>
        GetLoadLimit = 0x55,

        /// <summary>
        /// Set the Loadlimit mode
        /// </summary>
        SetLoadLimitActive = 0x56,

        /// <summary>
        /// Get the loadlimit mode
        /// </summary>
        GetLoadLimitActive = 0x57,


        ///////////////////////////////////////////////////////////////////////////////////////////
        // Firmware Update relate Commands
        ///////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// responsible for sending firmware file data to the device
        /// </summary>
        FirmwareData = 0x60,

        /// <summary>
        /// send information about the firmware file to the device
        /// </summary>
        GetFirmwareInfo = 0x61,

        /// <summary>
        /// initiate the actual update with all data sent in the previous commands
        /// </summary>
        RunFirmwareUpdate = 0x62,


        ///////////////////////////////////////////////////////////////////////////////////////////
        // Reserved Commands
        ///////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// sets the errorflag on all following request-anws communications
        /// </summary>
        ErrorFlag           = 0xF0,

        /// <summary>
        ///  Reserved for M-ControlNew devices
        /// </summary>
        UndefinedCommand    = 0xF1
 
    }
}
