/*
 * Declares the microphone wrapper contracts and the base identity of a wrapped object.
 * IWStandardMicrophone, IWBasicMicrophone and IWMicrophone declare the same three members (an AGC
 * wrapper, a phantom power byte and a coarse gain byte), but they are unrelated types, so an
 * object implementing one cannot be used as another. IWBaseObj supplies data type, ID, name and
 * location.
 */
using System;
using System.ComponentModel;
using RmrProtocol_V10;
namespace RoomRWrappers.Interfaces
{
    public interface IWStandardMicrophone : INotifyPropertyChanged
    {
        WAutomaticGainControl WAutomaticGainControl { get; }

        byte PhantomPowerEnable { get; set; }

        byte CoarseGain { get; set; }
    }
    public interface IWBasicMicrophone : INotifyPropertyChanged
    {
        WAutomaticGainControl WAutomaticGainControl { get; }

        byte PhantomPowerEnable { get; set; }

        byte CoarseGain { get; set; }
    }

    public interface IWMicrophone : INotifyPropertyChanged
    {
        WAutomaticGainControl WAutomaticGainControl { get; }

        byte PhantomPowerEnable { get; set; }

        byte CoarseGain { get; set; }
    }

    public interface IWBaseObj
    {
        RmrProtocol_V10.Constants.EDataType DataType { get; }

        uint ID { get; set; }

        string Name { get; set; }
        /// <summary>
        /// Array element containing the object
        /// </summary>
        CLocationID LocationID { get; set; }
    }
}
