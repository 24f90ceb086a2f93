/*
 * Exposes the application's user preferences to a WPF preferences view as bindable properties, and
 * writes each change back to storage as soon as it is set. Most properties read and write the
 * generated Properties.Settings.Default store and save after every change. The six communication
 * timeouts instead live in a HandlerSettings section of the per-user exe configuration, which is
 * reopened on every read and write. The log level is read from the nlog rules in
 * ConsoleAI.exe.config in the working directory, and is changed by running an elevated
 * ChangeLogging.exe helper. Changing the language, or accepting the prompt after a log-level
 * change, starts a new instance with /RESTART and shuts down the current one.
 */
using Common;
using Common.Converters;
using Common.Dialogs;
using Common.Enumerations;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Xml;
using ViewModelSupport;
using HandlerUtils.ConfigSections;
using Slf;
using Themes;
using Themes.Enumerations;
using Themes.Helpers;

namespace ConsolePreferences.ViewModel
{
    /// <summary>
    /// Holds little state of its own: AllowedApps, the StartActiveApps snapshot, the lazily built
    /// restore command and the log-level cache. Every other property goes straight to its backing
    /// store on each get and set.
    /// </summary>
    public class PreferencesVM : ViewModelBase
    {
        /// <summary>
        /// Built on the first read of CommTORestoreDefaultsCmd and reused after that, so bindings
        /// always get the same command instance.
        /// </summary>
        private RelayCommand _commTORestoreDefaultCmd;

        /// <summary>
        /// Raised only by the ActiveTheme setter, after the new theme has been applied, so handlers
        /// already see the new resources.
        /// </summary>
        public delegate void ThemeChangedDelegate();
        public event ThemeChangedDelegate ThemeChangedEvent;

        /// <summary>
        /// Starts empty and is replaced in the constructor; SetLogLevel accepts only names found in
        /// this list.
        /// </summary>
        public IEnumerable<string> LogLevels { get; set; } = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Snapshot of the saved product set taken in the constructor; later changes to ActiveApps
        /// do not update it.
        /// </summary>
        public EActiveProduct StartActiveApps { get; private set; }
        /// <summary>
        /// Reads the saved product flags on every get, so it reflects changes made through the
        /// Is*Available setters.
        /// </summary>
        public EActiveProduct ActiveApps
        {
            get => Properties.Settings.Default.ActiveApps;
            // Private, so only this class can assign the whole set at once.
            private set
            {
                // HasFlag is true only when every bit of value is also in AllowedApps, so a set
                // with any product outside the allowed ones is dropped without saving. A value
                // with no bits also passes, because HasFlag of zero is true.
                if (AllowedApps.HasFlag(value))
                {
                    Properties.Settings.Default.ActiveApps = value;
                    Properties.Settings.Default.Save();
                }
            }
        }
        /// <summary>
        /// Fixed by the constructor argument; it bounds what ActiveApps accepts and drives the
        /// Is*Allowed flags.
        /// </summary>
        public EActiveProduct AllowedApps { get; }
        /// <summary>
        /// Each Is*Allowed flag tests a single product bit of AllowedApps, not of the saved
        /// ActiveApps.
        /// </summary>
        public bool IsTimNRAllowed => AllowedApps.HasFlag(EActiveProduct.TimpNR);
        public bool IsConvergeMatrixAllowed => AllowedApps.HasFlag(EActiveProduct.ConvergeMatrix);
        public bool IsHuddleAllowed => AllowedApps.HasFlag(EActiveProduct.Huddle);
        public bool IsDialog360Allowed => AllowedApps.HasFlag(EActiveProduct.Dialog360);

        /// <summary>
        /// The product choice is offered only when GetSetBitCount reports more than one allowed
        /// product; with a single allowed product there is nothing to switch.
        /// </summary>
        public bool IsActiveProductsAvailable => CommonMethods.GetSetBitCount((long)AllowedApps) > 1;
        /// <summary>
        /// The getter reads the saved flags directly. The setter adds or removes the TimpNR bit in
        /// place and saves. Unlike ActiveApps, it does not check AllowedApps.
        /// </summary>
        public bool IsTimpNRAvailable
        {
            get => Properties.Settings.Default.ActiveApps.HasFlag(EActiveProduct.TimpNR);
            set
            {
                // Setting the bit is an OR, so turning on a product that is already active leaves
                // the flags unchanged but still saves.
                if (value)
                {
                    Properties.Settings.Default.ActiveApps |= EActiveProduct.TimpNR;
                }
                else
                {
                    // Keeps at least one product active. If one or fewer bits are set, it shows an
                    // information box and returns before clearing or saving. The check counts all
                    // set bits, not just this product's, so it also refuses when TimpNR is already
                    // off and only one other product remains.
                    if (CommonMethods.GetSetBitCount((long)Properties.Settings.Default.ActiveApps) <= 1)
                    {
                        C1MessageBox.Show(Properties.Resources.Message_AtLeastOneProductMustBeActive, Properties.Resources.Title_Info, MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    Properties.Settings.Default.ActiveApps &= ~EActiveProduct.TimpNR;
                }
                // Reached only when the flags were changed or set again, never after the refused
                // clear.
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Same add, refuse-last-product and save rule as IsTimpNRAvailable, applied to the
        /// Dialog360 bit.
        /// </summary>
        public bool IsDialog360Available
        {
            get => Properties.Settings.Default.ActiveApps.HasFlag(EActiveProduct.Dialog360);
            set
            {
                if (value)
                {
                    Properties.Settings.Default.ActiveApps |= EActiveProduct.Dialog360;
                }
                else
                {
                    if (CommonMethods.GetSetBitCount((long)Properties.Settings.Default.ActiveApps) <= 1)
                    {
                        C1MessageBox.Show(Properties.Resources.Message_AtLeastOneProductMustBeActive, Properties.Resources.Title_Info, MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    Properties.Settings.Default.ActiveApps &= ~EActiveProduct.Dialog360;
                }
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Same rule as IsTimpNRAvailable, applied to the ConvergeMatrix bit.
        /// </summary>
        public bool IsConvergeMatrixAvailable
        {
            get => Properties.Settings.Default.ActiveApps.HasFlag(EActiveProduct.ConvergeMatrix);
            set
            {
                if (value)
                {
                    Properties.Settings.Default.ActiveApps |= EActiveProduct.ConvergeMatrix;
                }
                else
                {
                    if (CommonMethods.GetSetBitCount((long)Properties.Settings.Default.ActiveApps) <= 1)
                    {
                        C1MessageBox.Show(Properties.Resources.Message_AtLeastOneProductMustBeActive, Properties.Resources.Title_Info, MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    Properties.Settings.Default.ActiveApps &= ~EActiveProduct.ConvergeMatrix;
                }
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Same rule as IsTimpNRAvailable, applied to the Huddle bit.
        /// </summary>
        public bool IsHuddleAvailable
        {
            get => Properties.Settings.Default.ActiveApps.HasFlag(EActiveProduct.Huddle);
            set
            {
                if (value)
                {
                    Properties.Settings.Default.ActiveApps |= EActiveProduct.Huddle;
                }
                else
                {
                    if (CommonMethods.GetSetBitCount((long)Properties.Settings.Default.ActiveApps) <= 1)
                    {
                        C1MessageBox.Show(Properties.Resources.Message_AtLeastOneProductMustBeActive, Properties.Resources.Title_Info, MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    Properties.Settings.Default.ActiveApps &= ~EActiveProduct.Huddle;
                }
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// From here through ShowDeallocateMixerBlockOrMemberLinesPossible, each flag maps one to
        /// one onto a user setting and saves at once on every set. None of them raises a change
        /// notification.
        /// </summary>
        public bool FlowViewDefaultDragModeIsGroup
        {
            get => Properties.Settings.Default.FlowViewDefaultDragModeIsGroup;
            set
            {
                Properties.Settings.Default.FlowViewDefaultDragModeIsGroup = value;
                Properties.Settings.Default.Save();
            }
        }
        public bool ShowChecklistOnFileOpen
        {
            get => Properties.Settings.Default.ShowCheckListOnFileOpen;
            set
            {
                Properties.Settings.Default.ShowCheckListOnFileOpen = value;
                Properties.Settings.Default.Save();
            }
        }
        public bool ShowTipsAtStartup
        {
            get => Properties.Settings.Default.ShowTipsAtStartup;
            set
            {
                Properties.Settings.Default.ShowTipsAtStartup = value;
                Properties.Settings.Default.Save();
            }
        }
        public bool ShowAuditNotRanWarning
        {
            get => Properties.Settings.Default.ShowAuditNotRanWarning;
            set
            {
                Properties.Settings.Default.ShowAuditNotRanWarning = value;
                Properties.Settings.Default.Save();
            }
        }
        public bool ShowSafetyMuteWarning
        {
            get => Properties.Settings.Default.ShowSafetyMuteWarning;
            set
            {
                Properties.Settings.Default.ShowSafetyMuteWarning = value;
                Properties.Settings.Default.Save();
            }
        }
        public bool ShowAddPartitionWarning
        {
            get => Properties.Settings.Default.ShowAddPartitionWarning;
            set
            {
                Properties.Settings.Default.ShowAddPartitionWarning = value;
                Properties.Settings.Default.Save();
            }
        }
        public bool ShowVoipEnableWarningScreen
        {
            get => Properties.Settings.Default.ShowVoipEnableWarningScreen;
            set
            {
                Properties.Settings.Default.ShowVoipEnableWarningScreen = value;
                Properties.Settings.Default.Save();
            }
        }
        public bool ShowVoipTypeWarningScreen
        {
            get => Properties.Settings.Default.ShowVoipTypeWarningScreen;
            set
            {
                Properties.Settings.Default.ShowVoipTypeWarningScreen = value;
                Properties.Settings.Default.Save();
            }
        }
        public bool ShowSoftwareUpdatePossible
        {
            get => Properties.Settings.Default.ShowSoftwareUpdatePossible;
            set
            {
                Properties.Settings.Default.ShowSoftwareUpdatePossible = value;
                Properties.Settings.Default.Save();
            }
        }
        public bool ShowFirmwareUpgradePossible
        {
            get => Properties.Settings.Default.ShowFirmwareUpgradePossible;
            set
            {
                Properties.Settings.Default.ShowFirmwareUpgradePossible = value;
                Properties.Settings.Default.Save();
            }
        }
        public bool ShowDeallocateObjectsPossible
        {
            get => Properties.Settings.Default.ShowDeallocateObjectsPossible;
            set
            {
                Properties.Settings.Default.ShowDeallocateObjectsPossible = value;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// The bound name differs from its storage key: this property reads and writes the
        /// ShowDirectConnectionVersionWarning setting.
        /// </summary>
        public bool ShowManualConnectionVersionWarning
        {
            get => Properties.Settings.Default.ShowDirectConnectionVersionWarning;
            set
            {
                Properties.Settings.Default.ShowDirectConnectionVersionWarning = value;
                Properties.Settings.Default.Save();
            }
        }
        public bool ShowDeallocateMixerBlockOrMemberLinesPossible
        {
            get => Properties.Settings.Default.ShowDeallocateMixerBlockOrMemberLinesPossible;
            set
            {
                Properties.Settings.Default.ShowDeallocateMixerBlockOrMemberLinesPossible = value;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Persists the enum, then loads the matching theme, then notifies listeners. Theme changes
        /// take effect without a restart, unlike ActiveLanguage.
        /// </summary>
        public ETheme ActiveTheme
        {
            get => Properties.Settings.Default.ActiveTheme;
            set
            {
                Properties.Settings.Default.ActiveTheme = value;
                Properties.Settings.Default.Save();

                // ThemeEnumToURIString turns the saved enum into a relative resource path, and
                // ApplyTheme loads it. The value is read back from settings, so it is the same
                // value that was just stored.
                ThemeSelector.ApplyTheme(new Uri(ThemeSelector.ThemeEnumToURIString(Properties.Settings.Default.ActiveTheme),
                    UriKind.Relative));
                ThemeChangedEvent?.Invoke();
            }
        }
        /// <summary>
        /// Lets a combo box bind to display strings. The getter gives the enum's description, and
        /// the setter maps a description back to an ETheme and goes through ActiveTheme, so it
        /// saves and reapplies.
        /// </summary>
        public string SelectedTheme
        {
            get => EnumDescription.GetDescription(ActiveTheme);
            set => ActiveTheme = value.GetValueFromDescription<ETheme>();
        }
        /// <summary>
        /// Supplies the item source for SelectedTheme. Its entries are the same descriptions that
        /// GetValueFromDescription maps back.
        /// </summary>
        public System.Collections.Generic.List<string> ThemeList => typeof(ETheme).GetEnumDescriptions();
        /// <summary>
        /// The Warning, Network and Device Communication tabs share one test: they are visible when
        /// the saved ActiveApps includes TimpNR or Huddle.
        /// </summary>
        public bool IsWarningTabVisible => ActiveApps.HasAnyProductFlag(EActiveProduct.TimpNR, EActiveProduct.Huddle);
        public bool IsNetworkTabVisible => ActiveApps.HasAnyProductFlag(EActiveProduct.TimpNR, EActiveProduct.Huddle);
        public bool IsDeviceCommunicationTabVisible => ActiveApps.HasAnyProductFlag(EActiveProduct.TimpNR, EActiveProduct.Huddle);
        /// <summary>
        /// Diagnostics is shown for every product combination.
        /// </summary>
        public bool IsDiagnosticsTabVisible => true;
        /// <summary>
        /// Plain persisted enum; the Selected* string property below is what the view binds to.
        /// </summary>
        public EChannelSortBy DefaultChannelSortOrder
        {
            get => Properties.Settings.Default.DefaultChannelSortOrder;
            set
            {
                Properties.Settings.Default.DefaultChannelSortOrder = value;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// The description round trip works like SelectedTheme, but with no side effect beyond
        /// saving.
        /// </summary>
        public string SelectedDefaultChannelSortOrder
        {
            get => EnumDescription.GetDescription(DefaultChannelSortOrder);
            set => DefaultChannelSortOrder = value.GetValueFromDescription<EChannelSortBy>();
        }

        /// <summary>
        /// Item source for SelectedDefaultChannelSortOrder, built from EChannelSortBy descriptions.
        /// </summary>
        public System.Collections.Generic.List<string> SelectedDefaultChannelSortOrderList =>
            typeof(EChannelSortBy).GetEnumDescriptions();

        /// <summary>
        /// Same TimpNR-or-Huddle test as the tab visibility flags.
        /// </summary>
        public bool IsDefaultChannelSortOrderVisible => ActiveApps.HasAnyProductFlag(EActiveProduct.TimpNR, EActiveProduct.Huddle);
        /// <summary>
        /// Stored operation mode default; shown through SelectedOperationModeDefault.
        /// </summary>
        public EOperationMode OperationModeDefault
        {
            get => Properties.Settings.Default.OperationModeDefault;
            set
            {
                Properties.Settings.Default.OperationModeDefault = value;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Item source whose entries are turned back into EOperationMode by
        /// SelectedOperationModeDefault.
        /// </summary>
        public System.Collections.Generic.List<string> SelectedOperationModeDefaultList =>
            typeof(EOperationMode).GetEnumDescriptions();

        /// <summary>
        /// The setter converts the picked description and saves it through OperationModeDefault.
        /// </summary>
        public string SelectedOperationModeDefault
        {
            get => EnumDescription.GetDescription(OperationModeDefault);
            set => OperationModeDefault = value.GetValueFromDescription<EOperationMode>();
        }
        /// <summary>
        /// Stored list filter; the view reaches it through SelectedListFilter and ListFilterList.
        /// </summary>
        public EListFilterType ListFilter
        {
            get => Properties.Settings.Default.ListFilter;
            set
            {
                Properties.Settings.Default.ListFilter = value;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Converts between the EListFilterType description shown in the view and the stored value.
        /// </summary>
        public string SelectedListFilter
        {
            get => EnumDescription.GetDescription(ListFilter);
            set => ListFilter = value.GetValueFromDescription<EListFilterType>();
        }
        public System.Collections.Generic.List<string> ListFilterList => typeof(EListFilterType).GetEnumDescriptions();
        /// <summary>
        /// Shown only when TimpNR or Huddle is among the saved active products.
        /// </summary>
        public bool IsListFilterVisible => ActiveApps.HasAnyProductFlag(EActiveProduct.TimpNR, EActiveProduct.Huddle);
        /// <summary>
        /// Saves the new language and then restarts at once, with no prompt. The setting must be
        /// saved before RestartApplication, because the current process shuts down and the new one
        /// loads the language from settings.
        /// </summary>
        public ELanguage ActiveLanguage
        {
            get => Properties.Settings.Default.Localization;
            set
            {
                Properties.Settings.Default.Localization = value;
                Properties.Settings.Default.Save();
                RestartApplication();
            }
        }
        /// <summary>
        /// Choosing a language in the view restarts the application through the ActiveLanguage
        /// setter.
        /// </summary>
        public string SelectedLanguage
        {
            get => EnumDescription.GetDescription(ActiveLanguage);
            set => ActiveLanguage = value.GetValueFromDescription<ELanguage>();
        }
        public System.Collections.Generic.List<string> LanguageList => typeof(ELanguage).GetEnumDescriptions();
        /// <summary>
        /// The next 24 flags cover the Net, Voip, USB and VLAN interfaces crossed with IP, Mac,
        /// SubNet, Gateway, DNS1 and Status. Each one saves the matching setting and then raises a
        /// change notification.
        /// </summary>
        public bool FilterNetIP
        {
            get => Properties.Settings.Default.FilterNetIP;
            set
            {
                Properties.Settings.Default.FilterNetIP = value;

                Properties.Settings.Default.Save();

                // Called with no argument, so the notification names the calling property.
                RaisePropertyChanged();
            }
        }
        public bool FilterVoipIP
        {
            get => Properties.Settings.Default.FilterVoipIP;
            set
            {
                Properties.Settings.Default.FilterVoipIP = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterUSBIP
        {
            get => Properties.Settings.Default.FilterUSBIP;
            set
            {
                Properties.Settings.Default.FilterUSBIP = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterVLANIP
        {
            get => Properties.Settings.Default.FilterVLANIP;
            set
            {
                Properties.Settings.Default.FilterVLANIP = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterNetMac
        {
            get => Properties.Settings.Default.FilterNetMac;
            set
            {
                Properties.Settings.Default.FilterNetMac = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterVoipMac
        {
            get => Properties.Settings.Default.FilterVoipMac;
            set
            {
                Properties.Settings.Default.FilterVoipMac = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterUSBMac
        {
            get => Properties.Settings.Default.FilterUSBMac;
            set
            {
                Properties.Settings.Default.FilterUSBMac = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterVLANMac
        {
            get => Properties.Settings.Default.FilterVLANMac;
            set
            {
                Properties.Settings.Default.FilterVLANMac = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterNetSubNet
        {
            get => Properties.Settings.Default.FilterNetSubNet;
            set
            {
                Properties.Settings.Default.FilterNetSubNet = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterVoipSubNet
        {
            get => Properties.Settings.Default.FilterVoipSubNet;
            set
            {
                Properties.Settings.Default.FilterVoipSubNet = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterUSBSubNet
        {
            get => Properties.Settings.Default.FilterUSBSubNet;
            set
            {
                Properties.Settings.Default.FilterUSBSubNet = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterVLANSubNet
        {
            get => Properties.Settings.Default.FilterVLANSubNet;
            set
            {
                Properties.Settings.Default.FilterVLANSubNet = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterNetGateway
        {
            get => Properties.Settings.Default.FilterNetGateway;
            set
            {
                Properties.Settings.Default.FilterNetGateway = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterVoipGateway
        {
            get => Properties.Settings.Default.FilterVoipGateway;
            set
            {
                Properties.Settings.Default.FilterVoipGateway = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterUSBGateway
        {
            get => Properties.Settings.Default.FilterUSBGateway;
            set
            {
                Properties.Settings.Default.FilterUSBGateway = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterVLANGateway
        {
            get => Properties.Settings.Default.FilterVLANGateway;
            set
            {
                Properties.Settings.Default.FilterVLANGateway = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterNetDNS1
        {
            get => Properties.Settings.Default.FilterNetDNS1;
            set
            {
                Properties.Settings.Default.FilterNetDNS1 = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterVoipDNS1
        {
            get => Properties.Settings.Default.FilterVoipDNS1;
            set
            {
                Properties.Settings.Default.FilterVoipDNS1 = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterUSBDNS1
        {
            get => Properties.Settings.Default.FilterUSBDNS1;
            set
            {
                Properties.Settings.Default.FilterUSBDNS1 = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterVLANDNS1
        {
            get => Properties.Settings.Default.FilterVLANDNS1;
            set
            {
                Properties.Settings.Default.FilterVLANDNS1 = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterNetStatus
        {
            get => Properties.Settings.Default.FilterNetStatus;
            set
            {
                Properties.Settings.Default.FilterNetStatus = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterVoipStatus
        {
            get => Properties.Settings.Default.FilterVoipStatus;
            set
            {
                Properties.Settings.Default.FilterVoipStatus = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterUSBStatus
        {
            get => Properties.Settings.Default.FilterUSBStatus;
            set
            {
                Properties.Settings.Default.FilterUSBStatus = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        public bool FilterVLANStatus
        {
            get => Properties.Settings.Default.FilterVLANStatus;
            set
            {
                Properties.Settings.Default.FilterVLANStatus = value;

                Properties.Settings.Default.Save();

                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Each timeout getter reopens the per-user configuration through GetSectionSettings, so a
        /// value saved by a setter is seen on the next read. If the section is absent, the getter
        /// returns the defaults of a new HandlerSettings.
        /// </summary>
        public int ConnectionTO
        {
            get
            {
                HandlerUtils.ConfigSections.HandlerSettings communicationSettings =
                    GetSectionSettings<HandlerUtils.ConfigSections.HandlerSettings>("HandlerSettings");

                return communicationSettings.ConnectionTimeout;
            }
            set
            {
                // The setter opens its own Configuration object. The one GetSectionSettings used
                // is not kept, so the section must be looked up again here before it can be
                // changed and saved.
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                // The pattern match both tests the type and binds the existing section. When it
                // fails, a new default section is added so the assignment below has somewhere to
                // go.
                if (!(config.GetSection("HandlerSettings") is HandlerUtils.ConfigSections.HandlerSettings communicationSettings))
                {
                    communicationSettings = new HandlerUtils.ConfigSections.HandlerSettings();
                    config.Sections.Add("HandlerSettings", communicationSettings);
                }

                communicationSettings.ConnectionTimeout = value;
                // Minimal save mode writes only the properties that were changed, so the other
                // timeouts in the section are not written out unless they were set.
                config.Save(ConfigurationSaveMode.Minimal);
                RaisePropertyChanged();
            }

        }
        /// <summary>
        /// Same read and write pattern as ConnectionTO, for FileTransferNotificationTimeout.
        /// </summary>
        public int FileTransferTO
        {
            get
            {
                HandlerUtils.ConfigSections.HandlerSettings communicationSettings =
                    GetSectionSettings<HandlerUtils.ConfigSections.HandlerSettings>("HandlerSettings");

                return communicationSettings.FileTransferNotificationTimeout;
            }
            set
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                if (!(config.GetSection("HandlerSettings") is HandlerUtils.ConfigSections.HandlerSettings communicationSettings))
                {
                    communicationSettings = new HandlerUtils.ConfigSections.HandlerSettings();
                    config.Sections.Add("HandlerSettings", communicationSettings);
                }

                communicationSettings.FileTransferNotificationTimeout = value;
                config.Save(ConfigurationSaveMode.Minimal);
                RaisePropertyChanged();
            }

        }
        /// <summary>
        /// Same pattern, for ActivationTimeout; RestoreDefaults gives it its own value.
        /// </summary>
        public int ConfigurationTO
        {
            get
            {
                HandlerUtils.ConfigSections.HandlerSettings communicationSettings =
                    GetSectionSettings<HandlerUtils.ConfigSections.HandlerSettings>("HandlerSettings");

                return communicationSettings.ActivationTimeout;
            }
            set
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                if (!(config.GetSection("HandlerSettings") is HandlerUtils.ConfigSections.HandlerSettings communicationSettings))
                {
                    communicationSettings = new HandlerUtils.ConfigSections.HandlerSettings();
                    config.Sections.Add("HandlerSettings", communicationSettings);
                }

                communicationSettings.ActivationTimeout = value;
                config.Save(ConfigurationSaveMode.Minimal);
                RaisePropertyChanged();
            }

        }
        /// <summary>
        /// Same pattern, for LiveValuesTimeout.
        /// </summary>
        public int LiveValuesTO
        {
            get
            {
                HandlerUtils.ConfigSections.HandlerSettings communicationSettings =
                    GetSectionSettings<HandlerUtils.ConfigSections.HandlerSettings>("HandlerSettings");

                return communicationSettings.LiveValuesTimeout;
            }
            set
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                if (!(config.GetSection("HandlerSettings") is HandlerUtils.ConfigSections.HandlerSettings communicationSettings))
                {
                    communicationSettings = new HandlerUtils.ConfigSections.HandlerSettings();
                    config.Sections.Add("HandlerSettings", communicationSettings);
                }

                communicationSettings.LiveValuesTimeout = value;
                config.Save(ConfigurationSaveMode.Minimal);
                RaisePropertyChanged();
            }

        }
        /// <summary>
        /// Same pattern, for GetProjectTimeout.
        /// </summary>
        public int GetProjectTO
        {
            get
            {
                HandlerUtils.ConfigSections.HandlerSettings communicationSettings =
                    GetSectionSettings<HandlerUtils.ConfigSections.HandlerSettings>("HandlerSettings");

                return communicationSettings.GetProjectTimeout;
            }
            set
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                if (!(config.GetSection("HandlerSettings") is HandlerUtils.ConfigSections.HandlerSettings communicationSettings))
                {
                    communicationSettings = new HandlerUtils.ConfigSections.HandlerSettings();
                    config.Sections.Add("HandlerSettings", communicationSettings);
                }

                communicationSettings.GetProjectTimeout = value;
                config.Save(ConfigurationSaveMode.Minimal);
                RaisePropertyChanged();
            }

        }
        /// <summary>
        /// Same pattern, for DeleteFilesTimeout.
        /// </summary>
        public int DeleteFilesTO
        {
            get
            {
                HandlerUtils.ConfigSections.HandlerSettings communicationSettings =
                    GetSectionSettings<HandlerUtils.ConfigSections.HandlerSettings>("HandlerSettings");

                return communicationSettings.DeleteFilesTimeout;
            }
            set
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                if (!(config.GetSection("HandlerSettings") is HandlerUtils.ConfigSections.HandlerSettings communicationSettings))
                {
                    communicationSettings = new HandlerUtils.ConfigSections.HandlerSettings();
                    config.Sections.Add("HandlerSettings", communicationSettings);
                }

                communicationSettings.DeleteFilesTimeout = value;
                config.Save(ConfigurationSaveMode.Minimal);
                RaisePropertyChanged();
            }

        }
        /// <summary>
        /// The command's parameter is ignored and it can always execute.
        /// </summary>
        public RelayCommand CommTORestoreDefaultsCmd
        {
            get
            {
                if (_commTORestoreDefaultCmd == null)
                {
                    _commTORestoreDefaultCmd = new RelayCommand(param =>
                        this.CommTimeoutsRestoreDefaults(),
                        param => true);
                }

                return _commTORestoreDefaultCmd;
            }
        }

        /// <summary>
        /// Each get re-reads the nlog config file, so the value shows what is on disk, not what was
        /// last requested.
        /// </summary>
        public string CurrentLogLevel
        {
            get
            {
                GetLogLevel();
                return _CurrentLogLevel;
            }
            set
            {
                SetLogLevel(value);
                // After SetLogLevel the view re-reads the getter, which reloads the file. If the
                // helper failed or the level was rejected, the displayed level falls back to the
                // file's unchanged value.
                RaisePropertyChanged();
            }
        }


        /// <summary>
        /// Written only by GetLogLevel. Outside the getter it can be stale.
        /// </summary>
        private string _CurrentLogLevel = string.Empty;

        /// <summary>
        /// AllowedApps limits which products may be active, and StartActiveApps records the set
        /// saved at this moment.
        /// </summary>
        public PreferencesVM(EActiveProduct allowedApps)
        {
            AllowedApps = allowedApps;
            StartActiveApps = Properties.Settings.Default.ActiveApps;
            // These four names are the only values SetLogLevel passes to the helper.
            LogLevels = new System.Collections.Generic.List<string>() { "Debug", "Information", "Warning", "Error" };
        }

        /// <summary>
        /// Writes each timeout through its property setter, so every value triggers its own
        /// configuration open, save and change notification; six saves in total. Connection uses 30,
        /// configuration 690 (the section's minimum) and the other four 300.
        /// </summary>
        private void CommTimeoutsRestoreDefaults()
        {
            //set defaults
            DeleteFilesTO = 300;
            // Each assignment goes through a setter, so each one reopens the configuration and
            // saves on its own.
            GetProjectTO = 300;
            LiveValuesTO = 300;
            ConfigurationTO = 690;
            FileTransferTO = 300;
            ConnectionTO = 30;
        }

        private void SetLogLevel(string value)
        {
            // Unknown or null names return silently, with no helper run and no message.
            if (LogLevels == null || !LogLevels.Contains(value))
            {
                return;
            }

            // For a value of Warning, the arguments become -l Warning -p followed by the quoted
            // full path of ConsoleAI.exe.config in the working directory. The runas verb asks
            // Windows for elevation before the helper starts.
            ProcessStartInfo info = new ProcessStartInfo
            {
                FileName = Path.Combine(Directory.GetCurrentDirectory(), "ChangeLogging.exe") ?? "",
                Arguments = "-l " + value + " -p \"" + Path.Combine(Directory.GetCurrentDirectory(), "ConsoleAI.exe.config") + "\"",
                Verb = "runas"
            };
            // Logged at Error level, so the line appears whatever minimum level is currently
            // configured.
            LoggerService.GetLogger().Error("SetLogLevel: Args = " + info.Arguments);
            Process process = new Process { StartInfo = info };
            // Start throws if the helper cannot be launched, for example when elevation is
            // refused. Nothing here catches it, so the exception reaches the caller.
            process.Start();
            // Blocks the calling thread, usually the UI thread, until the helper exits, so the
            // exit code below is final.
            process.WaitForExit();

            int result = process.ExitCode;

            // Exit code 0 counts as success. Any other code is shown in the error box, for example
            // "Logging level was not set. (2)".
            if (result == 0)
            {
                // Yes is the default button. The new level only takes effect after a restart, and
                // declining leaves this process on the old level.
                if (C1MessageBox.Show("Logging level was set. Restart application now?", "Change Log Level",
                    MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                {
                    RestartApplication();
                }
            }
            else
            {
                C1MessageBox.Show(string.Format("Logging level was not set. ({0})", process.ExitCode),
                    "Change Log Level", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Defaults to Error and replaces that only when the whole nlog, rules, logger path is
        /// found. Any read or parse error is swallowed, so the default stays.
        /// </summary>
        private void GetLogLevel()
        {
            string minlevel = "Error";

            string currentDirectory = Directory.GetCurrentDirectory();

            // Declared outside the try so the finally block can close it even when Create or a
            // read throws.
            XmlReader reader = null;

            //use xmlreader to read in the nlog xml entry and get the minlevel
            try
            {
                // Comments and whitespace are skipped so the descendant searches see only
                // elements.
                reader = XmlReader.Create(Path.Combine(currentDirectory, "ConsoleAI.exe.config"),
                    new XmlReaderSettings {IgnoreComments = true, IgnoreWhitespace = true});

                // Positions the reader on the root element, which ReadToDescendant needs as its
                // starting node.
                reader.MoveToContent();

                // Each ReadToDescendant moves to the first matching element below the current one.
                // So only the first logger inside the first rules inside the first nlog is read.
                if (reader.ReadToDescendant("nlog"))
                {
                    if (reader.ReadToDescendant("rules"))
                    {
                        if (reader.ReadToDescendant("logger"))
                        {
                            // GetAttribute returns null when the logger has no minlevel, and then
                            // the cached level becomes null rather than Error.
                            minlevel = reader.GetAttribute("minlevel");
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The null check covers a Create that threw before assignment.
                reader?.Close();
            }
            _CurrentLogLevel = minlevel;
        }

        /// <summary>
        /// Restart Converge Pro Solution
        /// </summary>
        private static void RestartApplication()
        {
            // Starts the new instance before shutting down, so the launch is not lost when this
            // process exits. The /RESTART argument is passed to that instance.
            Process.Start(Application.ResourceAssembly.Location, "/RESTART");
            // Shutdown ends the application after this call returns; code after RestartApplication
            // in the caller still runs first.
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Returns the named section from a freshly opened per-user exe configuration. The object
        /// is never saved here, so any later change to it is lost unless the caller saves.
        /// </summary>
        private T GetSectionSettings<T>(string section) where T : ConfigurationSection, new()
        {
            T settings;
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            // A missing section, or one of another type, takes the default branch.
            if (!(config.GetSection(section) is T))
            {
                settings = new T();
                // Adding the new default T registers it only in this Configuration object, which
                // is discarded, so the file is not changed by a read.
                config.Sections.Add(section, settings);
            }
            else
            {
                // GetSection is called a second time here for the cast, and it gives the same
                // registered section.
                settings = (T)config.GetSection(section);
            }

            return settings;
        }
    }
}
