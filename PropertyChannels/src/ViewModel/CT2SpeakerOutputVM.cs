/*
 * Connects a speaker output view to one or more speaker output channel objects. Edits from the
 * view become writes on those objects, and change notices from those objects become property
 * notices for the view. Each constructor sets the layout context, listens to the property base,
 * then builds the view and hooks the channels and filters so that remote changes refresh bound
 * values. Getters read the reference channel. Setters write to the reference alone, to every
 * channel under auto-apply, or to the reference tagged with a group ID and name in a group edit
 * mode. Indeterminate flags compare the channels, commands copy reference settings to the others,
 * and meters follow the reference's lifetime.
 */
using C1_WPFControlsLibrary.ControlsCommon;
using Common;
using Model;
using Model.Interfaces;
using ModelDialogs.View;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.View;
using RmrProtocol_V10;
using System;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace PropertyChannels.ViewModel
{
  /// <summary>
  /// Provides the ViewModel between an CT2SpeakerOutput and the associated View representing it.
  /// </summary>
  public class CT2SpeakerOutputVM : PropertyBaseVM
  {
    #region Private Members
    
    /// <summary>
    /// When <c>true</c> the bound <see cref="CT2SpeakerOutput"/> object has been changed from an outside source.
    /// </summary>
    private bool _remoteChange = false;

    /// <summary>
    /// These command fields start null and are filled on first read by their property getters, so
    /// each getter returns the same command instance every time the view asks for it.
    /// </summary>
    private RelayCommand _AudioFilterCommand = null;
    private ICommand _applyRefFilterCommand = null;
    private ICommand _applyRefGainCommand = null;
    private ICommand _applyRefMuteCommand = null;
    private ICommand _applyRefPolarityCommand = null;
    private RelayCommand _outputRefsCommand = null;

    #endregion

    #region Public Methods

    /// <summary>
    /// Initializes a new instance of the <see cref="CT2SpeakerOutputVM"/> class.
    /// </summary>
    /// <param name="propertyBase">The property base.</param>
    /// <param name="reference">The reference.</param>
    public CT2SpeakerOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference)
      : base(propertyBase, reference)
    {
      // Context has to be set before InitializeContructor runs, because that method reads it to
      // decide whether to apply the dialog margin and alignment.
      Context = EExtendedPropertiesLayoutType.Dialog;
      // Forwards Name and LiveStatus notices from the property base to the view; Dispose removes
      // this same handler again.
      _propertyBase.PropertyChanged += new PropertyChangedEventHandler(Property_PropertyChanged);
      InitializeContructor();
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="CT2SpeakerOutputVM"/> class.
    /// </summary>
    /// <param name="propertyBase">The <see cref="IPropertyBase"/> object that creates the Property Dialog or Adorners.</param>
    /// <param name="reference">The bound <see cref="IWPropertyChannel"/> object.</param>
    public CT2SpeakerOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
      : base(propertyBase, reference)
    {
      // Same sequence as the other constructors, but the caller picks the layout context, which
      // defaults to Adorner.
      Context = context;
      _propertyBase.PropertyChanged += new PropertyChangedEventHandler(Property_PropertyChanged);
      InitializeContructor();
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="CT2SpeakerOutputVM"/> class.
    /// </summary>
    /// <param name="propertyBase">The <see cref="IPropertyBase"/> object that creates the Property Dialog or Adorners.</param>
    /// <param name="reference">The bound <see cref="IWPropertyChannel"/> object.</param>
    /// <param name="context">Set to <see cref="EExtendedPropertiesLayoutType.Dialog"/> if displaying Properties 
    /// within a Dialog or set to <see cref="EExtendedPropertiesLayoutType.Adorner"/> if displaying Properties 
    /// within the Workspace as Adorners.</param>
    /// <param name="editMode">Identifies the Edit Mode ID in use, or <see cref="EEditMode.Normal"/> if not in an Edit Mode.</param>
    /// <param name="canEditRuntime">Identifies if the Property can be edited during Run Time (non-Edit Mode).</param>
    public CT2SpeakerOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, 
      EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
      : base(propertyBase, reference, editMode, canEditRuntime)
    {
      // Edit mode and the runtime-edit flag go to the base class; the setters and commands below
      // read EditMode to choose the group write path.
      Context = context;
      _propertyBase.PropertyChanged += new PropertyChangedEventHandler(Property_PropertyChanged);
      InitializeContructor();
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="CT2SpeakerOutputVM"/> class.
    /// </summary>
    /// <param name="commMgr">The communications manager.</param>
    /// <param name="kernelMgr">The kernel manager.</param>
    /// <param name="kernel">The kernel.</param>
    /// <param name="physRoom">The physical room.</param>
    /// <param name="subroom">The subroom.</param>
    /// <param name="config">The config.</param>
    /// <param name="propertyBase">The <see cref="IPropertyBase"/> object that creates the Property Dialog or Adorners.</param>
    /// <param name="reference">The bound <see cref="IWPropertyChannel"/> object.</param>
    /// <param name="context">Set to <see cref="EExtendedPropertiesLayoutType.Dialog"/> if displaying Properties 
    /// within a Dialog or set to <see cref="EExtendedPropertiesLayoutType.Adorner"/> if displaying Properties 
    /// within the Workspace as Adorners.</param>
    /// <param name="editMode">Identifies the Edit Mode ID in use, or <see cref="EEditMode.Normal"/> if not in an Edit Mode.</param>
    /// <param name="canEditRuntime">Identifies if the Property can be edited during Run Time (non-Edit Mode).</param>
    /// <param name="allowExpandingGroups">When <c>true</c> the user is able to expand Group Properties; otherwise the user is not 
    /// allowed to expand Group Properties.</param>
    public CT2SpeakerOutputVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom,
      Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference,
      EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
      : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference,
      editMode, canEditRuntime, allowExpandingGroups)
    {
      // This overload also passes the managers, kernel, room and config to the base class, and
      // ShowOutputRefs later reads them back through KernelMgr, Kernel and PhysicalRoom.
      Context = context;
      _propertyBase.PropertyChanged += new PropertyChangedEventHandler(Property_PropertyChanged);
      InitializeContructor();
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Handles changes raised by the property base rather than by the channels, and re-raises only
    /// Name and LiveStatus under the same names; every other property name is ignored.
    /// </summary>
    void Property_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      switch (e.PropertyName)
      {
        case "Name":
          RaisePropertyChanged("Name");
          break;
        case "LiveStatus":
          RaisePropertyChanged("LiveStatus");
          break;
      }
    }
    /// <summary>
    /// Creates the view and makes this object its DataContext so its bindings resolve against the
    /// properties below. It then subscribes to the channels and their filters, applies dialog
    /// layout, and switches meters on.
    /// </summary>
    private void InitializeContructor()
    {
      _vChannel = new View.CT2SpeakerOutput();
      _vChannel.DataContext = this;

      // Listening to the collection keeps channel handlers in step when channels are added to or
      // removed from the selection after construction.
      _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
      // Hooks every channel present now and each of its filters, so changes made elsewhere reach
      // Channel_PropertyChanged and Filter_PropertyChanged.
      foreach(CCT2SpeakerOutput CT2SpeakerOutput in _channels)
      {
        CT2SpeakerOutput.PropertyChanged += new PropertyChangedEventHandler(Channel_PropertyChanged);
        foreach (CFilter fltr in CT2SpeakerOutput.Filters)
        {
          fltr.PropertyChanged += new PropertyChangedEventHandler(Filter_PropertyChanged);
        }
     }
      // In a dialog the view gets a 10-unit bottom margin and left alignment; in the adorner
      // layout it keeps the view's own layout.
      if (Context == EExtendedPropertiesLayoutType.Dialog)
      {
        ViewChannel.Margin = new Thickness(0,0,0,10);
        ViewChannel.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
      }
      // The view's viewBox becomes the anchor element; ShowAudioFilterProperties passes it on to
      // AudioFilterVM.
      AdornedLocationElement = (_vChannel as PropertyChannels.View.CT2SpeakerOutput).viewBox;

      // Meters and audio presence are enabled on the reference channel only, and ReferenceChanging
      // and Dispose turn them off again.
      if (this.AreMetersAvailable == true)
      {
        (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).MetersEnable = true;
        (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).AudioPresence.Enable = true;
      }
    }
    /// <summary>
    /// Maps each added or removed IWPropertyChannel to its room object, then attaches or detaches
    /// the channel handler on that object.
    /// </summary>
    private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (e.NewItems != null)
      {
        foreach (CCT2SpeakerOutput item in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
        {
          item.PropertyChanged += new PropertyChangedEventHandler(Channel_PropertyChanged);
        }
      }
      if (e.OldItems != null)
      {
        foreach (CCT2SpeakerOutput item in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
        {
          item.PropertyChanged -= new PropertyChangedEventHandler(Channel_PropertyChanged);
        }
      }
    }
    /// <summary>
    /// The flag is true while notices are raised, so a setter reached while the view refreshes
    /// ignores the value instead of writing it back to the channels; it is cleared once the notices
    /// are done.
    /// </summary>
    private void Channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      _remoteChange = true;
      switch (e.PropertyName)
      {
        case "ChannelName":
          RaisePropertyChanged("ChannelName");
          break;
        case "Mute":
          RaisePropertyChanged("Mute");
          RaisePropertyChanged("MuteIndeterminate");
          break;
        // Any one of the three gain fields raises all five names, because GainIndeterminate
        // compares gain, min and max together and RangeIndeterminate compares min and max.
        case "Gain":
        case "GainMax":
        case "GainMin":
          RaisePropertyChanged("Gain");
          RaisePropertyChanged("GainMax");
          RaisePropertyChanged("GainMin");
          RaisePropertyChanged("GainIndeterminate");
          RaisePropertyChanged("RangeIndeterminate");
          break;
        case "Polarity":
          RaisePropertyChanged("Polarity");
          RaisePropertyChanged("PolarityIndeterminate");
          break;
        // Meter and presence names match the view model's property names, so the incoming name is
        // raised unchanged.
        case "PostProcessMeterLevel":
        case "PreGainMeterLevel":
        case "AudioPresenceValue":
          RaisePropertyChanged(e.PropertyName);
          break;
        // An empty property name tells WPF bindings that every property may have changed, so the
        // whole view re-reads its values.
        case "CT2SpeakerOutput":
          RaisePropertyChanged(string.Empty);
          break;
      }
      _remoteChange = false;
    }
    /// <summary>
    /// Any listed filter field, or a whole-filter change, can alter both the reference's filter
    /// status and whether the channels' filters still match, so both names are raised.
    /// </summary>
    private void Filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      _remoteChange = true;
      switch(e.PropertyName)
      {
        case "FilterType":
        case "FilterGain":
        case "Frequency":
        case "Bandwidth":
        case "FilterSlope":
        case "FilterSubType":
        case "Enable":
        case "Filter": // Full Filter changed
          RaisePropertyChanged("FilterStatus");
          RaisePropertyChanged("FiltersIndeterminate");
          break;
      }
      _remoteChange = false;
    }

    /// <summary>
    /// Turns off the meters first, while the reference still resolves. Then it detaches every
    /// handler added by the constructor and InitializeContructor before the base class disposes.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (AreMetersAvailable == true)
      {
        (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).MetersEnable = false;
        (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).AudioPresence.Enable = false;
      }
      _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
      _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(Property_PropertyChanged);
      // Removing a new delegate instance works because delegate removal matches by target and
      // method, not by instance.
      foreach (CCT2SpeakerOutput CT2SpeakerOutput in _channels.Select(p => p.GetRoomRObject()))
      {
        CT2SpeakerOutput.PropertyChanged -= new PropertyChangedEventHandler(Channel_PropertyChanged);
        foreach (CFilter fltr in CT2SpeakerOutput.Filters)
        {
          fltr.PropertyChanged -= new PropertyChangedEventHandler(Filter_PropertyChanged);
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Pairs with ReferenceChanged so that only the current reference channel has meters and audio
    /// presence switched on.
    /// </summary>
    protected override void ReferenceChanging()
    {
      if (AreMetersAvailable == true)
      {
        (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).MetersEnable = false;
        (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).AudioPresence.Enable = false;
      }
    }
    /// <summary>
    /// Switches meters back on, this time for the reference that is now current.
    /// </summary>
    protected override void ReferenceChanged()
    {
      if (AreMetersAvailable == true)
      {
        (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).MetersEnable = true;
        (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).AudioPresence.Enable = true;
      }
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// The getter reads the reference channel's mute byte as an EActiveState. The setter does
    /// nothing while a remote change is being relayed.
    /// </summary>
    public EActiveState Mute
    {
      get { return this.ReferenceMute(); }
      set
      {
        if (_remoteChange == false)
        {
          // Routing rule shared by every setter here: a group in an edit mode writes a
          // group-tagged value, auto-apply writes every channel, and otherwise only the reference
          // changes.
          if (_propertyType == EPropertyType.Group &&
              EditMode != EEditMode.Normal)
          {
            SetGroupMute(value);
          }
          else if (IsAutoApply)
          {
            SetCommonMute(value);
          }
          else
          {
            SetReferenceMute(value);
          }
        }
      }
    }
    /// <summary>
    /// The first channel's mute is the baseline, and the getter returns true at the first channel
    /// that differs. For mutes 0, 0, 1 it returns true on the third channel; with zero or one
    /// channel it returns false.
    /// </summary>
    public bool MuteIndeterminate
    {
      get
      {
        bool first = true;
        byte common = 0;
        foreach (CCT2SpeakerOutput ch in _channels.Select(p => p.GetRoomRObject()))
        {
          if (first)
          {
            common = ch.Mute;
            first = false;
          }
          else if (ch.Mute != common)
          {
            return true;
          }
        }
        return false;
      }
    }
    /// <summary>
    /// Converts the reference's stored mute byte through ByteToIsCheckedState for the
    /// checkbox-style view.
    /// </summary>
    private EActiveState ReferenceMute()
    {
      return (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Mute.ByteToIsCheckedState();
    }
    /// <summary>
    /// Converts the value to a byte once, then writes that same byte to every selected channel.
    /// </summary>
    private void SetCommonMute(EActiveState value)
    {
      byte mute = value.ActiveStateToByte();
      foreach (IWPropertyChannel ch in _channels)
      {
        (ch.GetRoomRObject() as CCT2SpeakerOutput).Mute = mute;
      }
    }
    private void SetReferenceMute(EActiveState value)
    {
      (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Mute = value.ActiveStateToByte();
    }
    /// <summary>
    /// The reference carries the group's name and ID only for the duration of the write, then is
    /// reset to an empty name and ID 0 so later writes are not tagged.
    /// </summary>
    private void SetGroupMute(EActiveState value)
    {
      Reference.GroupName = ChannelName;
      Reference.GroupID = GroupID;
      (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Mute = value.ActiveStateToByte();
      Reference.GroupName = string.Empty;
      Reference.GroupID = 0;
    }

    /// <summary>
    /// Gain follows the same three-way routing as Mute. Because a remote change raises Gain,
    /// GainMin and GainMax together, edits made here refresh all three.
    /// </summary>
    public decimal Gain
    {
      get { return this.ReferenceGain(); }
      set
      {
        if (_remoteChange == false)
        {
          if (_propertyType == EPropertyType.Group &&
              EditMode != EEditMode.Normal)
          {
            SetGroupGain(value);
          }
          else if (IsAutoApply)
          {
            SetCommonGain(value);
          }
          else
          {
            SetReferenceGain(value);
          }
        }
      }
    }
    /// <summary>
    /// Reads the gain straight from the reference channel's room object, with no conversion.
    /// </summary>
    private decimal ReferenceGain()
    {
      return (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Gain;
    }
    private void SetCommonGain(decimal value)
    {
      foreach (IWPropertyChannel ch in _channels)
      {
        (ch.GetRoomRObject() as CCT2SpeakerOutput).Gain = value;
      }
    }
    private void SetReferenceGain(decimal value)
    {
      (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Gain = value;
    }
    /// <summary>
    /// Same tag-write-clear order as SetGroupMute, though the ID is set before the name here.
    /// </summary>
    private void SetGroupGain(decimal value)
    {
      Reference.GroupID = GroupID;
      Reference.GroupName = ChannelName;
      (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Gain = value;
      Reference.GroupName = string.Empty;
      Reference.GroupID = 0;
    }
    /// <summary>
    /// Fixed slider limits, unlike the per-channel GainMin and GainMax: from -65 to 20 in steps of
    /// 0.5 gives (20 + 65) / 0.5 = 170 steps, which is 171 positions.
    /// </summary>
    public decimal Gain_Min
    {
      get { return -65.000M; }
    }
    public decimal Gain_Max
    {
      get { return 20.000M; }
    }
    public decimal Gain_Increment
    {
      get { return 0.500M; }
    }
    public bool GainIndeterminate
    {
      get { return this.GetGainIndeterminate(); }
    }
    /// <summary>
    /// Compares gain, min and max against the first channel. For example, gains of 0 and 0 with
    /// mins of -65 and -40 return true on the second channel; an empty selection returns false.
    /// </summary>
    private bool GetGainIndeterminate()
    {
      bool first = true;
      decimal commonGain = 0;
      decimal commonMin = 0;
      decimal commonMax = 0;
      foreach (CCT2SpeakerOutput ch in _channels.Select(p => p.GetRoomRObject()))
      {
        if(first)
        {
          commonGain = ch.Gain;
          commonMin = ch.GainMin;
          commonMax = ch.GainMax;
          first = false;
        }
        else if(ch.Gain != commonGain ||
          ch.GainMin != commonMin ||
          ch.GainMax != commonMax)
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// GainMin is the per-channel lower limit. Writes use the same routing as Gain, and the setter
    /// does nothing during a remote change.
    /// </summary>
    public decimal GainMin
    {
      get { return this.ReferenceGainMin(); }
      set
      {
        if (_remoteChange == false)
        {
          if (_propertyType == EPropertyType.Group &&
              EditMode != EEditMode.Normal)
          {
            SetGroupGainMin(value);
          }
          else if (IsAutoApply)
          {
            SetCommonGainMin(value);
          }
          else
          {
            SetReferenceGainMin(value);
          }
        }
      }
    }
    private decimal ReferenceGainMin()
    {
      return (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).GainMin;
    }
    private void SetCommonGainMin(decimal value)
    {
      foreach (IWPropertyChannel ch in _channels)
      {
        (ch.GetRoomRObject() as CCT2SpeakerOutput).GainMin = value;
      }
    }
    private void SetReferenceGainMin(decimal value)
    {
      (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).GainMin = value;
    }
    private void SetGroupGainMin(decimal value)
    {
      Reference.GroupID = GroupID;
      Reference.GroupName = ChannelName;
      (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).GainMin = value;
      Reference.GroupName = string.Empty;
      Reference.GroupID = 0;
    }

    /// <summary>
    /// GainMax mirrors GainMin for the upper limit.
    /// </summary>
    public decimal GainMax
    {
      get { return this.ReferenceGainMax(); }
      set
      {
        if (_remoteChange == false)
        {
          if (_propertyType == EPropertyType.Group &&
              EditMode != EEditMode.Normal)
          {
            SetGroupGainMax(value);
          }
          else if (IsAutoApply)
          {
            SetCommonGainMax(value);
          }
          else
          {
            SetReferenceGainMax(value);
          }
        }
      }
    }
    private decimal ReferenceGainMax()
    {
      return (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).GainMax;
    }
    private void SetCommonGainMax(decimal value)
    {
      foreach (IWPropertyChannel ch in _channels)
      {
        (ch.GetRoomRObject() as CCT2SpeakerOutput).GainMax = value;
      }
    }
    private void SetReferenceGainMax(decimal value)
    {
      (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).GainMax = value;
    }
    private void SetGroupGainMax(decimal value)
    {
      Reference.GroupID = GroupID;
      Reference.GroupName = ChannelName;
      (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).GainMax = value;
      Reference.GroupName = string.Empty;
      Reference.GroupID = 0;
    }
    public bool RangeIndeterminate
    {
      get { return this.GetRangeIndeterminate(); }
    }
    /// <summary>
    /// Like GetGainIndeterminate but ignores the gain value itself. With min and max of (-65, 20)
    /// and (-65, 20) it returns false even if the gains differ.
    /// </summary>
    private bool GetRangeIndeterminate()
    {
      bool first = true;
      decimal commonMin = 0;
      decimal commonMax = 0;
      foreach (CCT2SpeakerOutput ch in _channels.Select(p => p.GetRoomRObject()))
      {
        if (first)
        {
          commonMin = ch.GainMin;
          commonMax = ch.GainMax;
          first = false;
        }
        else if (ch.GainMin != commonMin ||
          ch.GainMax != commonMax)
        {
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Looks up one of two application-resource brushes, so group channels are drawn in a different
    /// colour from single ones.
    /// </summary>
    public Brush ChannelColor
    {
      get
      {
        if (_propertyType == EPropertyType.Group)
        {
          return (Brush)Application.Current.Resources["SpeakerOutputGroupColorBrush"];
        }
        else
        {
          return (Brush)Application.Current.Resources["SpeakerOutputColorBrush"];
        }
      }
    }

    /// <summary>
    /// Polarity uses the same byte-to-EActiveState conversion and the same three-way routing as
    /// Mute.
    /// </summary>
    public EActiveState Polarity
    {
      get { return this.ReferencePolarity(); }
      set
      {
        if (_remoteChange == false)
        {
          if (_propertyType == EPropertyType.Group &&
              EditMode != EEditMode.Normal)
          {
            SetGroupPolarity(value);
          }
          else if (IsAutoApply)
          {
            SetCommonPolarity(value);
          }
          else
          {
            SetReferencePolarity(value);
          }
        }
      }
    }
    /// <summary>
    /// Same first-channel baseline as MuteIndeterminate. Polarity bytes of 1, 1 return false, and
    /// 1, 0 return true.
    /// </summary>
    public bool PolarityIndeterminate
    {
      get
      {
        bool first = true;
        byte common = 0;
        foreach (CCT2SpeakerOutput ch in _channels.Select(p => p.GetRoomRObject()))
        {
          if (first)
          {
            common = ch.Polarity;
            first = false;
          }
          else if (ch.Polarity != common)
          {
            return true;
          }
        }
        return false;
      }
    }
    private EActiveState ReferencePolarity()
    {
      return (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Polarity.ByteToIsCheckedState();
    }
    /// <summary>
    /// Converts the value once and writes the same polarity byte to every selected channel.
    /// </summary>
    private void SetCommonPolarity(EActiveState value)
    {
      byte polarity = value.ActiveStateToByte();
      foreach (IWPropertyChannel ch in _channels)
      {
        (ch.GetRoomRObject() as CCT2SpeakerOutput).Polarity = polarity;
      }
    }
    private void SetReferencePolarity(EActiveState value)
    {
      (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Polarity = value.ActiveStateToByte();
    }
    /// <summary>
    /// Tags the reference with the group ID and name, writes the polarity, then clears the tag.
    /// </summary>
    private void SetGroupPolarity(EActiveState value)
    {
      Reference.GroupID = GroupID;
      Reference.GroupName = ChannelName;
      (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Polarity = value.ActiveStateToByte();
      Reference.GroupName = string.Empty;
      Reference.GroupID = 0;
    }

    /// <summary>
    /// Looks only at the reference channel and reports On as soon as one filter has a nonzero type
    /// and Enable equal to 1. For filters (type 0, enabled), (type 2, disabled), (type 3, enabled),
    /// it returns On at the third.
    /// </summary>
    public EActiveState FilterStatus
    {
      get
      {
        foreach (CFilter fltr in (this.Reference?.GetRoomRObject() as IHaveRFilters).Filters)
        {
          if (fltr.FilterType != 0 &&
              fltr.Enable == 1)
          {
            return EActiveState.On;
          }
        }
        return EActiveState.Off;
      }
    }
    /// <summary>
    /// For each filter index of the reference, compares channels 1 to n-1 with channel 0 using
    /// Equals. With one channel the inner loop never runs, so the result is false.
    /// </summary>
    public bool FiltersIndeterminate
    {
      get
      {
        for(int i = 0; i < (this.Reference?.GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
        {
          for(int j = 1; j < _channels.Count; j++)
          {
            if ((_channels[j].GetRoomRObject() as IHaveRFilters).Filters[i].Equals((_channels[0].GetRoomRObject() as IHaveRFilters).Filters[i]) == false)
            {
              return true;
            }
          }
        }
        return false;
      }
    }

    /// <summary>
    /// Meter getters read only the reference channel; Channel_PropertyChanged raises these names
    /// when the channel reports new levels.
    /// </summary>
    public decimal PostProcessMeterLevel
    {
      get { return (Reference?.GetRoomRObject() as CCT2SpeakerOutput).PostProcessMeter.Level; }
    }
    public decimal PreGainMeterLevel
    {
      get { return (Reference?.GetRoomRObject() as CCT2SpeakerOutput).PreGainMeter.Level; }
    }
    /// <summary>
    /// Casts the presence value stored on the reference channel to EAudioPresenceValue for the
    /// view.
    /// </summary>
    public EAudioPresenceValue AudioPresenceValue
    {
      get { return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CCT2SpeakerOutput).AudioPresence.PresenceValue; }
    }

    /// <summary>
    /// The references button is shown only for single channels, which matches ShowOutputRefs acting
    /// only on EPropertyType.Single.
    /// </summary>
    public bool IsRefsVisible
    {
      get { return _propertyType == EPropertyType.Single; }
    }

    /// <summary>
    /// This command can always execute; the command parameter is the control that
    /// ShowAudioFilterProperties uses as the anchor for the filter properties.
    /// </summary>
    public ICommand AudioFilterProperties
    {
      get
      {
        if (_AudioFilterCommand == null)
        {
          _AudioFilterCommand = new RelayCommand(param => this.ShowAudioFilterProperties(param),
                                                 param => true);
        }
        return _AudioFilterCommand;
      }
    }

    public ICommand ApplyRefFilterCommand
    {
      get
      {
        if(_applyRefFilterCommand == null)
        {
          _applyRefFilterCommand = new RelayCommand(param => this.ExecuteApplyRefFilterCommand(param),
                                                    param => this.CanApplyRefFilterCommand(param));
        }
        return _applyRefFilterCommand;
      }
    }
    /// <summary>
    /// Puts the UI into its busy state first, since the work can touch every filter of every
    /// channel.
    /// </summary>
    private void ExecuteApplyRefFilterCommand(object e)
    {
      Common.Helpers.UIServices.SetBusyState();
      if (_propertyType == EPropertyType.Group &&
          EditMode != EEditMode.Normal)
      {
        // In a group edit mode, each reference filter's own payload is resubmitted through
        // SetPayloadData while the reference and that filter carry the group's ID and name. The
        // tags are then cleared in reverse order.
        if (_channels.Count > 0)
        {
          Reference.GroupID = GroupID;
          Reference.GroupName = ChannelName;
          for(int i = 0; i < (_channels[0].GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
          {
            (this.Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupID = GroupID;
            (this.Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupName = ChannelName;
            (this.Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].SetPayloadData((this.Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
            (this.Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupName = string.Empty;
            (this.Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupID = 0;
          }
          Reference.GroupName = string.Empty;
          Reference.GroupID = 0;
        }
      }
      else
      {
        // Otherwise the reference's filter payloads are copied index by index into every selected
        // channel, the reference included.
        foreach (IWPropertyChannel CT2SpeakerOutput in _channels)
        {
          IHaveRFilters ihrf = CT2SpeakerOutput.GetRoomRObject() as IHaveRFilters;
          for (int i = 0; i < ihrf.Filters.Count; i++)
          {
            ihrf.Filters[i].SetPayloadData((this.Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
          }
        }
      }
      // Raised by hand because the flag must be recomputed after all the copies.
      RaisePropertyChanged("FiltersIndeterminate");
    }
    /// <summary>
    /// Applying the reference needs at least two channels, since one channel has nothing to copy
    /// to; the other apply commands use the same rule.
    /// </summary>
    public bool CanApplyRefFilterCommand(object e)
    {
      return _channels.Count > 1;
    }

    public ICommand ApplyRefGainCommand
    {
      get
      {
        if (_applyRefGainCommand == null)
        {
          _applyRefGainCommand = new RelayCommand(param => this.ExecuteApplyRefGainCommand(param),
                                                  param => this.CanApplyRefGainCommand(param));
        }
        return _applyRefGainCommand;
      }
    }
    /// <summary>
    /// Copies gain, then max, then min from the reference. In a group edit mode, the reference's
    /// own values are written back to it while it carries the group tag.
    /// </summary>
    private void ExecuteApplyRefGainCommand(object e)
    {
      Common.Helpers.UIServices.SetBusyState();
      if (_propertyType == EPropertyType.Group &&
          EditMode != EEditMode.Normal)
      {
        if (_channels.Count > 0)
        {
          Reference.GroupID = GroupID;
          Reference.GroupName = ChannelName;
          (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Gain = (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Gain;
          (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).GainMax = (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).GainMax;
          (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).GainMin = (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).GainMin;
          Reference.GroupName = string.Empty;
          Reference.GroupID = 0;
        }
      }
      else
      {
        foreach (CCT2SpeakerOutput CT2SpeakerOutput in _channels.Select(p => p.GetRoomRObject()))
        {
          CT2SpeakerOutput.Gain = (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Gain;
          CT2SpeakerOutput.GainMax = (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).GainMax;
          CT2SpeakerOutput.GainMin = (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).GainMin;
        }
      }
      // Only GainIndeterminate is raised here; RangeIndeterminate is refreshed through the channel
      // notices for GainMin and GainMax.
      RaisePropertyChanged("GainIndeterminate");
    }
    public bool CanApplyRefGainCommand(object e)
    {
      return _channels.Count > 1;
    }

    public ICommand ApplyRefMuteCommand
    {
      get
      {
        if (_applyRefMuteCommand == null)
        {
          _applyRefMuteCommand = new RelayCommand(param => this.ExecuteApplyRefMuteCommand(param),
                                                  param => this.CanApplyRefMuteCommand(param));
        }
        return _applyRefMuteCommand;
      }
    }
    /// <summary>
    /// Same structure as the gain command, for the mute byte alone; it ends by refreshing
    /// MuteIndeterminate.
    /// </summary>
    private void ExecuteApplyRefMuteCommand(object e)
    {
      Common.Helpers.UIServices.SetBusyState();
      if (_propertyType == EPropertyType.Group &&
          EditMode != EEditMode.Normal)
      {
        if (_channels.Count > 0)
        {
          Reference.GroupID = GroupID;
          Reference.GroupName = ChannelName;
          (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Mute = (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Mute;
          Reference.GroupName = string.Empty;
          Reference.GroupID = 0;
        }
      }
      else
      {
        foreach (CCT2SpeakerOutput CT2SpeakerOutput in _channels.Select(p => p.GetRoomRObject()))
        {
          CT2SpeakerOutput.Mute = (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Mute;
        }
      }
      RaisePropertyChanged("MuteIndeterminate");
    }
    public bool CanApplyRefMuteCommand(object e)
    {
      return _channels.Count > 1;
    }

    public ICommand ApplyRefPolarityCommand
    {
      get
      {
        if (_applyRefPolarityCommand == null)
        {
          _applyRefPolarityCommand = new RelayCommand(param => this.ExecuteApplyRefPolarityCommand(param),
                                                      param => this.CanApplyRefPolarityCommand(param));
        }
        return _applyRefPolarityCommand;
      }
    }
    /// <summary>
    /// Same structure as the mute command, copying the reference's polarity byte to every channel
    /// or rewriting it under the group tag.
    /// </summary>
    private void ExecuteApplyRefPolarityCommand(object e)
    {
      Common.Helpers.UIServices.SetBusyState();
      if (_propertyType == EPropertyType.Group &&
          EditMode != EEditMode.Normal)
      {
        if (_channels.Count > 0)
        {
          Reference.GroupID = GroupID;
          Reference.GroupName = ChannelName;
          (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Polarity = (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Polarity;
          Reference.GroupName = string.Empty;
          Reference.GroupID = 0;
        }
      }
      else
      {
        foreach (CCT2SpeakerOutput CT2SpeakerOutput in _channels.Select(p => p.GetRoomRObject()))
        {
          CT2SpeakerOutput.Polarity = (this.Reference?.GetRoomRObject() as CCT2SpeakerOutput).Polarity;
        }
      }
      RaisePropertyChanged("PolarityIndeterminate");
    }
    public bool CanApplyRefPolarityCommand(object e)
    {
      return _channels.Count > 1;
    }

    /// <summary>
    /// The command is enabled only outside edit modes; ShowOutputRefs does nothing unless the
    /// property is a single channel.
    /// </summary>
    public ICommand OutputRefsCommand
    {
      get
      {
        if (_outputRefsCommand == null)
        {
          _outputRefsCommand = new RelayCommand(param => this.ShowOutputRefs(param),
            param => this.EditMode == EEditMode.Normal);
        }
        return _outputRefsCommand;
      }
    }
    /// <summary>
    /// A null parameter does nothing. Otherwise the parameter, cast to Control, is passed to
    /// AudioFilterVM together with the anchor element, reference, auto-apply flag, edit mode and
    /// context, and that view model is disposed as soon as its constructor returns.
    /// </summary>
    private void ShowAudioFilterProperties(object e)
    {
      if (e != null)
      {
        Control ctrl = e as Control;

        AudioFilterVM vm = new AudioFilterVM(_propertyBase, AdornedLocationElement, ctrl, Reference, this.IsAutoApply, this.EditMode, this.Context);
        if (vm != null)
        {
          vm.Dispose();
        }
      }
    }
    /// <summary>
    /// Looks up the logical component by the reference channel's name in the physical room and
    /// shows OutputReferencesDlg modally for it.
    /// </summary>
    private void ShowOutputRefs(object e)
    {
      if (this._propertyType == EPropertyType.Single)
      {
        ModelDialogs.View.OutputReferencesDlg dlg = new OutputReferencesDlg(KernelMgr, Kernel, PhysicalRoom, PhysicalRoom.GetLogicalComponent(((IRChannel)Reference.GetRoomRObject()).ChannelName));
        dlg.ShowDialog();
      }
    }

    #endregion
  }
}
