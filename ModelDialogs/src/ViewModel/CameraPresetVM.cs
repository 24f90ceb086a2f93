using System;
using System.Collections.Generic;
using Common.Interfaces;
using Model;
using ModelDialogs.Interfaces;
using RmrProtocol_V10;
using ViewModelSupport;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace ModelDialogs.ViewModel
{
    /// <summary>
    /// One preset of a camera, a column of the truth matrix.
    /// </summary>
    public class CameraPresetVM : ViewModelBase, IHeader
    {
        #region Variables

        private bool isExpanded;
        private bool isLastItem;

        #endregion

        public CameraPresetVM(Config config, CameraPreset cameraPreset, Kernel kernel, uint cameraModelID, EEditMode editMode, ICommandConsumer commandConsumer)
        {
            Config = config;
            CameraPreset = cameraPreset;
            Kernel = kernel;
            CameraModelID = cameraModelID;
            EditMode = editMode;
            CommandConsumer = commandConsumer;
        }

        #region Events

        public event EventHandler ExpansionToggleEvent;

        #endregion

        #region Properties

        public Config Config { get; }

        public CameraPreset CameraPreset { get; }

        public Kernel Kernel { get; }

        public uint CameraModelID { get; }

        public EEditMode EditMode { get; }

        public ICommandConsumer CommandConsumer { get; }

        public string Name
        {
            get { return CameraPreset.Name; }
            set { CameraPreset.Name = value; RaisePropertyChanged(nameof(Name)); }
        }

        public bool IsEnabled => CameraPreset.IsEnabled;

        public bool IsExpanded
        {
            get => isExpanded;
            set
            {
                isExpanded = value;
                RaisePropertyChanged(nameof(IsExpanded));
                ExpansionToggleEvent?.Invoke(this, null);
            }
        }

        public bool IsLastItem { get => isLastItem; set { isLastItem = value; RaisePropertyChanged(nameof(IsLastItem)); } }

        public CLocationID LocationID => CameraPreset.LocationID;

        public bool IsInput => false;

        public bool IsAGroup => false;

        #endregion

        public IEnumerable<CLocationID> GetLocationIDs()
        {
            yield return LocationID;
        }

        public bool IsIntersecting(CLocationID memberLocation)
        {
            return LocationID.Equals(memberLocation);
        }
    }
}
