/*
 * WGatingGroupProps wraps a CGatingGroupProps that it always creates itself, forwarding its gating
 * settings as properties. It re-raises the inner object's change notifications with itself as
 * sender. DsObject hands out that inner object, and changes made directly on it still reach this
 * wrapper's listeners because the subscription is on the object.
 */
namespace RoomRWrappers
{
using System.ComponentModel;
using System.Xml.Linq;
using RmrProtocol_V10;
using RoomRWrappers.Enumerations;
using RoomRWrappers.Helper;

    [RmrTypeMap(typeof(CGatingGroupProps))]
    public class WGatingGroupProps: INotifyPropertyChanged
    {
        /// <summary>
        /// 255 is the largest byte value, the type of MaxMics.
        /// </summary>
        public enum MaxNumberMicsOnValue
        {
            All = 255,
        }

        /// <summary>
        /// Backed by uint to match LastMic. The two members are the two highest uint values.
        /// </summary>
        public enum LastPriorityMicValue:uint
        {
            None = 0xFFFFFFFE,
            LastOn = 0xFFFFFFFF,
        } 

        private CGatingGroupProps _dsGatingGroup;

        #region Constructor(s)...
        public WGatingGroupProps()
        {
            _dsGatingGroup = new CGatingGroupProps();
            ConstructorInitializer();
        }

        /// <summary>
        /// The element argument is not read, so the result equals that of the parameterless
        /// constructor.
        /// </summary>
        public WGatingGroupProps(XElement wGatingGroupElement)
        {
            _dsGatingGroup = new CGatingGroupProps();
            ConstructorInitializer();
        }

        /// <summary>
        /// Both constructors share this, so every instance relays the inner object's changes.
        /// </summary>
        private void ConstructorInitializer()
        {
            // subscribe to DS gating group
            _dsGatingGroup.PropertyChanged += new PropertyChangedEventHandler(_dsGatingGroup_PropertyChanged);
        }

        private void _dsGatingGroup_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }
        #endregion


        /// <summary>
        /// LastMic is a uint, the same type that LastPriorityMicValue is backed by.
        /// </summary>
        public uint LastMic
        {
            get { return _dsGatingGroup.LastMic; }
            set { _dsGatingGroup.LastMic = value; }
        }

        [DisplayName("MaxMics")]
        public byte MaxMics
        {
            get { return _dsGatingGroup.MaxMics; }
            set { _dsGatingGroup.MaxMics = value; }
        }
        

        [DisplayName("GatingGroupMode")]
        [DisplayType(typeof(EGatingGroupMode))]
        [Common.Attributes.UtahCmdLang(Common.Attributes.UtahCmdLangControl.List)]
        public byte GatingGroupMode
        {
            get { return _dsGatingGroup.GatingGroupMode; }
            set { _dsGatingGroup.GatingGroupMode = value; }
        }

        [DisplayName("FirstMicPriorityEnable")]
        [DisplayType(typeof(EBoolean))]
        [Common.Attributes.UtahCmdLang(Common.Attributes.UtahCmdLangControl.Button)]
        public byte FirstMicPriorityEnable
        {
            get { return _dsGatingGroup.FirstMicPriorityEnable; }
            set { _dsGatingGroup.FirstMicPriorityEnable = value; }
        }

        /// <summary>
        /// NOM is a bool, while the other flags here are bytes shown through EBoolean.
        /// </summary>
        [DisplayName("NOM")]
        [DisplayType(typeof(EBoolean))]
        public bool NOM
        {
            get { return _dsGatingGroup.NOM; }
            set { _dsGatingGroup.NOM = value; }
        }

        public CLocationID LocationID
        {
            get { return _dsGatingGroup.LocationID; }
            set { _dsGatingGroup.LocationID = value; }
        }

        public XElement Serialize()
        {
            return null;
        }

        #region Events/Delegates...

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Public Methods...
        /// <summary>
        /// Returns the wrapped instance itself rather than a copy, so edits through it reach this
        /// wrapper's listeners.
        /// </summary>
        public CGatingGroupProps DsObject()
        {
            return _dsGatingGroup;
        }
        #endregion

        #region Private Methods...

        /// <summary>
        /// The sender is this wrapper rather than the inner object; nothing is raised when there
        /// are no subscribers.
        /// </summary>
        protected void RaisePropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
