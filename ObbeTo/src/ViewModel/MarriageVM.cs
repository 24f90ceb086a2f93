/*
 * Pairs the devices the communication manager reports in its VTable with the devices of a project
 * kernel, and then pushes the paired project to the hardware. The project kernel comes from a
 * chosen file or from the active kernel. LoadHardware builds the Hardware list and LoadConfig
 * builds the Config list. LoadHardwareConfigComboLists fills the dropdown choices on both sides
 * and auto-selects any side that has exactly one candidate. The public *MarriageChanged handlers
 * copy a user's pick to the opposite side, CheckConfigs clears links that no longer agree, and
 * SetConfigStatus works out every status again before CanPushConfiguration re-evaluates. Both list
 * properties return freshly sorted collections that share the same item objects, so edits to items
 * persist while edits to the returned collections do not.
 */
using System.Runtime.CompilerServices;
using Common;
using Common.Dialogs;
using Common.Helpers;
using Common.Interfaces;
using static Common.Utahsystem;
using FileUpConvert;
using Microsoft.Win32;
using Model;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using ObbeTo.Helpers;
using ObbeTo.MarriageModel;
using ObbeTo.Properties;
using ProductUpdateViewer;
using RoomRWrappers.Interfaces;
using TNCommMgr;
using TNCommMgr.Helpers;
using TNKernelManager;
using ViewModelSupport;
using Application = System.Windows.Application;

namespace ObbeTo.ViewModel
{
  public class MarriageVM : ViewModelBase, IMainViewVM
  {
    #region Private Memebers

    private readonly ILogger _Logger = LoggerService.GetLogger();
    /// <summary>
    /// Used only for the major and minor version numbers written into the serialized project when
    /// pushing.
    /// </summary>
    private readonly IMainVM _mainWindowInterface;
    /// <summary>
    /// Supplies the VTable of connected devices, identify and locate data, the stack-changed and
    /// locate events, and the PushSDF target.
    /// </summary>
    private readonly TNCommunicationManager _commMgr;
    /// <summary>
    /// Provides the running kernel read from the device (when HaveRunningValuesWrapper is true) and
    /// the active kernel used when ViewDeviceProjectFile is set.
    /// </summary>
    private readonly KernelMgr _kernelMgr;
    /// <summary>
    /// Unsorted backing list; the MarryHardware getter hands out a sorted copy of it.
    /// </summary>
    private ObservableCollection<Hardware> _MarryHardware;
    private ObservableCollection<MarriageModel.Config> _MarryConfig;
    /// <summary>
    /// An empty string means no project file has been chosen; the stack-changed handler reloads the
    /// configuration only when this is non-empty.
    /// </summary>
    private string _fileName = string.Empty;
    private RelayCommand _fileSystemCommand;
    private RelayCommand _pushCommand;
    /// <summary>
    /// Stays true, so the firmware check repeats on every hardware load, until CheckForBadFirmware
    /// returns true once; after that the check is skipped.
    /// </summary>
    private bool _firstHardwareLoad = true;

    #endregion Private Memebers

    #region Constuctor

    /// <summary>
    /// LoadHardware runs before LoadConfig so that the status pass inside LoadConfig can already
    /// see the devices. The configuration is loaded here only when the device's own project is
    /// shown, because no file has been chosen yet. Combo lists are filled last, once both sides
    /// exist.
    /// </summary>
    public MarriageVM(IMainVM mainVM, KernelMgr kernelMgr, TNCommunicationManager commMgr, bool viewDeviceProjectFile = false)
    {
      WriteLog(LogLevel.Verbose);
      _mainWindowInterface = mainVM;
      _commMgr = commMgr;
      // EnterView and ExitView later remove and re-add these same two handlers, so the
      // subscriptions made here are shared with them.
      _commMgr.StackChangedEvent += CommMgr_StackChangedEvent;
      _commMgr.LocateEvent += CommMgr_LocateEvent;
      _kernelMgr = kernelMgr;
      ViewDeviceProjectFile = viewDeviceProjectFile;
      LoadHardware();
      if (ViewDeviceProjectFile)
      {
        LoadConfig();
      }

      LoadHardwareConfigComboLists();
    }

    /// <summary>
    /// Unsubscribes both handlers, as ExitView does.
    /// </summary>
    ~MarriageVM()
    {
      _commMgr.StackChangedEvent -= CommMgr_StackChangedEvent;
      _commMgr.LocateEvent -= CommMgr_LocateEvent;
    }

    #endregion Constuctor

    #region Events

    /// <summary>
    /// Rebuilds the hardware list from the new VTable. When a file is chosen, LoadConfig re-reads
    /// it from disk into new Config objects, which replaces any pairing edits that were held only
    /// in memory.
    /// </summary>
    private void CommMgr_StackChangedEvent(CStackChanged stackChangedCommand)
    {
      WriteLog(LogLevel.Verbose);
      LoadHardware();
      if (!string.IsNullOrEmpty(FileName))
      {
        LoadConfig();
        LoadHardwareConfigComboLists();
      }
    }

    /// <summary>
    /// Reloads the hardware so each IsLocateRunning flag reflects the new identify data. The
    /// existing Config objects are kept, and their statuses are worked out again by both passes
    /// against the rebuilt hardware.
    /// </summary>
    private void CommMgr_LocateEvent(List<IdentifyData> locateInfo)
    {
      WriteLog(LogLevel.Verbose);
      LoadHardware();
      if (MarryConfig != null && MarryConfig.Count() > 0)
      {
        SetConfigStatus(null);
        LoadHardwareConfigComboLists();
        RaisePropertyChanged(nameof(ShowConfigDevices));
      }
    }

    #endregion Events

    #region Public Properties

    public ObservableCollection<Hardware> MarryHardware
    {
      // Logs every device and its plinks, then notifies CanPushConfiguration because pushability
      // depends on the hardware set.
      set
      {
        WriteLog(LogLevel.Verbose, "Set");
        _MarryHardware = value;
        if (_MarryHardware != null)
        {
          foreach (Hardware h in _MarryHardware)
          {
            WriteLog(LogLevel.Verbose, $"{h.DeviceName}, {h.SerialNumber}");
            foreach (var n in h.Plink)
            {
              WriteLog(LogLevel.Verbose, $"{n.Name}, {n.ConfigSerialNumber}, {n.HardwareSerialNumber}");
            }
          }
        }
        RaisePropertyChanged(nameof(MarryHardware));
        RaisePropertyChanged(nameof(CanPushConfiguration));
      }
      get
      {
        if (_MarryHardware != null)
        {
          // Each read builds a new collection, ordered by OrderByCounter and then by SerialNumber.
          // For example, (2,"B"), (1,"C"), (1,"A") come out as (1,"A"), (1,"C"), (2,"B"). Adding
          // to or removing from the result never reaches _MarryHardware, but changing a Hardware
          // item does.
          return new ObservableCollection<Hardware>(_MarryHardware.OrderBy(r => r.OrderByCounter).ThenBy(r => r.SerialNumber).ToList());
        }
        return new ObservableCollection<Hardware>();
      }
    }

    public ObservableCollection<MarriageModel.Config> MarryConfig
    {
      set
      {
        WriteLog(LogLevel.Verbose, "Set");
        _MarryConfig = value;
        if (_MarryConfig != null)
        {
          foreach (MarriageModel.Config h in _MarryConfig)
          {
            WriteLog(LogLevel.Verbose, $"{h.DeviceName}, {h.SerialNumber}");
            foreach (var n in h.Plink)
            {
              WriteLog(LogLevel.Verbose, $"{n.Name}, {n.ConfigSerialNumber}, {n.HardwareSerialNumber}");
            }
          }
        }
        // ShowInstructions and ShowConfigDevices are derived from the config count, so they are
        // notified together with the list.
        RaisePropertyChanged(nameof(MarryConfig));
        RaisePropertyChanged(nameof(ShowInstructions));
        RaisePropertyChanged(nameof(ShowConfigDevices));
      }
      get
      {
        if (_MarryConfig != null)
        {
          // Same ordering and copy rule as MarryHardware, applied to the configs.
          return new ObservableCollection<MarriageModel.Config>(_MarryConfig.OrderBy(r => r.OrderByCounter).ThenBy(r => r.SerialNumber).ToList());
        }
        return new ObservableCollection<MarriageModel.Config>();
      }
    }

    public string FileName
    {
      // Every assignment, even one that repeats the current path, rebuilds the hardware, re-reads
      // the file and refills the combo lists in that order.
      set
      {
        WriteLog(LogLevel.Verbose, "Set");
        _fileName = value;
        RaisePropertyChanged(nameof(FileName));
        LoadHardware();
        LoadConfig();
        LoadHardwareConfigComboLists();
      }
      get
      {
        WriteLog(LogLevel.Verbose, $"Returning {_fileName}");
        return _fileName;
      }
    }

    /// <summary>
    /// The project model being paired. LoadConfig sets it, and PushHandler writes the chosen serial
    /// numbers into its devices before serializing it.
    /// </summary>
    public Model.Kernel Kernel { set; get; }
    public Visibility ShowInstructions
    {
      get
      {
        // Visible only when there are no configs; ShowConfigDevices below is its exact complement.
        var ret = MarryConfig == null || MarryConfig.Count <= 0 ? Visibility.Visible : Visibility.Collapsed;
        WriteLog(LogLevel.Verbose, $"Returning {ret}");
        return ret;
      }
    }
    public Visibility ShowConfigDevices
    {
      get
      {
        var ret = MarryConfig != null && MarryConfig.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        WriteLog(LogLevel.Verbose, $"Returning {ret}");
        return ret;
      }
    }

    public bool ViewDeviceProjectFile { set; get; } = false;
    public Visibility ShowDeviceProjectFile
    {
      get
      {
        // ShowDeviceProjectFile and ShowCanChangeMarriage are complements of each other, both
        // driven by ViewDeviceProjectFile.
        if (!ViewDeviceProjectFile)
        {
          return Visibility.Collapsed;
        }
        return Visibility.Visible;
      }
    }

    public Visibility ShowCanChangeMarriage
    {
      get
      {
        if (ViewDeviceProjectFile)
        {
          return Visibility.Collapsed;
        }
        return Visibility.Visible;
      }
    }

    public bool CanPushConfiguration
    {
      get
      {
        // Starts true only if at least one config carries a non-blank serial; the loops below can
        // then only turn it false.
        bool canPush = MarryConfig != null && MarryConfig.Where(r => !string.IsNullOrWhiteSpace(r.SerialNumber)).Count() > 0;
        //Marry Instructions
        if (canPush)
        {
          Hardware hardware = null;
          // Config-to-hardware direction: each config needs hardware with the same serial and
          // device type, every one of its plinks needs a chosen serial, and the plink counts must
          // be equal. For example, a config with 3 plinks paired to hardware that reports 2 blocks
          // the push.
          foreach (MarriageModel.Config c in MarryConfig)
          {
            hardware = MarryHardware.Where(r => r.SerialNumber == c.SerialNumber && r.DeviceType == c.DeviceType).FirstOrDefault();
            if (hardware == null)
            {
              canPush = false;
              break;
            }
            else if (string.IsNullOrWhiteSpace(c.SerialNumber))
            {
              canPush = false;
              break;
            }
            else if (MarryHardware.Where(r => r.SerialNumber == c.SerialNumber && r.DeviceType == c.DeviceType).Count() <= 0)
            {
              canPush = false;
              break;
            }
            else if (c.Plink != null)
            {
              if (c.Plink.Where(r => string.IsNullOrWhiteSpace(r.ConfigSerialNumber)).Count() > 0)
              {
                canPush = false;
                break;
              }
            }
            if (c.Plink.Count() != hardware.Plink.Count())
            {
              if (hardware != null)
              {
                canPush = false;
                break;
              }
            }
          }
          //Marry checks out, check names
          canPush = canPush && MarryHardware != null && MarryHardware.Where(r => string.IsNullOrWhiteSpace(r.DeviceName)).Count() <= 0;

          MarriageModel.Config config = null;
          // Hardware-to-config direction: each hardware needs a config with the same name and
          // device type, every hardware plink needs a name, and the plink counts must match.
          foreach (Hardware h in MarryHardware)
          {
            config = MarryConfig.Where(r => r.DeviceName == h.DeviceName && r.DeviceType == h.DeviceType).FirstOrDefault();
            if (config == null)
            {
              canPush = false;
              break;
            }
            else if (!string.IsNullOrWhiteSpace(h.DeviceName) && MarryConfig.Where(r => r.DeviceName == h.DeviceName && r.DeviceType == h.DeviceType).Count() <= 0)
            {
              canPush = false;
              break;
            }
            else if (h.Plink != null)
            {
              if (h.Plink.Where(r => string.IsNullOrWhiteSpace(r.Name)).Count() > 0)
              {
                canPush = false;
                break;
              }
            }
            if (h.Plink.Count() != config.Plink.Count())
            {
              if (config != null)
              {
                canPush = false;
                break;
              }
            }
          }
        }

        WriteLog(LogLevel.Verbose, $"returning {canPush}");
        return canPush;
      }
    }

    #endregion

    #region Public Commands

    public ICommand FileSystemCommand
    {
      get
      {
        if (_fileSystemCommand == null)
        {
          // Created once, on first read, and always executable.
          _fileSystemCommand = new RelayCommand(param => FileSystemCommandHandler(), param => true);
        }

        return _fileSystemCommand;
      }
    }

    /// <summary>
    /// Opens a project-file dialog that starts in the last used folder. On OK, assigning FileName
    /// triggers the full reload, and then the file's folder is stored in the settings for the next
    /// time.
    /// </summary>
    private void FileSystemCommandHandler()
    {
      WriteLog(LogLevel.Verbose);
      OpenFileDialog openFileDialog = new OpenFileDialog
      {
        Filter = CommonMethods.FileFilter(EFileTypes.TimpNR, false, false, true),
        InitialDirectory = ConsolePreferences.Properties.Settings.Default.LastProjectPath,
        FilterIndex = 1
      };

      if (openFileDialog.ShowDialog() == true)
      {
        FileName = openFileDialog.FileName;
        ConsolePreferences.Properties.Settings.Default.LastProjectPath = Path.GetDirectoryName(FileName);
      }
    }

    public ICommand PushCommand
    {
      get
      {
        if (_pushCommand == null)
        {
          _pushCommand = new RelayCommand(param => PushHandler(), param => true);
        }

        return _pushCommand;
      }
    }

    /// <summary>
    /// Writes the pairing into Kernel, runs push verification, and shows any blocking error or
    /// warning to the user. The push goes ahead only if nothing blocks it and the user accepts any
    /// warnings.
    /// </summary>
    private void PushHandler()
    {
      WriteLog(LogLevel.Verbose);
      //Check for no encryption
      bool encryptionDisabled = MarryHardware.Any(x => !x.IsEncryptionEnabled);
      bool tlsEnabled = MarryConfig.Any(x => x.IsTLSEnabled);
      // Copies each config's chosen serial onto its Kernel device. Each plink's chosen serial goes
      // onto its project properties, together with the firmware plink order looked up in the
      // VTable, which is -1 when the serial is not found there.
      foreach (var c in MarryConfig)
      {
        Device d = Kernel.GetDevice(c.ID);
        if (d != null)
        {
          d.SerialNumber = c.SerialNumber;
        }
        foreach (var p in c.Plink)
        {
          var rmrPlink = p.Details as IPLinkDeviceProps;
          rmrPlink.SerialNumber = p.ConfigSerialNumber;
          rmrPlink.FWPLinkOrder = GetFWPlinkOrder(rmrPlink.SerialNumber);
        }
      }

      // Compares the project against the kernel currently running on the device, or against null
      // when no running values are held.
      ProjectPushVerification projectPushVerification = new ProjectPushVerification(Kernel, _kernelMgr.HaveRunningValuesWrapper() ? _kernelMgr.RunningValuesWrapper.TheKernel : null, _commMgr);
      projectPushVerification.ProcessKernel(true);

      bool canPush = true;
      StringBuilder errString = new StringBuilder();

      // Results that do not allow the push to continue are gathered first as blocking errors.
      foreach (ProjectPushResults result in projectPushVerification.Results.Where(r => !r.CanPushContinue))
      {
        errString.AppendLine(result.Message);
      }

      // Missing credentials stop the push before any blocking error messages are shown.
      if (projectPushVerification.NeedSfbCredentials())
      {
        canPush = false;
        C1MessageBox.Show(Common.Properties.Resources.SkypeforBusinessCredentialsRequired, Common.Properties.Resources.TitleBar_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
        return;
      }



      // Any blocking error is shown and ends the push; no warning dialog follows.
      if (errString.Length > 0)
      {
        canPush = false;
        C1MessageBox.Show(FormatMessageString(errString.ToString()), Common.Properties.Resources.TitleBar_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
        return;
      }
      // Because the method returned whenever errString was non-empty, the builder is empty here
      // and now collects only the non-blocking warnings.
      foreach (ProjectPushResults result in projectPushVerification.Results.Where(r => r.CanPushContinue))
      {
        errString.AppendLine(result.Message);
      }

      if (encryptionDisabled && tlsEnabled)
      {
        // The continue question is added only when the encryption warning is the only message.
        var showContinue = errString.Length == 0;
        errString.AppendLine(Common.Properties.Resources.EncryptionDisabledWarning);
        if (showContinue)
        {
          errString.AppendLine(Common.Properties.Resources.WouldYouLikeToContinueAnywayQuestionMark);
        }
      }

      // Any warning turns the push into a Yes/No prompt, and answering No cancels it.
      if (errString.Length > 0 && canPush)
      {
        canPush = C1MessageBox.Show(FormatMessageString(errString.ToString()), Properties.Resources.PushTabLabel, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes;
      }

      if (canPush)
      {
        // Both lists hold only devices whose props are CTimpDeviceProps. kernelList stays empty
        // when no running kernel is available, while pushList always comes from the project
        // Kernel.
        CTimpDeviceProps[] kernelList = new CTimpDeviceProps[0];
        CTimpDeviceProps[] pushList = new CTimpDeviceProps[0];
        if (_kernelMgr.HaveRunningValuesWrapper())
        {
          kernelList = _kernelMgr.RunningValuesWrapper.TheKernel.GetDeviceAll()
                              .Where(r => r.DeviceProps is CTimpDeviceProps)
                              .Select(r => (CTimpDeviceProps)((CTimpDeviceProps)r.DeviceProps).GetRmrObject())
                              .ToArray();
        }

        pushList = Kernel.GetDeviceAll()
                              .Where(r => r.DeviceProps is CTimpDeviceProps)
                              .Select(r => (CTimpDeviceProps)((CTimpDeviceProps)r.DeviceProps).GetRmrObject())
                              .ToArray();

        // Serializes the updated Kernel with the application's version numbers. The rmrKernel
        // produced here is the object handed to PushSDF along with the bytes.
        byte[] sdfData = Serializer.GenerateSDFForFileSerializationII(Kernel, EUtahConsoleApp.TelvevanNR, _mainWindowInterface.MajorVersion, _mainWindowInterface.MinorVersion, FileName, out CKernel rmrKernel);

        // PushSDF also receives whether verification found that a reset is required; a false
        // return only shows an error box.
        if (!((ICommunicationManager)_commMgr).PushSDF(rmrKernel, sdfData, FileName, projectPushVerification.IsPushResetRequired, kernelList, pushList))
        {
          C1MessageBox.Show(Properties.Resources.MarriageErrorPushFail, "ERROR", MessageBoxButton.OK, MessageBoxImage.Error);
        }
      }
    }

    /// <summary>
    /// Doubles every newline so that messages are separated by a blank line, trims the ends, then
    /// collapses triple newlines to double newlines twice. With NL for a newline, "A NL B NL"
    /// becomes "A NL NL B". "A NL NL B" first becomes A plus four NLs plus B; the first collapse
    /// leaves three NLs and the second leaves two.
    /// </summary>
    private string FormatMessageString(string msg)
    {
      return msg.Replace(Environment.NewLine, Environment.NewLine + Environment.NewLine).Trim().Replace(Environment.NewLine + Environment.NewLine + Environment.NewLine, Environment.NewLine + Environment.NewLine).Replace(Environment.NewLine + Environment.NewLine + Environment.NewLine, Environment.NewLine + Environment.NewLine);
    }

    /// <summary>
    /// Returns the PLinkOrder of the first VTable plink, in any device, whose serial equals
    /// plSerialNumber; it returns -1 when none matches.
    /// </summary>
    private int GetFWPlinkOrder(string plSerialNumber)
    {
      WriteLog(LogLevel.Verbose);
      foreach (var device in _commMgr.VTable.VTableDevice)
      {
        foreach (var plink in device.VTablePlink)
        {
          if (plink.SerialNumber == plSerialNumber)
          {
            return plink.PLinkOrder;
          }
        }
      }
      return -1;
    }

    /// <summary>
    /// Does nothing for an empty serial or when disconnected. A device known by name is located
    /// through its Hardware entry. Otherwise, a temporary Hardware built from the identify entry
    /// with this serial, carrying its current locate state, is used; if no such entry exists,
    /// nothing happens.
    /// </summary>
    public void LocateCommandHandler(string deviceName, string serialNumber)
    {
      WriteLog(LogLevel.Verbose);
      if (serialNumber.Length == 0)
      {
        return;
      }
      Hardware hardware = null;
      if (_commMgr != null && _commMgr.IsConnected())
      {
        hardware = MarryHardware.Where(r => r.DeviceName == deviceName).FirstOrDefault();
        if (hardware != null)
        {
          LocateCommand.LocateWithVtable(hardware, _commMgr);
        }
        else
        {
          IdentifyData id = _commMgr.IdentifyInfo.Where(r => r.SerialNumber == serialNumber).FirstOrDefault();
          if (id != null)
          {
            hardware = new Hardware
            {
              SerialNumber = serialNumber,
              IsLocateRunning = id.IsLocateOn,
            };
            LocateCommand.LocateWithVtable(hardware, _commMgr);
          }
        }
      }
    }

    /// <summary>
    /// Runs after a serial is picked for a config. The hardware with that serial takes the config's
    /// name. If its first plink has no choices yet, the combo lists are refilled. Each config plink
    /// then gets as choices the serials of that hardware's plinks of the same type.
    /// </summary>
    public void ConfigMarriageChanged(MarriageModel.Config config)
    {
      WriteLog(LogLevel.Verbose);
      if (!string.IsNullOrWhiteSpace(config.SerialNumber))
      {
        var hardware = MarryHardware.Where(r => r.SerialNumber == config.SerialNumber).FirstOrDefault();
        if (hardware != null)
        {
          if (hardware.DeviceName != config.DeviceName)
          {
            hardware.DeviceName = config.DeviceName;
          }
          if (hardware.Plink.Count > 0)
          {
            if (hardware.Plink[0].DropDownChoices == null || hardware.Plink[0].DropDownChoices.Count() == 0)
            {
              LoadHardwareConfigComboLists();
            }
          }
        }
        if (config != null && hardware != null)
        {
          // For example, hardware plinks of type X with serials S1 and S2 and of type Y with S3
          // give a type-Y config plink the single choice S3, which is selected automatically. A
          // type-X plink is left for the user to pick.
          foreach (PlinkInfo confPL in config.Plink)
          {
            confPL.DropDownChoices = new ObservableCollection<string>(hardware.Plink.Where(r => r.DeviceTypeName == confPL.DeviceTypeName).Select(r => r.HardwareSerialNumber));
            if (confPL.DropDownChoices.Count() == 1)
            {
              confPL.ConfigSerialNumber = confPL.DropDownChoices.FirstOrDefault();
            }
          }
        }
      }
      else
      {
        // Clearing the serial marks the config MissingDevice before the checks and the
        // software-side status pass run.
        config.Status = MarriageModel.Config.EnumConfigStatus.MissingDevice;
      }

      CheckConfigs();
      SetConfigStatus(true);
    }
    /// <summary>
    /// Mirror of ConfigMarriageChanged for a name picked on a hardware entry. The config with that
    /// name adopts the hardware's serial, and each hardware plink is offered the names of the
    /// config's plinks of the same type; a single choice is selected automatically.
    /// </summary>
    public void HardwareMarriageChanged(Hardware hardware)
    {
      WriteLog(LogLevel.Verbose);
      if (!string.IsNullOrWhiteSpace(hardware.DeviceName))
      {
        var config = MarryConfig.Where(r => r.DeviceName == hardware.DeviceName).FirstOrDefault();
        if (config != null)
        {
          if (hardware.SerialNumber != config.SerialNumber)
          {
            config.SerialNumber = hardware.SerialNumber;
          }

          if (config != null && hardware != null)
          {
            // Except compares type sets in one direction only. Config types [A,A,B] against
            // hardware [A,B,B] have equal counts and an empty difference, so no warning appears
            // even though the mix differs.
            if (config.Plink.Count != hardware.Plink.Count || config.Plink.Select(x => x.DeviceTypeName).Except(hardware.Plink.Select(y => y.DeviceTypeName)).Any())
            {
              C1MessageBox.Show(Common.Properties.Resources.PLinkListMisMatchMessage, Common.Properties.Resources.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
          }
                  
          if (config != null && hardware != null)
          {
            foreach (PlinkInfo confPL in hardware.Plink)
            {
              confPL.DropDownChoices = new ObservableCollection<string>(config.Plink.Where(r => r.DeviceTypeName == confPL.DeviceTypeName).Select(r => r.Name));
              if (confPL.DropDownChoices.Count() == 1)
              {
                confPL.Name = confPL.DropDownChoices.FirstOrDefault();
              }
            }
          }
        }
      }
      else
      {
        // A blank name marks the hardware NotAllocated; only the hardware-side status pass runs
        // afterwards.
        hardware.Status = Hardware.EnumConfigStatus.NotAllocated;
      }

      CheckConfigs();
      SetConfigStatus(false);
    }

    /// <summary>
    /// The plink belongs to a config through HardwareId, which LoadConfig sets to the owning
    /// device's ID. If a hardware entry owns a plink with the chosen serial, the project plink
    /// takes that serial, the config adopts that hardware's serial, and the hardware plink mirrors
    /// the name and serial. Picking one plink can therefore pair the parent devices as well.
    /// </summary>
    public void PlinkConfigMarriageChanged(PlinkInfo plink, bool? fromSoftware)
    {
      WriteLog(LogLevel.Verbose);
      var config = MarryConfig.Where(r => r.ID == plink.HardwareId).FirstOrDefault();
      var hardware = MarryHardware.Where(r => r.Plink.Where(p => p.HardwareSerialNumber == plink.ConfigSerialNumber).Count() > 0).FirstOrDefault();
      if (hardware != null)
      {
        ((IPLinkDeviceProps)plink.Details).SerialNumber = plink.ConfigSerialNumber;

        if (!string.IsNullOrWhiteSpace(hardware.SerialNumber))
        {
          if (config.SerialNumber != hardware.SerialNumber)
          {
            config.SerialNumber = hardware.SerialNumber;
          }
        }

        var hPlink = hardware.Plink.Where(r => r.HardwareSerialNumber == plink.ConfigSerialNumber).FirstOrDefault();
        if (hPlink != null)
        {
          hPlink.Name = plink.Name;
          hPlink.ConfigSerialNumber = plink.ConfigSerialNumber;
        }

        CheckConfigs();
      }
      // Statuses are worked out again even when no hardware matched. A null fromSoftware runs both
      // passes.
      SetConfigStatus(fromSoftware);
    }

    /// <summary>
    /// A name picked on a hardware plink is copied to the first config plink with that name,
    /// together with the hardware serial and order, and then goes through the config-side handler
    /// as a hardware-driven change. When names repeat across configs, only the first one is
    /// updated.
    /// </summary>
    public void PlinkHardwareMarriageChanged(PlinkInfo plink)
    {
      WriteLog(LogLevel.Verbose);
      var config = MarryConfig.Where(r => r.Plink.Where(p => p.Name == plink.Name).Count() > 0).FirstOrDefault();
      if (config != null)
      {
        var c = config.Plink.Where(r => r.Name == plink.Name).FirstOrDefault();
        c.ConfigSerialNumber = plink.HardwareSerialNumber;
        c.PLinkOrder = plink.PLinkOrder;
        PlinkConfigMarriageChanged(c, false);
      }
    }

    #endregion Public Commands

    #region Private Functions

    /// <summary>
    /// go through the config and the hardware and redirect anything that doesn't match
    /// </summary>
    private void CheckConfigs()
    {
      WriteLog(LogLevel.Verbose);
      // Config side: a config without a serial loses every chosen plink serial. Otherwise, a plink
      // whose name is found on hardware with a different serial loses its choice. For example,
      // config serial A with plink "Mic1" chosen, while "Mic1" is found on hardware B, clears that
      // choice.
      foreach (var config in MarryConfig)
      {
        if (string.IsNullOrEmpty(config.SerialNumber) && config.Plink != null && config.Plink.Count() > 0)
        {
          //Going to have this, and clear out everything below config.
          foreach (var pinfo in config.Plink)
          {
            pinfo.ConfigSerialNumber = string.Empty;
          }
          continue;
        }
        if (config.Plink != null && config.Plink.Count() > 0)
        {
          foreach (var info in config.Plink)
          {
            if (!string.IsNullOrWhiteSpace(info.ConfigSerialNumber))
            {
              var hardware = MarryHardware.Where(r => r.Plink.Where(p => p.Name == info.Name).Count() > 0).FirstOrDefault();
              //Hardware should have this. If deviceName is set and doesn't match, clear it out.
              if (hardware != null)
              {
                if (config.SerialNumber != hardware.SerialNumber)
                {
                  info.ConfigSerialNumber = string.Empty;
                }
              }
            }
          }
        }
      }
      // Hardware side, mirrored: an unnamed hardware clears all its plink names, and a named plink
      // whose owning config has a different device name is cleared.
      foreach (var hw in MarryHardware)
      {
        if (string.IsNullOrWhiteSpace(hw.DeviceName) && hw.Plink != null && hw.Plink.Count() > 0)
        {
          foreach (var hwinfo in hw.Plink)
          {
            hwinfo.Name = string.Empty;
          }
          continue;
        }
        if (hw.Plink != null && hw.Plink.Count() > 0)
        {
          foreach (var hwinfo in hw.Plink)
          {
            if (!string.IsNullOrWhiteSpace(hwinfo.Name))
            {
              var config = MarryConfig.Where(r => r.Plink.Where(p => p.Name == hwinfo.Name).Count() > 0).FirstOrDefault();
              if (config != null)
              {
                if (hw.DeviceName != config.DeviceName)
                {
                  hwinfo.Name = string.Empty;
                }
              }
            }
          }
        }
      }
    }

    private void SetConfigStatus(bool? fromSoftware)
    {
      WriteLog(LogLevel.Verbose);
      foreach (var hw in MarryHardware)
      {
        // Every hardware status is reset here. SetConfigStatusPass sets it again only for hardware
        // reached through a config serial, so unpaired hardware stays NotAllocated.
        hw.Status = Hardware.EnumConfigStatus.NotAllocated;
        foreach (var pinfo in hw.Plink)
        {
          // When plinks on one hardware share a name, only the most recently changed one keeps it.
          // For example, P1 "Mic" changed at t1 and P2 "Mic" changed at t2 > t1 leave P1 with an
          // empty name.
          foreach (var dup in hw.Plink.Where(r => r.Name == pinfo.Name && r.SerialNumberChangedAt < pinfo.SerialNumberChangedAt))
          {
            dup.Name = string.Empty;
          }
        }
      }
      // A null argument runs the software-driven pass first and then the hardware-driven pass;
      // otherwise only the named pass runs.
      if (!fromSoftware.HasValue)
      {
        SetConfigStatusPass(true);
        SetConfigStatusPass(false);
      }
      else
      {
        SetConfigStatusPass(fromSoftware.Value);
      }

      RaisePropertyChanged(nameof(CanPushConfiguration));
    }

    private void SetConfigStatusPass(bool fromSoftware)
    {
      foreach (var config in MarryConfig)
      {
        //Device Name and Serial Number pair.
        if (string.IsNullOrWhiteSpace(config.SerialNumber))
        {
          // A config without a serial looks for hardware with the same non-blank name. If none is
          // found it is marked Blank; if one is found it adopts that serial and copies the plink
          // serials across by matching plink names. The new serial is then checked further down in
          // this same iteration.
          var hw = MarryHardware.Where(r => r.DeviceName == config.DeviceName && !string.IsNullOrWhiteSpace(config.DeviceName)).FirstOrDefault();
          if (hw == null)
          {
            config.Status = MarriageModel.Config.EnumConfigStatus.Blank;
          }
          else
          {
            config.SerialNumber = hw.SerialNumber;
            hw.DeviceName = config.DeviceName;
            if (config.Plink != null && config.Plink.Count() > 0 && hw.Plink != null && hw.Plink.Count() > 0)
            {
              foreach (var configP in config.Plink)
              {
                PlinkInfo plink = hw.Plink.Where(r => r.Name == configP.Name).FirstOrDefault();
                if (plink != null)
                {
                  configP.ConfigSerialNumber = plink.HardwareSerialNumber;
                  configP.HardwareSerialNumber = plink.HardwareSerialNumber;
                  plink.ConfigSerialNumber = plink.HardwareSerialNumber;
                }
              }
            }
          }
        }
        else if (MarryConfig.Where(r => r.SerialNumber == config.SerialNumber).Count() > 1 && MarryConfig.Where(r => r.SerialNumber == config.SerialNumber && r.SerialNumberChangedAt > config.SerialNumberChangedAt).Count() > 0)
        {
          // When several configs claim one serial, any config with an older SerialNumberChangedAt
          // than another claimant is cleared. Configs X (t=5) and Y (t=9) on serial A leave only Y
          // on A.
          config.SerialNumber = string.Empty;
        }
        if (MarryHardware.Where(r => r.DeviceName == config.DeviceName).Count() > 1)
        {
          // Of the hardware entries that share this config's name, all but the one renamed most
          // recently are renamed. Three entries named "Lobby" and changed at 1, 4 and 2, with
          // OrderByCounter 3, leave the one changed at 4 as "Lobby" and rename the other two
          // "Device-3".
          var hardware = MarryHardware.Where(r => r.DeviceName == config.DeviceName).OrderBy(r => r.DeviceNameChangedAt);
          int counter = 0;
          int hwCount = hardware.Count();
          foreach (var hw in hardware)
          {
            counter++;
            if (counter < hwCount)
            {
              hw.DeviceName = $"Device-{config.OrderByCounter}";
            }
          }
        }
        //every beamformer should be the correct serial number and matching name, otherwise it doesn't belong
        foreach (var pinfo in config.Plink)
        {
          // The same rule applied to config plinks that share a chosen serial: the most recently
          // changed one keeps the serial.
          foreach (var dup in config.Plink.Where(r => r.ConfigSerialNumber == pinfo.ConfigSerialNumber && r.SerialNumberChangedAt < pinfo.SerialNumberChangedAt))
          {
            dup.ConfigSerialNumber = string.Empty;
          }
        }

        //if we can see the hardware that this is trying to marry
        //if it doesn't have a matching device type, the config get's that state.
        //if it has a matching device type, but doesn't have all beamformers, then the config gets that state with missing beamformer
        //if it has a matching device type, and all of the beamformers, hardware and config get a Good, and then each of those beamformers gets marked
        //if it has a matching device type, all bfs, but not all marked, then it gets missing bf
        if (!string.IsNullOrEmpty(config.SerialNumber))
        {
          var hardware = MarryHardware.Where(r => r.SerialNumber == config.SerialNumber).FirstOrDefault();
          if (hardware == null)
          {
            // The serial is cleared as well, so the next pass treats the config as unpaired.
            config.Status = MarriageModel.Config.EnumConfigStatus.MissingDevice;
            config.SerialNumber = string.Empty;
            continue;
          }
          if (hardware.DeviceType != config.DeviceType)
          {
            // On a type mismatch, both sides are marked BadDeviceType and the serial is kept.
            config.Status = MarriageModel.Config.EnumConfigStatus.BadDeviceType;
            hardware.Status = Hardware.EnumConfigStatus.BadDeviceType;
            continue;
          }
          else
          {
            // A paired hardware always takes the config's name, whatever the user picked for it.
            hardware.DeviceName = config.DeviceName;
            if (config.Plink != null && config.Plink.Count() > 0)
            {
              //tell that that it has correct device type, but it doesn't have enough, and not letting it go anymore.
              if (hardware.Plink == null || hardware.Plink.Count() <= 0 || hardware.Plink.Count() != config.Plink.Count())
              {
                config.Status = MarriageModel.Config.EnumConfigStatus.MissingBeamFormer;
                hardware.Status = Hardware.EnumConfigStatus.MissingBeamformer;
                continue;
              }
              else
              {
                bool missingBfs = false;
                // Both branches report MissingBeamFormer if any config plink's chosen serial is
                // absent on the hardware. In the software branch the project drives the result:
                // the hardware plink with the chosen serial takes the config plink's name, after
                // that name has been cleared from every other hardware plink.
                if (fromSoftware)
                {
                  //project coming in. Make sure we don't break anything else.
                  foreach (var configplink in config.Plink)
                  {
                    var plink = hardware.Plink.Where(r => r.HardwareSerialNumber == configplink.ConfigSerialNumber).FirstOrDefault();
                    if (plink == null)
                    {
                      missingBfs = true;
                    }
                  }
                  if (!missingBfs)
                  {
                    config.Status = MarriageModel.Config.EnumConfigStatus.Good;
                    hardware.Status = Hardware.EnumConfigStatus.AllocatedCorrectly;
                  }
                  else
                  {
                    config.Status = MarriageModel.Config.EnumConfigStatus.MissingBeamFormer;
                    hardware.Status = Hardware.EnumConfigStatus.MissingBeamformer;
                  }
                  foreach (var configplink in config.Plink)
                  {
                    var plink = hardware.Plink.Where(r => r.HardwareSerialNumber == configplink.ConfigSerialNumber).FirstOrDefault();
                    if (plink != null)
                    {
                      foreach (var pl in hardware.Plink.Where(r => r.Name == configplink.Name))
                      {
                        pl.Name = string.Empty;
                      }

                      plink.Name = configplink.Name;
                      configplink.HardwareSerialNumber = plink.HardwareSerialNumber;
                      configplink.ConfigSerialNumber = plink.HardwareSerialNumber;
                      plink.ConfigSerialNumber = configplink.ConfigSerialNumber;
                    }
                  }
                }
                else
                {
                  //set the status of the configs, then go through the plinks of the config and set any that also exists on the device.
                  foreach (var configplink in config.Plink)
                  {
                    var plink = hardware.Plink.Where(r => r.HardwareSerialNumber == configplink.ConfigSerialNumber).FirstOrDefault();
                    if (plink == null)
                    {
                      missingBfs = true;
                    }
                  }
                  if (!missingBfs)
                  {
                    config.Status = MarriageModel.Config.EnumConfigStatus.Good;
                    hardware.Status = Hardware.EnumConfigStatus.AllocatedCorrectly;
                  }
                  else
                  {
                    config.Status = MarriageModel.Config.EnumConfigStatus.MissingBeamFormer;
                    hardware.Status = Hardware.EnumConfigStatus.MissingBeamformer;
                  }
                  foreach (var hwPlink in hardware.Plink)
                  {
                    var plink = config.Plink.Where(r => r.Name == hwPlink.Name).FirstOrDefault();
                    if (plink != null)
                    {
                      // The chained assignment runs right to left, so all four fields end up equal
                      // to hwPlink.HardwareSerialNumber.
                      plink.ConfigSerialNumber = plink.HardwareSerialNumber = hwPlink.ConfigSerialNumber = hwPlink.HardwareSerialNumber;
                    }
                  }                
                }
              }
            }
            else if (hardware.Plink != null && hardware.Plink.Count() > 0)
            {
              //try and figure out if it's good...
              config.Status = MarriageModel.Config.EnumConfigStatus.MissingBeamFormer;
              hardware.Status = Hardware.EnumConfigStatus.MissingBeamformer;
              continue;
            }
            else
            {
              //no beamformers, set it as good
              config.Status = MarriageModel.Config.EnumConfigStatus.Good;
              hardware.Status = Hardware.EnumConfigStatus.AllocatedCorrectly;
              continue;
            }
          }
        }
      }
    }

    private void LoadHardware()
    {
      WriteLog(LogLevel.Verbose);
      // Without VTable devices, the method logs and leaves MarryHardware unchanged.
      if (_commMgr.VTable == null || _commMgr.VTable.VTableDevice == null || _commMgr.VTable.VTableDevice.Count() <= 0)
      {
        WriteLog(LogLevel.Error, "No VTable!");
        return;
      }

      List<Hardware> list = new List<Hardware>();
      StringBuilder errString = new StringBuilder();
      bool showDuplicateError = false;
      // Entries whose GLinkOrder is 0xFF are left out of both the listing and the hardware list.
      foreach (var h in _commMgr.VTable.VTableDevice.Where(r => r.GLinkOrder != 0xFF))
      {
        // Duplicates are counted across the whole VTable, including entries with GLinkOrder 0xFF.
        if (_commMgr.VTable.VTableDevice.Where(r => r.SerialNumber == h.SerialNumber).Count() > 1)
        {
          errString.AppendLine($"Duplicate {h.Name} {h.DeviceType} {h.SerialNumber}");
          showDuplicateError = true;
        }
        else
        {
          errString.AppendLine($"          {h.Name} {h.DeviceType} {h.SerialNumber}");
        }
      }
      if (showDuplicateError)
      {
        errString.Insert(0, $"{Properties.Resources.MarriageDuplicateBoxCheck1}{Environment.NewLine}{Environment.NewLine}");
        errString.AppendLine($"{Environment.NewLine}{Environment.NewLine}{Properties.Resources.MarriageDuplicateBoxCheck2}");
        // Dispatcher.Invoke shows the box synchronously on the UI thread whatever thread calls
        // this method. After any duplicate, the method returns without updating MarryHardware.
        Application.Current.Dispatcher.Invoke(() =>
        {
          C1MessageBox.Show(errString.ToString(), Properties.Resources.ErrorCaption, MessageBoxButton.OK, MessageBoxImage.Error);
        });
        WriteLog(LogLevel.Error, $"{errString}");
        return;
      }

      IdentifyData id = null;
      List<int> order = new List<int>();
      foreach (var h in _commMgr.VTable.VTableDevice.Where(r => r.GLinkOrder != 0xFF))
      {
        id = _commMgr.IdentifyInfo.Where(r => r.SerialNumber == h.SerialNumber).FirstOrDefault();
        // OrderByCounter comes from GLinkOrder, so the displayed order follows it; VboxDeviceName
        // keeps the name the device reported.
        Hardware hw = new Hardware
        {
          Details = h,
          OrderByCounter = h.GLinkOrder,
          DeviceName = h.Name,
          VboxDeviceName = h.Name,
          DeviceType = DeviceInfo.TranslateRoomrDeviceTypeToName((Constants.EDataType)h.DeviceType),
          DeviceEnum = (Constants.EDataType)h.DeviceType,
          FamilyName = h.FamilyID,
          FirmwareVersion = h.Version,
          IPAddress = h.IPAddress,
          MacAddress = h.MacAddress,
          SerialNumber = h.SerialNumber,
          IsLocateRunning = id != null && id.IsLocateOn,
          Plink = new List<MarriageModel.PlinkInfo>(),
          IsEncryptionEnabled = h.IsEncryptionEnabled
        };
        foreach (var vtabPlink in h.VTablePlink)
        {
          var p = new PlinkInfo
          {
            Details = vtabPlink,
            DeviceTypeName = DeviceInfo.TranslateRoomrPlinkTypeToName((Constants.EDataType)vtabPlink.Type),
            HardwareSerialNumber = vtabPlink.SerialNumber,
            Name = vtabPlink.Name == hw.DeviceName ? string.Empty : vtabPlink.Name,
            Type = (int)vtabPlink.Type,
            PLinkOrder = vtabPlink.PLinkOrder,
            Version = vtabPlink.Version
          };
          // Plinks with a blank serial, or with a serial already listed on this device, are not
          // added.
          if (!string.IsNullOrWhiteSpace(p.HardwareSerialNumber))
          {
            if (hw.Plink.Where(r => r.HardwareSerialNumber == p.HardwareSerialNumber).Count() <= 0)
            {
              hw.Plink.Add(p);
            }
          }

          id = _commMgr.IdentifyInfo.Where(r => r.SerialNumber == vtabPlink.SerialNumber).FirstOrDefault();
          // Set after the plink is added; since PlinkInfo is a reference type, the flag still
          // reaches the listed plink.
          p.IsLocateRunning = id != null && id.IsLocateOn;

          // The order list is shared by all devices in this load, so a blank serial at the same
          // PLinkOrder is reported once. Two devices each with a blank-serial plink at order 2
          // give one message.
          if (string.IsNullOrWhiteSpace(p.HardwareSerialNumber) && order.Where(r => r == vtabPlink.PLinkOrder).Count() <= 0)
          {
            Application.Current.Dispatcher.Invoke(() =>
            {
              C1MessageBox.Show(string.Format(Properties.Resources.BFSerialNumberError, hw.DeviceName), Properties.Resources.ErrorCaption, MessageBoxButton.OK, MessageBoxImage.Error);
            });
            order.Add(vtabPlink.PLinkOrder);
          }
        }
        list.Add(hw);
      }

      // Assigning through the property raises the notifications for MarryHardware and
      // CanPushConfiguration.
      MarryHardware = new ObservableCollection<Hardware>(list);
      if (_firstHardwareLoad)
      {
        //we have the hardware from the device, and if there was bad firmware we need to notify the admin that
        //they do not have the latest.
        _firstHardwareLoad = !_commMgr.CheckForBadFirmware();
      }
    }

    private void LoadConfig()
    {
      // A set FileName takes priority. A missing file shows a message, sets Kernel to null and
      // returns without touching MarryConfig. With no file, the active kernel is used only when
      // ViewDeviceProjectFile is set; otherwise Kernel keeps its previous value.
      WriteLog(LogLevel.Verbose);
      List<MarriageModel.Config> list = new List<MarriageModel.Config>();
      if (!string.IsNullOrWhiteSpace(FileName))
      {
        if (File.Exists(FileName))
        {
          Kernel = ReadConfigFile(FileName);
        }
        else
        {
          C1MessageBox.Show(string.Format(Properties.Resources.MarriageMissingFile, FileName), Properties.Resources.ErrorCaption, MessageBoxButton.OK, MessageBoxImage.Error);
          Kernel = null;
          return;
        }
      }
      else if (ViewDeviceProjectFile)
      {
        Kernel = _kernelMgr.ActiveKernelWrapper.TheKernel;
      }

      // A null Kernel, for example after a failed read, gives an empty config list.
      if (Kernel != null)
      {
        int counter = 0;
        foreach (var d in Kernel.GetDeviceAll())
        {
          counter++;
          MarriageModel.Config cf = new MarriageModel.Config
          {
            DeviceName = d.Name,
            OrderByCounter = d.OrderIndex,
            DeviceType = DeviceInfo.GetDeviceTypeName(d.ProductID),
            ProductID = d.ProductID,
            ID = d.ID,
            IsTLSEnabled = d.IsTLSEnabled
          };
          // Only CTimpDeviceProps devices get a serial from the project; the others start
          // unpaired.
          var deviceProp = d.DeviceProps as CTimpDeviceProps;
          if (deviceProp != null)
          {
            cf.SerialNumber = deviceProp.SerialNumber;
          }
          cf.Plink = new ObservableCollection<PlinkInfo>();
          // Plinks are ordered by PLinkOrder. HardwareId holds the device ID, which
          // PlinkConfigMarriageChanged uses to find the owning config.
          foreach (var p in Kernel.GetAllPLinkForDevice(d.ID).OrderBy(r => r.PLinkOrder))
          {
            PlinkInfo info = new PlinkInfo
            {
              HardwareId = (int)d.ID,
              Name = p.Name,
              PLinkOrder = p.PLinkOrder,
              Details = p,
              DeviceTypeName = p.DeviceTypeName,
              ConfigSerialNumber= p.SerialNumber, 
            };
            cf.Plink.Add(info);
          }
          list.Add(cf);
        }
      }
      MarryConfig = new ObservableCollection<MarriageModel.Config>(list);
      // Builds every status from the fresh configs through both passes.
      SetConfigStatus(null);
    }

    private void LoadHardwareConfigComboLists()
    {
      WriteLog(LogLevel.Verbose);
      // With either list empty, the method returns without running the status pass at its end.
      if (MarryConfig == null || MarryConfig.Count() <= 0)
      {
        return;
      }
      if (MarryHardware.Count <= 0)
      {
        return;
      }
      if (MarryHardware != null
          && MarryConfig != null
          && MarryHardware.Count() > 0
          && MarryConfig.Count() > 0)
      {
        foreach (var hw in MarryHardware)
        {
          // Hardware name choices are the config names of the same device type, sorted; a single
          // candidate is assigned directly.
          hw.DeviceNameList = MarryConfig.Where(r => r.DeviceType == hw.DeviceType)
                                          .Select(r => r.DeviceName).OrderBy(r => r);
          if (hw.DeviceNameList.Count() == 1)
          {
            hw.DeviceName = hw.DeviceNameList.FirstOrDefault();
          }
        }
        foreach (MarriageModel.Config conf in MarryConfig)
        {
          conf.SerialNumberList = MarryHardware.Where(r => r.DeviceType == conf.DeviceType)
                                          .Select(r => r.SerialNumber).OrderBy(r => r);
          // A single candidate serial is assigned unless a differently named config already holds
          // it, in which case this config's serial is cleared. Two configs of one type against a
          // single matching device therefore leave only the config already on that serial paired.
          if (conf.SerialNumberList.Count() == 1)
          {
            var sn = conf.SerialNumberList.FirstOrDefault();
            if (MarryConfig.Where(r => r.SerialNumber == sn && r.DeviceName != conf.DeviceName).Count() > 0)
            {
              conf.SerialNumber = string.Empty;
            }
            else
            {
              conf.SerialNumber = conf.SerialNumberList.FirstOrDefault();
            }
          }
        }
        // Only hardware with at least one candidate name gets plink choices, taken from the config
        // paired to it by serial.
        foreach (var hw in MarryHardware.Where(hw => hw.DeviceNameList != null && hw.DeviceNameList.Any()))
        {
          foreach (var hwPl in hw.Plink)
          {
            var config = MarryConfig.Where(r => r.SerialNumber == hw.SerialNumber).FirstOrDefault();
            if (config != null)
            {
              // Besides an exact type match, a hardware plink reporting the USBC type name may
              // take names from config plinks of the plain type.
              hwPl.DropDownChoices = new ObservableCollection<string>(config.Plink.Where(r => r.DeviceTypeName == hwPl.DeviceTypeName || (r.DeviceTypeName == "DIALOG 20" && hwPl.DeviceTypeName == "DIALOG 20 USBC")).Select(r => r.Name));
            }
            else
            {
              hwPl.DropDownChoices = new ObservableCollection<string>();
            }
            if (hwPl.DropDownChoices.Count() == 1)
            {
              hwPl.Name = hwPl.DropDownChoices.FirstOrDefault();
            }
          }

          // When every plink of a hardware has a name, the hardware takes the name of the config
          // that holds its first plink's name.
          if (hw.Plink.Count() >= 1)
          {
            if (hw.Plink.Where(r => string.IsNullOrWhiteSpace(r.Name)).Count() <= 0)
            {
              var plName = hw.Plink.FirstOrDefault().Name;
              var config = MarryConfig.Where(r => r.Plink.Where(p => p.Name == plName).Count() > 0).FirstOrDefault();
              if (config != null)
              {
                hw.DeviceName = config.DeviceName;
              }
            }
          }
        }

        foreach (var conf in MarryConfig)
        {
          foreach (var confPL in conf.Plink)
          {
            // Config plinks are offered the serials of the paired hardware's plinks, with the same
            // USBC allowance in the other direction; a single choice is selected automatically.
            var hardware = MarryHardware.Where(r => r.SerialNumber == conf.SerialNumber).FirstOrDefault();
            if (hardware != null)
            {
              confPL.DropDownChoices = new ObservableCollection<string>(hardware.Plink.Where(r => r.DeviceTypeName == confPL.DeviceTypeName || (r.DeviceTypeName == "DIALOG 20 USBC" && confPL.DeviceTypeName == "DIALOG 20"))  //if we are an USBC device we still have "DIALOG 20" as the connected device from older fw
                                                                                       .Select(r => r.HardwareSerialNumber));
              if (confPL.DropDownChoices.Count() == 1)
              {
                confPL.ConfigSerialNumber = confPL.DropDownChoices.FirstOrDefault();
              }
            }
          }
        }
      }
      SetConfigStatus(null);
    }

    private Model.Kernel ReadConfigFile(string fileName)
    {
      WriteLog(LogLevel.Verbose);
      UIServices.SetBusyState();
      // Reads the kernel and its stored version. The converter is then called with 10 as its
      // target argument; when it reports that a fix was applied, the file is rewritten with the
      // same version numbers.
      var kernel = SDFFileType.GetKernelFromFile(fileName, out int majorVersion, out int minorVersion);

      FileConverter converter = new FileConverter();

      if (converter.ConvertFile(kernel, out object updatedListDataTypes, 10, out _))
      {
        // If the converted object is not a CKernel, this becomes null and the code falls through
        // to the byte-level read below.
        kernel = updatedListDataTypes as CKernel;
        if (converter.FixApplied)
        {
          Serializer.GenerateSDFForFileSerializationII(kernel, EUtahConsoleApp.TelvevanNR, majorVersion, minorVersion, fileName, out _);
        }
      }

      if (kernel != null)
      {
        Model.Kernel newKernel = new Model.Kernel(true);
        // A failed population shows an error and returns null, which LoadConfig turns into an
        // empty config list.
        if (!newKernel.PopulateKernelFromRmrObject(kernel, _commMgr))
        {
          WriteLog(LogLevel.Error, "Error Reading File " + fileName);
          C1MessageBox.Show(Properties.Resources.MarriageFileReadError, Common.Properties.Resources.TitleBar_Error, MessageBoxButton.OK, MessageBoxImage.Error);
          newKernel = null;
        }

        return newKernel;
      }

      // Used only when no kernel was obtained. The bytes that File.ReadAllBytes returns are the
      // ones deserialized; a read failure shows an error and returns null.
      byte[] data = null;
      FileHandler handler = new FileHandler();
      handler.ReadSDF(fileName, ref data);
      try
      {
        data = File.ReadAllBytes(fileName);
      }
      catch (Exception e)
      {
        WriteLog(LogLevel.Error, $"Error Reading File: {e}");
        C1MessageBox.Show(Properties.Resources.MarriageFileReadError, Common.Properties.Resources.TitleBar_Error, MessageBoxButton.OK, MessageBoxImage.Error);
        return null;
      }

      return new Serializer().DeserializeDSSDF(data, null);
    }

    /// <summary>
    /// Removing before adding leaves exactly one subscription of each handler, however often the
    /// view is entered.
    /// </summary>
    public void EnterView()
    {
      _commMgr.StackChangedEvent -= CommMgr_StackChangedEvent;
      _commMgr.LocateEvent -= CommMgr_LocateEvent;
      _commMgr.StackChangedEvent += CommMgr_StackChangedEvent;
      _commMgr.LocateEvent += CommMgr_LocateEvent;
    }

    /// <summary>
    /// While the view is exited, stack and locate changes no longer reload either list.
    /// </summary>
    public void ExitView()
    {
      _commMgr.StackChangedEvent -= CommMgr_StackChangedEvent;
      _commMgr.LocateEvent -= CommMgr_LocateEvent;
    }

    #endregion Private Functions

    #region Logging
    private void WriteLog(LogLevel level, string message = "", [CallerFilePath] string callingType = "",
      [CallerMemberName] string callingMethod = "")
    {
      // The caller-info attributes supply the file path and member name, and the path is cut after
      // its last backslash. For example, path "D:\x\MarriageVM.cs", member "LoadHardware" and
      // message "No VTable!" give "[MarriageVM.cs][LoadHardware]: No VTable!".
      var msg = "[" + callingType.Substring(callingType.LastIndexOf('\\') + 1) + "][" + callingMethod + "]: " + message;
      _Logger.Log(new LogItem { LogLevel = level, Message = msg });
    }

    #endregion Logging

  }
}
