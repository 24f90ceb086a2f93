/*
 * Models a GPIO pin of a device, built either from explicit values or by copying a protocol
 * CGPIOPin. RoomRObj goes the other way. It keeps one cached CGPIOPin and creates it on first
 * read. On every read it overwrites that object's fields from the current properties, then returns
 * the same instance.
 */
using System;

using Common;
using static Common.Utahsystem;

using DebugUtils;

using RmrProtocol_V10;

namespace Model
{
    /// <summary>
    /// Summary description for GPIOPin.
    /// </summary>
    ///
    public class GPIOPin : ModelNotifyChanged
    {
        #region Data

        private CGPIOPin _cGPIOPin;

        #endregion Data

        #region Constructor

        public GPIOPin(uint iD, uint iDofDevice, string port, int pinNumber, EGPIOPinType gpioPinType, string name,
            int did, uint hostPlinkDeviceID, byte pinState,
            uint physRoomID, uint subroomID)
        {
            ID = iD;
            Name = name;
            IDofDevice = iDofDevice;
            DID = did;
            HostPlinkDeviceID = hostPlinkDeviceID;
            Port = port;
            PinNumber = pinNumber;
            PhysRoomID = physRoomID;
            SubroomID = subroomID;
            PinType = gpioPinType;
            // pinState arrives as a byte and is widened into the int PinState.
            PinState = pinState;
        }

        public GPIOPin(CGPIOPin cGPIOPin)
        {
            ID = cGPIOPin.ID;
            Name = cGPIOPin.Name;
            IDofDevice = cGPIOPin.IDofDevice;
            DID = cGPIOPin.DID;
            HostPlinkDeviceID = cGPIOPin.HostPlinkDeviceID;
            Port = cGPIOPin.GPIOPort;
            PinNumber = cGPIOPin.PinNumber;
            PhysRoomID = cGPIOPin.PhysRoomID;
            SubroomID = cGPIOPin.SubroomID;
            // The protocol pin type is cast directly to EGPIOPinType, so the two enums must share
            // numeric values.
            PinType = (EGPIOPinType) cGPIOPin.GPIOPinType;
            PinState = cGPIOPin.PinState;
        }

        #endregion Constructor

        #region public Properties

        public uint ID { get; }

        public string Name { get; set; }

        public uint IDofDevice { get; }

        public int DID { get; set; }

        public uint HostPlinkDeviceID { get; }

        public string Port { get; }

        public int PinNumber { get; }

        public int PinState { get; set; }

        public uint PhysRoomID { get; internal set; }

        public uint SubroomID { get; internal set; }

        public EGPIOPinType PinType { get; set; }

        public CGPIOPin RoomRObj
        {
            get
            {
                // The object is created lazily or replaced through the setter. Later reads refresh
                // and return this same instance, so anyone holding an earlier reference sees the
                // updated fields.
                if (_cGPIOPin == null)
                    _cGPIOPin = new CGPIOPin();
                try
                {
                    // The protocol ID receives the pin number while the model ID goes to ModelID;
                    // for PinNumber 3 and ID 42, the object gets ID 3 and ModelID 42.
                    _cGPIOPin.ID = (uint) PinNumber;
                    _cGPIOPin.ModelID = ID;
                    _cGPIOPin.Name = Name;
                    _cGPIOPin.IDofDevice = IDofDevice;
                    _cGPIOPin.DID = DID;
                    _cGPIOPin.HostPlinkDeviceID = HostPlinkDeviceID;
                    _cGPIOPin.GPIOPort = Port;
                    // Narrowed to byte, so a PinNumber of 300 would become 44.
                    _cGPIOPin.PinNumber = (byte) PinNumber;
                    _cGPIOPin.PhysRoomID = PhysRoomID;
                    _cGPIOPin.SubroomID = SubroomID;
                    _cGPIOPin.GPIOPinType = (CGPIOPin.EGPIOPinTypes) PinType;

                    return _cGPIOPin;
                }
                catch (Exception ex)
                {
                    // The failure is reported to the debugger and then rethrown with its original
                    // stack.
                    CDiagnostics.ErrorInDebugger("EXCEPTION", ex.Message);

                    throw;
                }
            }
            // A value set here has its fields overwritten by the next read.
            set => _cGPIOPin = value;
        }

        #endregion public Properties

        #region public methods

        public override string ToString()
        {
            return Name.Length > 0 ? Name : base.ToString();
        }

        #endregion public methods
    }
}
