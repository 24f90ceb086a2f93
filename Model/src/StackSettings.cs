using RmrProtocol_V10;
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using ViewModelSupport;

namespace Model
{
    /// <summary>
    /// Wraps a CStackSettings and re-raises its change notifications, and those of its SNMP, SMTP
    /// and 802.1X parts, under this class's property names so bindings on this model see them.
    /// </summary>
    public class StackSettings : ViewModelBase
    {
        #region member

        /// <summary>
        /// ModelSerializer reads and writes public fields only, so this is the only member saved to
        /// or restored from XML. The properties below are stored in RmrStackSettings instead.
        /// </summary>
        public string StackName;

        #endregion

        /// <summary>
        /// CTor
        /// </summary>
        public StackSettings()
        {
            // Every property below delegates to this object, so it must exist before any default
            // is assigned.
            RmrStackSettings = new CStackSettings();

            // Starts with an empty location node array, so the list is never null.
            RmrStackSettings.SetLocationNodes(new CIDNode[0], true);

            //default for device for code upgrade
            TimeZone = TimeZoneInfo.Local;
            // These defaults are assigned before the handlers are hooked, so they raise no
            // notifications through this object.
            RmrStackSettings.UserName = "deviceadmin";
            RmrStackSettings.Password = "<default-password>";
            RmrStackSettings.StackName = string.Empty;
            RmrStackSettings.NTP_Server1 = "pool.ntp.org";
            RmrStackSettings.NTP_Server2 = string.Empty;
            RmrStackSettings.SNMPSettings.ManagerIP = string.Empty;
            RmrStackSettings.SNMPSettings.PublicCommunity = string.Empty;
            RmrStackSettings.SNMPSettings.PrivateCommunity = string.Empty;

            // Each handler hooked here must also be unhooked in Dispose.
            RmrStackSettings.PropertyChanged += RmrStackSettings_PropertyChanged;
            RmrStackSettings.SNMPSettings.PropertyChanged += SNMPSettings_PropertyChanged;
            RmrStackSettings.SMTP.PropertyChanged += SMTP_PropertyChanged;

            RmrStackSettings.DotOneX.PropertyChanged += DotOneX_PropertyChanged;
            RmrStackSettings.DotOneX.CaCert.PropertyChanged += CaCert_PropertyChanged;
            RmrStackSettings.DotOneX.ClientCert.PropertyChanged += ClientCert_PropertyChanged;
            RmrStackSettings.DotOneX.PrivateKey.PropertyChanged += PrivateKey_PropertyChanged;
        }

        /// <summary>
        /// CTor
        /// </summary>
        /// <param name="xElement">serialized object</param>
        public StackSettings(XElement xElement)
            : this()
        {
            // Restores public fields from the child element named after this type.
            // RmrStackSettings and its handlers are set up by the default constructor first.
            ModelSerializer.Unserialize(xElement, this);
        }

        /// <summary>
        /// CTor
        /// </summary>
        /// <param name="cStackSettings">protocol stack settings to copy</param>
        public StackSettings(CStackSettings cStackSettings)
        {
            // Wraps a new CStackSettings built from the given one. The handlers are hooked on that
            // new instance and its sub-objects, not on the argument.
            RmrStackSettings = new CStackSettings(cStackSettings);

            RmrStackSettings.PropertyChanged += RmrStackSettings_PropertyChanged;
            RmrStackSettings.SNMPSettings.PropertyChanged += SNMPSettings_PropertyChanged;
            RmrStackSettings.SMTP.PropertyChanged += SMTP_PropertyChanged;

            RmrStackSettings.DotOneX.PropertyChanged += DotOneX_PropertyChanged;
            RmrStackSettings.DotOneX.CaCert.PropertyChanged += CaCert_PropertyChanged;
            RmrStackSettings.DotOneX.ClientCert.PropertyChanged += ClientCert_PropertyChanged;
            RmrStackSettings.DotOneX.PrivateKey.PropertyChanged += PrivateKey_PropertyChanged;
        }

        /// <summary>
        /// need to unhook handlers
        /// </summary>
        /// <param name="disposing">true when called from Dispose</param>
        protected override void Dispose(bool disposing)
        {
            // This list mirrors the constructor's list. A handler left hooked keeps the protocol
            // objects referencing this instance.
            RmrStackSettings.PropertyChanged -= RmrStackSettings_PropertyChanged;
            RmrStackSettings.SNMPSettings.PropertyChanged -= SNMPSettings_PropertyChanged;
            RmrStackSettings.SMTP.PropertyChanged -= SMTP_PropertyChanged;

            RmrStackSettings.DotOneX.PropertyChanged -= DotOneX_PropertyChanged;
            RmrStackSettings.DotOneX.CaCert.PropertyChanged -= CaCert_PropertyChanged;
            RmrStackSettings.DotOneX.ClientCert.PropertyChanged -= ClientCert_PropertyChanged;
            RmrStackSettings.DotOneX.PrivateKey.PropertyChanged -= PrivateKey_PropertyChanged;

            base.Dispose(disposing);
        }

        #region PropertyChanged handler's

        /// <summary>
        /// RmrStackSettings_PropertyChanged
        /// </summary>
        /// <param name="sender">firing source</param>
        /// <param name="e">PropertyChanged parameter</param>
        private void RmrStackSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Names are forwarded unchanged, so a CStackSettings property and the wrapper property
            // bound to it must share one name.
            RaisePropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// SNMPSettings_PropertyChanged
        /// </summary>
        /// <param name="sender">firing source</param>
        /// <param name="e">PropertyChanged parameter</param>
        private void SNMPSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these four SNMP names are forwarded. Any other SNMP change is ignored.
            switch (e.PropertyName)
            {
                case "ManagerIP":
                    RaisePropertyChanged("ManagerIP");
                    break;
                case "ManagerPort":
                    RaisePropertyChanged("ManagerPort");
                    break;
                case "PrivateCommunity":
                    RaisePropertyChanged("PrivateCommunity");
                    break;
                case "PublicCommunity":
                    RaisePropertyChanged("PublicCommunity");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// SMTP_PropertyChanged
        /// </summary>
        /// <param name="sender">firing source</param>
        /// <param name="e">PropertyChanged parameter</param>
        private void SMTP_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these three SMTP names are forwarded.
            switch (e.PropertyName)
            {
                case "EmailGroup":
                    RaisePropertyChanged("EmailGroup");
                    break;
                case "EmailRoute":
                    RaisePropertyChanged("EmailRoute");
                    break;
                case "UseSMTP":
                    RaisePropertyChanged("UseSMTP");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// DotOneX_PropertyChanged
        /// </summary>
        /// <param name="sender">firing source</param>
        /// <param name="e">PropertyChanged parameter</param>
        void DotOneX_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Some names are mapped: Enable becomes Dot1XEnable, Username becomes DotOneXUsername
            // and Password becomes DotOneXPassword. Renaming a wrapper property requires updating
            // the matching string here.
            switch (e.PropertyName)
            {
                case "Enable":
                    RaisePropertyChanged("Dot1XEnable");
                    break;
                case "DotOneXAuthType":
                    RaisePropertyChanged("DotOneXAuthType");
                    break;
                case "Username":
                    RaisePropertyChanged("DotOneXUsername");
                    break;
                case "Password":
                    RaisePropertyChanged("DotOneXPassword");
                    break;
                case "PEAPVersion":
                    RaisePropertyChanged("PEAPVersion");
                    break;
                case "InnerAuthentication":
                    RaisePropertyChanged("InnerAuthentication");
                    break;
                case "AnonymousIdentity":
                    RaisePropertyChanged("AnonymousIdentity");
                    break;
                case "Identity":
                    RaisePropertyChanged("Identity");
                    break;
                case "PrivateKeyPassword":
                    RaisePropertyChanged("PrivateKeyPassword");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// CaCert_PropertyChanged
        /// </summary>
        /// <param name="sender">firing source</param>
        /// <param name="e">PropertyChanged parameter</param>
        void CaCert_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Name is surfaced, because the certificate name is the only part this model
            // exposes.
            if (e.PropertyName == "Name")
            {
                RaisePropertyChanged("CaCertName");
            }
        }

        /// <summary>
        /// ClientCert_PropertyChanged
        /// </summary>
        /// <param name="sender">firing source</param>
        /// <param name="e">PropertyChanged parameter</param>
        void ClientCert_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Name")
            {
                RaisePropertyChanged("ClientCertName");
            }
        }

        /// <summary>
        /// PrivateKey_PropertyChanged
        /// </summary>
        /// <param name="sender">firing source</param>
        /// <param name="e">PropertyChanged parameter</param>
        void PrivateKey_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Name")
            {
                RaisePropertyChanged("PrivateKeyName");
            }
        }

        #endregion

        #region Property'S

        /// <summary>
        /// Gets private
        /// </summary>
        public CStackSettings RmrStackSettings { get; private set; }

        /// <summary>
        /// Gets Email Group
        /// </summary>
        public string EmailGroup
        {
            get { return RmrStackSettings.SMTP.EmailGroup; }
            set { RmrStackSettings.SMTP.EmailGroup = value; }
        }

        /// <summary>
        /// Gets Email Route
        /// </summary>
        public string EmailRoute
        {
            get { return RmrStackSettings.SMTP.EmailRoute; }
            set { RmrStackSettings.SMTP.EmailRoute = value; }
        }

        /// <summary>
        /// Gets user name for telnet access
        /// </summary>
        public string UserName
        {
            get { return RmrStackSettings.UserName; }
            set { RmrStackSettings.UserName = value; }
        }

        /// <summary>
        /// Gets password for telnet access
        /// </summary>
        public string Password
        {
            get { return RmrStackSettings.Password; }
            set { RmrStackSettings.Password = value; }
        }

        /// <summary>
        /// Gets time zone for devices
        /// </summary>
        public TimeZoneInfo TimeZone
        {
            get
            {
                try
                {
                    // The zone is stored as its Id string. An unknown, empty or invalid id throws,
                    // and the getter then falls back to the local zone.
                    return TimeZoneInfo.FindSystemTimeZoneById(RmrStackSettings.TimeZone);
                }
                catch
                {
                    //do nothing
                }

                return TimeZoneInfo.Local;
            }

            // value must not be null, since its Id is read.
            set { RmrStackSettings.TimeZone = value.Id; }
        }

        /// <summary>
        /// Gets NTP_ClockMaster
        /// </summary>
        public string NtpClockMaster
        {
            get { return RmrStackSettings.NtpClockMaster; }
            set { RmrStackSettings.NtpClockMaster = value; }
        }

        /// <summary>
        /// Gets Use Daylight savings
        /// </summary>
        public bool UseDaylightSavings
        {
            get { return RmrStackSettings.UseDaylightSavings; }
            set { RmrStackSettings.UseDaylightSavings = value; }
        }

        /// <summary>
        /// Gets NTP_Server1
        /// </summary>
        public string NTP_Server1
        {
            get { return RmrStackSettings.NTP_Server1; }
            set { RmrStackSettings.NTP_Server1 = value; }
        }

        /// <summary>
        /// Gets NTP_Server2
        /// </summary>
        public string NTP_Server2
        {
            get { return RmrStackSettings.NTP_Server2; }
            set { RmrStackSettings.NTP_Server2 = value; }
        }

        /// <summary>
        /// Gets a value indicating whether UseSMTP
        /// </summary>
        public bool UseSMTP
        {
            get { return RmrStackSettings.SMTP.UseSMTP; }
            set { RmrStackSettings.SMTP.UseSMTP = value; }
        }

        /// <summary>
        /// Gets and sets ManagerIP
        /// </summary>
        public string ManagerIP
        {
            get { return RmrStackSettings.SNMPSettings.ManagerIP; }
            set { RmrStackSettings.SNMPSettings.ManagerIP = value; }
        }

        /// <summary>
        /// Gets the manager port
        /// </summary>
        public int ManagerPort
        {
            get { return RmrStackSettings.SNMPSettings.ManagerPort; }
            set { RmrStackSettings.SNMPSettings.ManagerPort = value; }
        }

        /// <summary>
        /// Gets and sets PrivateCommunity
        /// </summary>
        public string PrivateCommunity
        {
            get { return RmrStackSettings.SNMPSettings.PrivateCommunity; }
            set { RmrStackSettings.SNMPSettings.PrivateCommunity = value; }
        }

        /// <summary>
        /// Gets and sets PublicCommunity
        /// </summary>
        public string PublicCommunity
        {
            get { return RmrStackSettings.SNMPSettings.PublicCommunity; }
            set { RmrStackSettings.SNMPSettings.PublicCommunity = value; }
        }

        /// <summary>
        /// Gets Dot1X Enable flag
        /// </summary>
        public byte Dot1XEnable
        {
            get { return RmrStackSettings.DotOneX.Enable; }
            set { RmrStackSettings.DotOneX.Enable = value; }
        }

        /// <summary>
        /// Gets authentication type (1 = EAP TLS)
        /// </summary>
        public byte DotOneXAuthType
        {
            get { return RmrStackSettings.DotOneX.DotOneXAuthType; }
            set { RmrStackSettings.DotOneX.DotOneXAuthType = value; }
        }

        /// <summary>
        /// Gets user name
        /// </summary>
        public string DotOneXUsername
        {
            get { return RmrStackSettings.DotOneX.Username; }
            set { RmrStackSettings.DotOneX.Username = value; }
        }

        /// <summary>
        /// Gets password
        /// </summary>
        public string DotOneXPassword
        {

            get { return RmrStackSettings.DotOneX.Password; }
            set { RmrStackSettings.DotOneX.Password = value; }
        }

        /// <summary>
        /// Gets PEAP version setting (0 auto, 1 version 0 and 2 version 1
        /// </summary>
        public byte PEAPVersion
        {
            get { return RmrStackSettings.DotOneX.PEAPVersion; }
            set { RmrStackSettings.DotOneX.PEAPVersion = value; }
        }

        /// <summary>
        /// Gets the inner authentication setting (NoInnerAuthentication = 0, EAP = 1, MSCHAPv2 = 2, GTC = 3)
        /// </summary>
        public byte InnerAuthentication
        {
            get { return RmrStackSettings.DotOneX.InnerAuthentication; }
            set { RmrStackSettings.DotOneX.InnerAuthentication = value; }
        }

        /// <summary>
        /// Gets anonymous identity
        /// </summary>
        public string AnonymousIdentity
        {
            get { return RmrStackSettings.DotOneX.AnonymousIdentity; }
            set { RmrStackSettings.DotOneX.AnonymousIdentity = value; }
        }

        /// <summary>
        /// Gets identity
        /// </summary>
        public string Identity
        {
            get { return RmrStackSettings.DotOneX.Identity; }
            set { RmrStackSettings.DotOneX.Identity = value; }
        }

        /// <summary>
        /// Gets the private key password
        /// </summary>
        public string PrivateKeyPassword
        {
            get { return RmrStackSettings.DotOneX.PrivateKeyPassword; }
            set { RmrStackSettings.DotOneX.PrivateKeyPassword = value; }
        }

        /// <summary>
        /// Gets the CA Certificate locally saved file name 
        /// </summary>
        public string CaCertName
        {
            get { return RmrStackSettings.DotOneX.CaCert.Name; }
        }

        /// <summary>
        /// Sets the CA certificate file name. This way the file will not required to be loaded in the configurator
        /// </summary>
        /// <param name="name">name of certificate file</param>
        /// <param name="certificateData">certificate data</param>
        public void SetCaCert(string name, byte[] certificateData)
        {
            // certificateData must not be null. Name is assigned first, so a null array throws
            // only after the new name is already set.
            RmrStackSettings.DotOneX.CaCert.Name = name;
            RmrStackSettings.DotOneX.CaCert.CertificateDataLength = (uint) certificateData.Length;
            RmrStackSettings.DotOneX.CaCert.CertificateData = certificateData; 

            // Listeners may receive CaCertName twice if CaCert also notifies on Name through
            // CaCert_PropertyChanged.
            RaisePropertyChanged("CaCertName");
        }

        /// <summary>
        /// Clears the CA certificate file name
        /// </summary>
        public void ClearCaCert()
        {
            // Clearing keeps name, length and data consistent: an empty name, length 0 and a
            // zero-length array rather than null.
            RmrStackSettings.DotOneX.CaCert.Name = string.Empty;
            RmrStackSettings.DotOneX.CaCert.CertificateDataLength = (uint)0;
            RmrStackSettings.DotOneX.CaCert.CertificateData = new byte[0];

            RaisePropertyChanged("CaCertName");
        }

        /// <summary>
        /// Gets the Client Certificate locally saved file name 
        /// </summary>
        public string ClientCertName
        {
            get { return RmrStackSettings.DotOneX.ClientCert.Name; }
        }

        /// <summary>
        /// Sets the Client certificate file name. This way the file will not required to be loaded in the configurator
        /// </summary>
        /// <param name="name">name of certificate file</param>
        /// <param name="certificateData">certificate data</param>
        public void SetClientCert(string name, byte[] certificateData)
        {
            // certificateData must not be null. Name is assigned before its length is read.
            RmrStackSettings.DotOneX.ClientCert.Name = name;
            RmrStackSettings.DotOneX.ClientCert.CertificateDataLength = (uint)certificateData.Length;
            RmrStackSettings.DotOneX.ClientCert.CertificateData = certificateData; 

            RaisePropertyChanged("ClientCertName");
        }

        /// <summary>
        /// Clears the Client certificate file name
        /// </summary>
        public void ClearClientCert()
        {
            // Same cleared state as ClearCaCert: empty name, length 0 and an empty array.
            RmrStackSettings.DotOneX.ClientCert.Name = string.Empty;
            RmrStackSettings.DotOneX.ClientCert.CertificateDataLength = (uint)0;
            RmrStackSettings.DotOneX.ClientCert.CertificateData = new byte[0];

            RaisePropertyChanged("ClientCertName");
        }

        /// <summary>
        /// Gets the PrivateKey locally saved file name 
        /// </summary>
        public string PrivateKeyName
        {
            get { return RmrStackSettings.DotOneX.PrivateKey.Name; }
        }

        /// <summary>
        /// Sets the PrivateKey file name. This way the file will not required to be loaded in the configurator
        /// </summary>
        /// <param name="name">name of certificate file</param>
        /// <param name="certificateData">certificate data</param>
        public void SetPrivateKey(string name, byte[] certificateData)
        {
            // certificateData must not be null. The stored length always equals the array length,
            // for example 1024 bytes gives 1024u.
            RmrStackSettings.DotOneX.PrivateKey.Name = name;
            RmrStackSettings.DotOneX.PrivateKey.CertificateDataLength = (uint)certificateData.Length;
            RmrStackSettings.DotOneX.PrivateKey.CertificateData = certificateData; 

            RaisePropertyChanged("PrivateKeyName");
        }

        /// <summary>
        /// Clears the private key file name
        /// </summary>
        public void ClearPrivateKey()
        {
            // Same cleared state as the other certificate slots.
            RmrStackSettings.DotOneX.PrivateKey.Name = string.Empty;
            RmrStackSettings.DotOneX.PrivateKey.CertificateDataLength = (uint)0;
            RmrStackSettings.DotOneX.PrivateKey.CertificateData = new byte[0];

            RaisePropertyChanged("PrivateKeyName");
        }

        /// <summary>
        /// Gets and sets HighChannelCLinkCount att
        /// </summary>
        public byte HighChannelCLinkCount
        {
            get { return RmrStackSettings.HighChannelCLinkCount; }
            set { RmrStackSettings.HighChannelCLinkCount = value; }
        }

        /// <summary>
        /// Gets and sets SafetyMute att
        /// </summary>
        public byte SafetyMute
        {
            get { return RmrStackSettings.SafetyMute; }
            set { RmrStackSettings.SafetyMute = value; }
        }

        #endregion
    }
}
