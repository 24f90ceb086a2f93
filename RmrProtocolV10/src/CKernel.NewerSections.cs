using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    /// <summary>
    /// The fields and collections of the newer kernel layout that its other pieces read and write:
    /// the operation mode, audit state, date, camera counter, check list and the CTH, CT2 and
    /// Dialog 360 devices.
    /// </summary>
    public partial class CKernel : IRRoomRObj, INotifyPropertyChanged
    {
        private UInt64 _OperationMode;
        private byte _AuditRan;
        private string _Date = string.Empty;
        private UInt32 _NextCameraID;

        private CCTHBeamForm2DeviceProps[] _CTHBeamForm2DeviceProps = new CCTHBeamForm2DeviceProps[0];
        private UInt32 _CTHBeamForm2DevicePropsCount;
        private CCT2DeviceProps[] _CT2DeviceProps = new CCT2DeviceProps[0];
        private UInt32 _CT2DevicePropsCount;
        private CDialog360DeviceProps[] _Dialog360DeviceProps = new CDialog360DeviceProps[0];
        private UInt32 _Dialog360DevicePropsCount;
        private CDialog360MicDeviceProps[] _Dialog360MicDeviceProps = new CDialog360MicDeviceProps[0];
        private UInt32 _Dialog360MicDevicePropsCount;
        private CCheckList _CheckList = new CCheckList();

        #region Properties

        public UInt64 OperationMode
        {
            get { return _OperationMode; }
            set
            {
                if (IsValidOperationMode(value))
                {
                    _OperationMode = value;
                    OnPropertyChanged("OperationMode");
                }
            }
        }

        /// <summary>
        /// 0 to 3; other values are refused.
        /// </summary>
        public byte AuditRan
        {
            get { return _AuditRan; }
            set
            {
                if (IsValidAuditRan(value))
                {
                    _AuditRan = value;
                    OnPropertyChanged("AuditRan");
                }
            }
        }

        /// <summary>
        /// At most 25 characters; longer or null values are refused.
        /// </summary>
        public string Date
        {
            get { return _Date; }
            set
            {
                if (IsValidDate(value))
                {
                    _Date = value;
                    OnPropertyChanged("Date");
                }
            }
        }

        public UInt32 NextCameraID
        {
            get { return _NextCameraID; }
            set
            {
                if (IsValidNextCameraID(value))
                {
                    _NextCameraID = value;
                    OnPropertyChanged("NextCameraID");
                }
            }
        }

        public CCTHBeamForm2DeviceProps[] CTHBeamForm2DeviceProps
        {
            get { return _CTHBeamForm2DeviceProps; }
            set { _CTHBeamForm2DeviceProps = value; _CTHBeamForm2DevicePropsCount = (UInt32)value.Length; OnPropertyChanged("CTHBeamForm2DeviceProps"); }
        }

        public CCT2DeviceProps[] CT2DeviceProps
        {
            get { return _CT2DeviceProps; }
            set { _CT2DeviceProps = value; _CT2DevicePropsCount = (UInt32)value.Length; OnPropertyChanged("CT2DeviceProps"); }
        }

        public CDialog360DeviceProps[] Dialog360DeviceProps
        {
            get { return _Dialog360DeviceProps; }
            set { _Dialog360DeviceProps = value; _Dialog360DevicePropsCount = (UInt32)value.Length; OnPropertyChanged("Dialog360DeviceProps"); }
        }

        public CDialog360MicDeviceProps[] Dialog360MicDeviceProps
        {
            get { return _Dialog360MicDeviceProps; }
            set { _Dialog360MicDeviceProps = value; _Dialog360MicDevicePropsCount = (UInt32)value.Length; OnPropertyChanged("Dialog360MicDeviceProps"); }
        }

        public CCheckList CheckList
        {
            get { return _CheckList; }
            set { _CheckList = value; OnPropertyChanged("CheckList"); }
        }

        #endregion

        #region Newer sections

        private Array[] NewerArrays()
        {
            return new Array[] { _CTHBeamForm2DeviceProps, _CT2DeviceProps, _Dialog360DeviceProps, _Dialog360MicDeviceProps };
        }

        private static readonly string[] NewerArrayNames = { "CTHBeamForm2DeviceProps", "CT2DeviceProps", "Dialog360DeviceProps", "Dialog360MicDeviceProps" };

        private void SetNewerArray(int index, Array items)
        {
            switch (index)
            {
                case 0: CTHBeamForm2DeviceProps = (CCTHBeamForm2DeviceProps[])items; break;
                case 1: CT2DeviceProps = (CCT2DeviceProps[])items; break;
                case 2: Dialog360DeviceProps = (CDialog360DeviceProps[])items; break;
                case 3: Dialog360MicDeviceProps = (CDialog360MicDeviceProps[])items; break;
            }
        }

        /// <summary>
        /// Appends, after the older sections: OperationMode, AuditRan, Date, NextCameraID, the
        /// check list and the four newer device collections.
        /// </summary>
        private byte[] AppendNewerPayload(byte[] data)
        {
            List<byte> bytes = new List<byte>(data);
            bytes.AddRange(BitConverter.GetBytes(_OperationMode));
            bytes.Add(_AuditRan);
            bytes.AddRange(C1Packet.PayloadToByteArray(C1Packet.CreateStringPayload(_Date, 0)));
            bytes.AddRange(BitConverter.GetBytes(_NextCameraID));
            C1Packet.SPayload checkList;
            if (!_CheckList.GetPayloadData(out checkList)) throw new InvalidOperationException();
            bytes.AddRange(C1Packet.PayloadToByteArray(checkList));
            foreach (Array items in NewerArrays())
            {
                CNewerSections.AppendArray(bytes, items);
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// Reads the newer sections; a payload of the older layout ends before them and leaves
        /// them as they are.
        /// </summary>
        private bool ReadNewerPayload(byte[] data, ref uint index, bool isCopy, bool sendNotifications)
        {
            bool ok = true;
            if (index >= data.Length)
            {
                return ok;
            }
            OperationMode = BitConverter.ToUInt64(data, (int)index);
            index += 8;
            AuditRan = data[index++];
            Date = System.Text.Encoding.UTF8.GetString(C1Packet.ByteArrayToPayload(data, ref index).Payload);
            NextCameraID = BitConverter.ToUInt32(data, (int)index);
            index += 4;
            ok &= _CheckList.SetPayloadData(C1Packet.ByteArrayToPayload(data, ref index), isCopy, sendNotifications);
            for (int i = 0; i < NewerArrayNames.Length; i++)
            {
                SetNewerArray(i, CNewerSections.ReadArray(data, ref index, NewerArrays()[i].GetType().GetElementType(), isCopy, sendNotifications, ref ok));
            }
            return ok;
        }

        private bool AddNewerXml(XElement node)
        {
            bool ok = true;
            node.SetAttributeValue("OperationMode", _OperationMode);
            node.SetAttributeValue("AuditRan", _AuditRan);
            node.SetAttributeValue("Date", _Date);
            node.SetAttributeValue("NextCameraID", _NextCameraID);
            ok &= _CheckList.ToXml(ref node, "CheckList", 0);
            Array[] arrays = NewerArrays();
            for (int i = 0; i < arrays.Length; i++)
            {
                ok &= CNewerSections.AddArray(node, NewerArrayNames[i], arrays[i]);
            }
            return ok;
        }

        private bool ReadNewerXml(bool isCopy, bool sendNotifications)
        {
            bool ok = true;
            string value;
            if ((value = CNewerSections.TakeAttribute(_UnknownAttributes, "OperationMode")) != null) { OperationMode = Convert.ToUInt64(value); }
            if ((value = CNewerSections.TakeAttribute(_UnknownAttributes, "AuditRan")) != null) { AuditRan = Convert.ToByte(value); }
            if ((value = CNewerSections.TakeAttribute(_UnknownAttributes, "Date")) != null) { Date = value; }
            if ((value = CNewerSections.TakeAttribute(_UnknownAttributes, "NextCameraID")) != null) { NextCameraID = Convert.ToUInt32(value); }
            XElement checkList = _UnknownNodes.Find(n => n.Name.LocalName == "CheckList_CheckList");
            if (checkList != null)
            {
                _UnknownNodes.Remove(checkList);
                ok &= _CheckList.FromXml(checkList, "", isCopy, sendNotifications);
            }
            Array[] arrays = NewerArrays();
            for (int i = 0; i < arrays.Length; i++)
            {
                Array items = CNewerSections.TakeArray(_UnknownNodes, _UnknownAttributes, NewerArrayNames[i], arrays[i].GetType().GetElementType(), isCopy, sendNotifications, ref ok);
                if (items != null)
                {
                    SetNewerArray(i, items);
                }
            }
            return ok;
        }

        private bool NewerEquals(CKernel other)
        {
            Array[] mine = NewerArrays();
            Array[] theirs = other.NewerArrays();
            for (int i = 0; i < mine.Length; i++)
            {
                if (!CNewerSections.ArraysEqual(mine[i], theirs[i]))
                {
                    return false;
                }
            }
            return _OperationMode == other._OperationMode && _AuditRan == other._AuditRan && _Date == other._Date
                && _NextCameraID == other._NextCameraID && _CheckList.Equals(other._CheckList);
        }

        private void SetNewerValues(CKernel kernel)
        {
            OperationMode = kernel.OperationMode;
            AuditRan = kernel.AuditRan;
            Date = kernel.Date;
            NextCameraID = kernel.NextCameraID;
            CheckList = new CCheckList(kernel.CheckList);
            Array[] arrays = kernel.NewerArrays();
            for (int i = 0; i < arrays.Length; i++)
            {
                SetNewerArray(i, CNewerSections.CopyArray(arrays[i]));
            }
        }

        private void SetNewerLocationNodes()
        {
            _CheckList.SetLocationNodes(LocationID.IDNode, true);
            foreach (Array items in NewerArrays())
            {
                CNewerSections.SetLocationNodes(items, LocationID.IDNode);
            }
        }

        #endregion
    }
}
