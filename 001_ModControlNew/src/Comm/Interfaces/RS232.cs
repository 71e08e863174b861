/*
 * Wraps a System.IO.Ports.SerialPort as a CommInterface. Open copies the persisted settings fields
 * onto the port. Received bytes are decoded to text and passed on through OnCommReport. Send
 * writes strings or bytes while the port is open. Connection results and port errors are reported
 * through OnCommReport rather than thrown. Configure edits the settings, and they reach the port
 * on the next Open made while it is closed.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using Dorsario.Data.ObjectDb;
using ModControlNew.Comm.Interfaces.UI;
using SoltaRo.Properties;

namespace ModControlNew.Comm.Interfaces
{
  [Serializable]
  internal class RS232 : CommInterface
  {
    /// <summary>
    /// Parity, handshake and stop bits are stored as ints and cast to the System.IO.Ports enums in
    /// Open and in the properties. The default 0 means Parity.None and Handshake.None, and the
    /// stop-bits default 1 means StopBits.One.
    /// </summary>
    [DataField]
    int _Parity;
    [DataField]
    int _Handshake;
    /// <summary>
    /// Not persisted; Init creates a new port and hooks its events.
    /// </summary>
    [NonSerialized]
    private SerialPort _port;
    private bool disposed = false;
    [DataField]
    private int _StopBits = 1;
    [DataField]
    private int _DataBits = 8;
    [DataField]
    private int _Baud = 9600;
    [DataField]
    [System.ComponentModel.Localizable(false)]
    private string _PortName = "COM1";

    #region Constructor
    public RS232()
    {
      Init();
    }

    private void Init()
    {
      _Name = Resources.Str_COM_Port;
      _Description = Resources.Str_Standard_RS232_Schnittstelle;

      //Create our serial port
      _port = new SerialPort();

      // SerialPort raises both events on a thread it owns, not the UI thread, so these reports
      // reach OnCommReport off the UI thread.
      _port.DataReceived += new SerialDataReceivedEventHandler(_port_DataReceived);
      _port.ErrorReceived += new SerialErrorReceivedEventHandler(_port_ErrorReceived);
    }

    void _port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
    {
      OnCommReport(new CommReportEventArgs(this, ECommEvent.TelegramError, e.EventType.ToString(), null, null));
    }

    #endregion Constructor

    #region Dispose
    public override void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);           
    }
    /// <summary>
    /// The finalizer passes false, so the port is closed and disposed only by an explicit Dispose.
    /// Because disposed is set on both paths, a second call does nothing.
    /// </summary>
    private void Dispose(bool disposing)
    {
      // Check to see if Dispose has already been called.
      if (!this.disposed)
      {
        // If disposing equals true, dispose all managed
        // and unmanaged resources.
        if (disposing)
        {
          // Dispose managed resources.
          if (_port != null)
          {
            _port.Close();
            _port.Dispose();
          }
        }
      }
      disposed = true;         
    }
    ~RS232()
    {
      Dispose(false);
    }
    #endregion Dispose
    
    void _port_DataReceived(object sender, SerialDataReceivedEventArgs e)
    {
      // Reads only what is buffered when the event fires. One telegram may arrive split over
      // several events, or several may arrive in one; with nothing buffered, an empty string is
      // reported.
      int length = _port.BytesToRead;
      byte[] buffer = new byte[length];      

      _port.Read(buffer, 0, length);

      string dataStream = Encoding.Default.GetString(buffer);

      OnCommReport(new CommReportEventArgs(this, ECommEvent.DataReceived, "", null, dataStream));
    }

    #region Methods

    public override bool IsOpen()
    {
      return _port != null && _port.IsOpen;
    }

    /// <summary>
    /// Settings are applied only while the port is closed. On an already open port this just
    /// reports Connect again.
    /// </summary>
    public override void Open()
    {
      //Um sicher zu gehen
      if (!_port.IsOpen)
      {
        _port.PortName = _PortName;
        _port.BaudRate = _Baud;
        _port.Parity = (System.IO.Ports.Parity) _Parity;
        _port.Handshake = (System.IO.Ports.Handshake) _Handshake;
        _port.StopBits = (System.IO.Ports.StopBits) _StopBits;
        _port.DataBits = _DataBits;
        _port.Encoding = Encoding.Default;
        try
        {
          // A missing or busy port becomes a ConnectionError report instead of an exception.
          _port.Open();
        }
        catch (Exception e)
        {
          OnCommReport(new CommReportEventArgs(this, ECommEvent.ConnectionError, "Port error: " + e.Message, null, null));
          return;
        }
      }

      if (_port.IsOpen)
        OnCommReport(new CommReportEventArgs(this, ECommEvent.Connect, _port.PortName + " opened.", null, null));
      else
        OnCommReport(new CommReportEventArgs(this, ECommEvent.ConnectionError, "Opening " + _port.PortName + " failed.", null, null));   
    }

    public override void Close()
    {
      if (_port.IsOpen)
      {
        //Close our port
        _port.Close();
      }

      // Disconnect is reported even when the port was already closed.
      if (!_port.IsOpen)
        OnCommReport(new CommReportEventArgs(this, ECommEvent.Disconnect, _port.PortName + " closed.", null, null));
      else
        OnCommReport(new CommReportEventArgs(this, ECommEvent.ConnectionError, "Closing " + _port.PortName + " failed.", null, null));   
    }

    /// <summary>
    /// Unlike Close, this empties both buffers first, swallows any exception and reports nothing.
    /// </summary>
    private void CloseSerial()
    {
      try
      {
        // Close our port
        _port.DiscardInBuffer();
        _port.DiscardOutBuffer();
        _port.Close();
      }
      // Get rid of annoying exceptions
      catch (Exception) { }
    }

    public override DialogResult Configure()
    {
      using (RS232Config dlg = new RS232Config(this))
      {
        dlg.ShowDialog();       

        // Values are copied back only on OK.
        if (dlg.DialogResult == DialogResult.OK)
        {
          Baud = dlg.BaudRate;
          Parity = dlg.Parity;
          Handshake = dlg.Handshake;
          StopBits = dlg.StopBits;
          DataBits = dlg.DataBits;
          PortName = dlg.PortName;
        }      

        return dlg.DialogResult;
      }
    }

    public override bool Send(string dataStream)
    {
      if (_port.IsOpen)
      {
        // Writes with the Encoding set in Open; exceptions from Write are not caught here.
        _port.Write(dataStream);
        return true;
      }

      return false;
    }

    public override bool Send(byte[] data)
    {
      if (_port.IsOpen)
      {
        // A null array throws at data.Length and is caught, so Send(null) returns false.
        try
        {
          _port.Write(data, 0, data.Length);
          return true;
        }
        catch (NullReferenceException)
        { }

        return false;
      }

      return false;
    }
    
    #endregion Methods

    #region Properties
    public string PortName
    {
      get { return _PortName; }
      set { _PortName = value; }
    }
    public int Baud
    {
      get { return _Baud; }
      set { _Baud = value; }
    }
    public System.IO.Ports.Parity Parity
    {
      get { return (System.IO.Ports.Parity)_Parity; }
      set { _Parity = (int)value; }
    }
    public System.IO.Ports.Handshake Handshake
    {
      get { return (System.IO.Ports.Handshake)_Handshake; }
      set { _Handshake = (int)value; }
    }
    public System.IO.Ports.StopBits StopBits
    {
      get { return (System.IO.Ports.StopBits) _StopBits; }
      set { _StopBits = (int) value; }
    }
    public int DataBits
    {
      get { return _DataBits; }
      set { _DataBits = value; }
    }
    public SerialPort Port
    {
      get { return _port; }
    }
    #endregion Properties
  }
}
