/*
 * Abstract base for devices kept in the object database. Each device links to its protocol,
 * wrapper, comm device and interface through stored DbObjectLocation fields. Init gives every
 * location a placeholder of type object and Id 0, and the location property setters turn null back
 * into that placeholder, so these fields are not left null. Name, class, description and the
 * default component types are plain fields that derived devices set in their constructors.
 * Duplicate stores new copies of the linked components, deep-copies the device through binary
 * serialization and points the copy at the stored components.
 */
using System;
using ModControlNew.Tools;
using Dorsario.Data.ObjectDb;
using ModControlNew.Comm.Protocols;
using ModControlNew.Comm.Wrappers;
using ModControlNew.Comm.Devices;
using ModControlNew.Comm.Interfaces;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Windows.Forms;
using ModControlNew.Interfaces;

namespace ModControlNew.Devices
{
    /// <summary>
    /// Serializable is needed because DeepCopy runs the device through BinaryFormatter.
    /// </summary>
    [Serializable]
    abstract class Device : DbObject
    {
        #region Attributes

        [DataField]
        protected DbObjectLocation _CommDeviceDbLoc;
        [DataField]
        protected DbObjectLocation _CommProtDbLoc;
        [DataField]
        protected DbObjectLocation _CommInterfDbLoc;
        [DataField]
        protected DbObjectLocation _CommWrapperDbLoc;
        [DataField]
        protected string _Designation;
        [DataField]
        protected string _UserDescription;
        [DataField]
        protected bool _IsTemplate;

        /// <summary>
        /// Unlike the fields above, these carry no DataField mark. Their values come from Init and
        /// derived constructors, and DeepCopy's serialization still copies them.
        /// </summary>
        protected string _Class;
        protected string _Name;
        protected string _Description;
        protected Type _DefaultDeviceProtocolType;
        protected Type _DefaultCommDeviceType;
        protected Type _DefaultCommInterfaceType;
        protected Type _DefaultCommWrapperType;

        #endregion
        
        #region Constructors/Destructor

        protected Device()
        {
            Init();
        }

        #endregion
        
        #region Methods

        private void Init()
        {
            _Name = SoltaRo.Properties.Resources.Str_Unbenannt;
            _Class = SoltaRo.Properties.Resources.Str_Sonstige;
            _Description = "";
            _Designation = SoltaRo.Properties.Resources.Str_Unbenannt;
            _UserDescription = "";
            _DefaultDeviceProtocolType = typeof(Comm.Protocols.ModControl);
            _DefaultCommDeviceType = typeof(Comm.Devices.TransparentCommDevice);
            _DefaultCommInterfaceType = typeof(Comm.Interfaces.RS232);
            // GM2 sets the other three defaults again but not the wrapper type, so it keeps this
            // value.
            _DefaultCommWrapperType = typeof(Comm.Wrappers.TransparentWrapper);

            // A location with type object and Id 0 marks a missing link; Duplicate skips it
            // because object is not a subclass of DbObject.
            _CommProtDbLoc = new DbObjectLocation(typeof(object), 0);
            _CommInterfDbLoc = new DbObjectLocation(typeof(object), 0);
            _CommDeviceDbLoc = new DbObjectLocation(typeof(object), 0);
            _CommWrapperDbLoc = new DbObjectLocation(typeof(object), 0);

            // New devices are not templates; FindDevice filters on this stored flag.
            _IsTemplate = false;
        }

        /// <summary>
        /// Serializing and deserializing the whole object graph gives a copy that shares no
        /// reference fields with this device, including lists held by derived classes. Every object
        /// reached must be serializable, or Serialize throws.
        /// </summary>
        private Device DeepCopy()
        {
            // Clone this object through serialization.
            MemoryStream memoryStream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(memoryStream, this);
            // Rewind so Deserialize reads from the start of what was just written.
            memoryStream.Position = 0;
            object obj = formatter.Deserialize(memoryStream);
            memoryStream.Close();
            return obj as Device;
        }

        /// <summary>
        /// Each linked component that is found is written to the database as a new object before
        /// the device is copied, even if the returned copy is never stored.
        /// </summary>
        public Device Duplicate()
        {
            // A location that is still the placeholder is not looked up, and a missing object yields
            // null; nothing is stored for either and the clone gets the placeholder there.
            CommProtocol proto = CProtocol.Type.IsSubclassOf(typeof(DbObject)) ? Core.Db.GetObject(CProtocol.Type, CProtocol.Id) as CommProtocol : null;
            if (proto != null)
                Core.Db.StoreAsNewObject(proto);
            CommWrapper cwrapper = CWrapper.Type.IsSubclassOf(typeof(DbObject)) ? Core.Db.GetObject(CWrapper.Type, CWrapper.Id) as CommWrapper : null;
            if (cwrapper != null)
                Core.Db.StoreAsNewObject(cwrapper);
            CommDevice cdevice = CDevice.Type.IsSubclassOf(typeof(DbObject)) ? Core.Db.GetObject(CDevice.Type, CDevice.Id) as CommDevice : null;
            if (cdevice != null)
                Core.Db.StoreAsNewObject(cdevice);
            CommInterface cinterface = CInterface.Type.IsSubclassOf(typeof(DbObject)) ? Core.Db.GetObject(CInterface.Type, CInterface.Id) as CommInterface : null;
            if (cinterface != null)
                Core.Db.StoreAsNewObject(cinterface);

            // The deep copy still holds the old locations until the four assignments below replace
            // them.
            Device instance = DeepCopy();
            // The location is built after StoreAsNewObject, from the type and Id the component
            // holds at that point. A null component goes to the setter, which stores the
            // placeholder.
            instance.CProtocol = proto == null ? null : new DbObjectLocation(proto.GetType(), proto.Id);
            instance.CWrapper = cwrapper == null ? null : new DbObjectLocation(cwrapper.GetType(), cwrapper.Id);
            instance.CDevice = cdevice == null ? null : new DbObjectLocation(cdevice.GetType(), cdevice.Id);
            instance.CInterface = cinterface == null ? null : new DbObjectLocation(cinterface.GetType(), cinterface.Id);

            return instance;
        }

        #endregion
        
        #region Properties
        public string Class
        {
            get { return _Class; }
        }
        
        public string Name
        {
            get { return _Name; }
        }

        public string Description
        {
            get { return _Description; }
        }

        public string Designation
        {
            get { return _Designation; }
            set { _Designation = value; }
        }

        public string UserDescription
        {
            get { return _UserDescription; }
            set { _UserDescription = value; }
        }

        public DbObjectLocation CProtocol
        {
            get { return _CommProtDbLoc; }
            set
            {
                // Null becomes the placeholder location. The other three setters do the same, so
                // none of the getters return null.
                if (value == null)
                    _CommProtDbLoc = new DbObjectLocation(typeof(object), 0);
                else
                    _CommProtDbLoc = value;
            }
        }

        public DbObjectLocation CWrapper
        {
            get { return _CommWrapperDbLoc; }
            set
            {
                if (value == null)
                    _CommWrapperDbLoc = new DbObjectLocation(typeof(object), 0);
                else
                    _CommWrapperDbLoc = value;
            }
        }

        public DbObjectLocation CDevice
        {
            get { return _CommDeviceDbLoc; }
            set
            {
                if (value == null)
                    _CommDeviceDbLoc = new DbObjectLocation(typeof(object), 0);
                else
                    _CommDeviceDbLoc = value;
            }
        }

        public DbObjectLocation CInterface
        {
            get { return _CommInterfDbLoc; }
            set
            {
                if (value == null)
                    _CommInterfDbLoc = new DbObjectLocation(typeof(object), 0);
                else
                    _CommInterfDbLoc = value;
            }
        }

        public Type DefaultDeviceProtocolType
        {
            get { return _DefaultDeviceProtocolType; }
        }

        public Type DefaultCommDeviceType
        {
            get { return _DefaultCommDeviceType; }
        }

        public Type DefaultCommInterfaceType
        {
            get { return _DefaultCommInterfaceType; }
        }
        public Type DefaultCommWrapperType
        {
            get { return _DefaultCommWrapperType; }
        }

        public bool IsTemplate
        {
            get { return _IsTemplate; }
            set { _IsTemplate = value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// The base returns empty config and overview controls; GM2 overrides both.
        /// </summary>
        public virtual IDevConfigUI CreateConfigControl()
        {
            return new DeviceConfigEmpty();
        }

        public virtual IDevOverviewUI CreateOverviewControl()
        {
            return new DeviceOverviewEmpty();
        }

        /// <summary>Copys all relevant configuration data from an instance of Device</summary>
        /// <param name="dev">The device to copy the config from</param>
        public virtual void CopyConfigFromDevice(Device dev)
        {
            // Only the designation is copied here; user description, template flag and component
            // links stay as they are.
            _Designation = dev.Designation;
        }

        #endregion
    }
}
