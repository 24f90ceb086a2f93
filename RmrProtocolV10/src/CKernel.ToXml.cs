/*
 * Serializes the kernel and its object graph into one LINQ to XML element, then attaches that
 * element to a parent node supplied by the caller. Scalar fields of the _Kernel record and any
 * preserved unknown attributes are written as attributes. Each collection becomes a count
 * attribute plus a container element that its entries' own ToXml calls fill, and single
 * sub-objects are written directly under the kernel element. A false result from any child call or
 * from AddNewerXml ends the method at once. The kernel element is attached to rootNode only as the
 * last step, so a failed call never leaves a partial kernel element there, and any exception is
 * reported as false.
 */
using System.Xml.Linq;

namespace RmrProtocol_V10
{
public partial class CKernel:IRRoomRObj, System.ComponentModel.INotifyPropertyChanged
{
    /// <summary>
    /// The new modifier hides an inherited member with this signature, if one exists, so a call
    /// made through a base-typed reference does not reach this method. The index parameter becomes
    /// XmlArrayIndex, and name becomes a prefix of the element name.
    /// </summary>
    public new virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
    {
        // Starts true, so a kernel with only empty collections whose calls all succeed returns
        // true. Each child call overwrites it, and the catch sets it to false.
        bool            bResult = true;

        try
        {
            // With the default empty name the element is called Kernel, and with name "Site" it
            // becomes Site_Kernel. A null name is not equal to the empty string, so it
            // concatenates to _Kernel.
            XElement objNode        = new XElement(((name == "")?"Kernel":name +"_Kernel"));

            // A caller writing this kernel as a collection entry passes its position, so the third
            // entry gets XmlArrayIndex="2". A standalone kernel keeps the default 0.
            objNode.SetAttributeValue("XmlArrayIndex"            , index);
            // SetAttributeValue with a null value adds no attribute, so any of these fields that
            // is null is left out of the output rather than written as an empty attribute.
            objNode.SetAttributeValue("Name"                     , _Kernel.Name);
            objNode.SetAttributeValue("ID"                       , _Kernel.ID);
            objNode.SetAttributeValue("StackName"                , _Kernel.StackName);
            objNode.SetAttributeValue("SolutionName"             , _Kernel.SolutionName);
            objNode.SetAttributeValue("Description"              , _Kernel.Description);
            objNode.SetAttributeValue("Author"                   , _Kernel.Author);
            objNode.SetAttributeValue("MajorVersion"             , _Kernel.MajorVersion);
            objNode.SetAttributeValue("MinorVersion"             , _Kernel.MinorVersion);
            objNode.SetAttributeValue("NextPhysRoomID"           , _Kernel.NextPhysRoomID);
            objNode.SetAttributeValue("NextNewDeviceID"          , _Kernel.NextNewDeviceID);
            objNode.SetAttributeValue("NextKernelRoomChannelID"  , _Kernel.NextKernelRoomChannelID);
            objNode.SetAttributeValue("NextBeamForm2DevicePropsID", _Kernel.NextBeamForm2DevicePropsID);
            objNode.SetAttributeValue("NextGPIOPinID"            , _Kernel.NextGPIOPinID);
            objNode.SetAttributeValue("NextDevicePoolResourceID" , _Kernel.NextDevicePoolResourceID);
            objNode.SetAttributeValue("NextSystemPoolResourceID" , _Kernel.NextSystemPoolResourceID);
            objNode.SetAttributeValue("NextUserDefinedProjectPropID", _Kernel.NextUserDefinedProjectPropID);
            objNode.SetAttributeValue("NextProjectNoteID"        , _Kernel.NextProjectNoteID);
            objNode.SetAttributeValue("NextCardID"               , _Kernel.NextCardID);
            objNode.SetAttributeValue("NextOutputRefCustomTrackerID", _Kernel.NextOutputRefCustomTrackerID);
            objNode.SetAttributeValue("LocateTimeout"            , _Kernel.LocateTimeout);
            objNode.SetAttributeValue("NextCTBeamForm2DevicePropsID", _Kernel.NextCTBeamForm2DevicePropsID);
            objNode.SetAttributeValue("NextCTDanteBeamForm2DevicePropsID", _Kernel.NextCTDanteBeamForm2DevicePropsID);
            objNode.SetAttributeValue("NextBluetoothDevicePropsID", _Kernel.NextBluetoothDevicePropsID);

            // Attributes kept in _UnknownAttributes are replayed after the known ones.
            // SetAttributeValue replaces an existing attribute of the same name, so an unknown
            // attribute named like a known field overwrites the value set above. In the same way,
            // the count attributes written later overwrite any unknown attribute that shares their
            // name.
            foreach (XAttribute xa in _UnknownAttributes)
            {
                objNode.SetAttributeValue(xa.Name, xa.Value);
            }


            // Every collection follows the same pattern: write the count field as an
            // underscore-prefixed attribute, build a container element, and let entry i add itself
            // to that container under the collection's name with index i. The container is added
            // to the kernel element only after every entry has succeeded.
            objNode.SetAttributeValue("_BeamFormingMicrophonesCount",_BeamFormingMicrophonesCount);
            XElement BeamFormingMicrophonesNode = new XElement("BeamFormingMicrophones");
            // The loop is bounded by the count field rather than the collection itself, so the
            // count decides how many entries are emitted. An index past the collection's end
            // throws, reaches the catch and yields false.
            for (uint i = 0; i < _BeamFormingMicrophonesCount; i++)
            {
                bResult = BeamFormingMicrophones[i].ToXml(ref BeamFormingMicrophonesNode, "BeamFormingMicrophones", i);
                if (bResult == false)
                {
                    // Returning here discards both the container and the kernel element, neither
                    // of which has been attached to rootNode yet.
                    return bResult;
                }
            }
            // When the count is zero the loop does nothing, but an empty BeamFormingMicrophones
            // element is still added, so each container appears in the output.
            objNode.Add(BeamFormingMicrophonesNode);
            // LINQ to XML stores attributes apart from child content, so this count still
            // serializes in the kernel's start tag even though a child element was added before
            // it.
            objNode.SetAttributeValue("_DevicesCount",_DevicesCount);
            XElement DevicesNode = new XElement("Devices");
            for (uint i = 0; i < _DevicesCount; i++)
            {
                // With _DevicesCount 3, Devices[0], [1] and [2] are written into DevicesNode under
                // the name "Devices" with indices 0, 1 and 2, and _DevicesCount="3" is set on the
                // kernel element.
                bResult = Devices[i].ToXml(ref DevicesNode, "Devices", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(DevicesNode);
            // Single sub-objects receive the kernel element itself rather than a container, always
            // with index 0. In document order this places LocationID's output between Devices and
            // PhysicalRooms.
            bResult = LocationID.ToXml(ref objNode, "LocationID", 0);
            if (bResult == false)
            {
                return bResult;
            }
            objNode.SetAttributeValue("_PhysicalRoomsCount",_PhysicalRoomsCount);
            XElement PhysicalRoomsNode = new XElement("PhysicalRooms");
            for (uint i = 0; i < _PhysicalRoomsCount; i++)
            {
                bResult = PhysicalRooms[i].ToXml(ref PhysicalRoomsNode, "PhysicalRooms", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(PhysicalRoomsNode);
            // A false result here abandons everything built so far, including the collection
            // containers already added to objNode.
            bResult = SystemRoom.ToXml(ref objNode, "SystemRoom", 0);
            if (bResult == false)
            {
                return bResult;
            }
            objNode.SetAttributeValue("_DanteBoxesCount",_DanteBoxesCount);
            XElement DanteBoxesNode = new XElement("DanteBoxes");
            for (uint i = 0; i < _DanteBoxesCount; i++)
            {
                bResult = DanteBoxes[i].ToXml(ref DanteBoxesNode, "DanteBoxes", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(DanteBoxesNode);
            // The order of child elements in the output follows the order of these blocks, while
            // all the count attributes collect on the kernel's start tag.
            objNode.SetAttributeValue("_ConnectorsInUseArrayCount",_ConnectorsInUseArrayCount);
            XElement ConnectorsInUseArrayNode = new XElement("ConnectorsInUseArray");
            for (uint i = 0; i < _ConnectorsInUseArrayCount; i++)
            {
                bResult = ConnectorsInUseArray[i].ToXml(ref ConnectorsInUseArrayNode, "ConnectorsInUseArray", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(ConnectorsInUseArrayNode);
            objNode.SetAttributeValue("_DevicePoolResourcesCount",_DevicePoolResourcesCount);
            XElement DevicePoolResourcesNode = new XElement("DevicePoolResources");
            for (uint i = 0; i < _DevicePoolResourcesCount; i++)
            {
                bResult = DevicePoolResources[i].ToXml(ref DevicePoolResourcesNode, "DevicePoolResources", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(DevicePoolResourcesNode);
            objNode.SetAttributeValue("_AllocatedConnectorsCount",_AllocatedConnectorsCount);
            XElement AllocatedConnectorsNode = new XElement("AllocatedConnectors");
            for (uint i = 0; i < _AllocatedConnectorsCount; i++)
            {
                bResult = AllocatedConnectors[i].ToXml(ref AllocatedConnectorsNode, "AllocatedConnectors", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(AllocatedConnectorsNode);
            objNode.SetAttributeValue("_PLinkDeviceAllocationsCount",_PLinkDeviceAllocationsCount);
            XElement PLinkDeviceAllocationsNode = new XElement("PLinkDeviceAllocations");
            for (uint i = 0; i < _PLinkDeviceAllocationsCount; i++)
            {
                bResult = PLinkDeviceAllocations[i].ToXml(ref PLinkDeviceAllocationsNode, "PLinkDeviceAllocations", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(PLinkDeviceAllocationsNode);
            objNode.SetAttributeValue("_GPIOPinsCount",_GPIOPinsCount);
            XElement GPIOPinsNode = new XElement("GPIOPins");
            for (uint i = 0; i < _GPIOPinsCount; i++)
            {
                bResult = GPIOPins[i].ToXml(ref GPIOPinsNode, "GPIOPins", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(GPIOPinsNode);
            objNode.SetAttributeValue("_KernelRoomChannelsCount",_KernelRoomChannelsCount);
            XElement KernelRoomChannelsNode = new XElement("KernelRoomChannels");
            for (uint i = 0; i < _KernelRoomChannelsCount; i++)
            {
                bResult = KernelRoomChannels[i].ToXml(ref KernelRoomChannelsNode, "KernelRoomChannels", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(KernelRoomChannelsNode);
            // A null StackSettingsObj, like any null sub-object or collection entry above, raises
            // a NullReferenceException, which the catch turns into false.
            bResult = StackSettingsObj.ToXml(ref objNode, "StackSettingsObj", 0);
            if (bResult == false)
            {
                return bResult;
            }
            objNode.SetAttributeValue("_ControllerAllocationObjArrayCount",_ControllerAllocationObjArrayCount);
            XElement ControllerAllocationObjArrayNode = new XElement("ControllerAllocationObjArray");
            for (uint i = 0; i < _ControllerAllocationObjArrayCount; i++)
            {
                bResult = ControllerAllocationObjArray[i].ToXml(ref ControllerAllocationObjArrayNode, "ControllerAllocationObjArray", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(ControllerAllocationObjArrayNode);
            objNode.SetAttributeValue("_DeviceCardPairArrayCount",_DeviceCardPairArrayCount);
            XElement DeviceCardPairArrayNode = new XElement("DeviceCardPairArray");
            for (uint i = 0; i < _DeviceCardPairArrayCount; i++)
            {
                bResult = DeviceCardPairArray[i].ToXml(ref DeviceCardPairArrayNode, "DeviceCardPairArray", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(DeviceCardPairArrayNode);
            objNode.SetAttributeValue("_DevCardArrayCount",_DevCardArrayCount);
            XElement DevCardArrayNode = new XElement("DevCardArray");
            for (uint i = 0; i < _DevCardArrayCount; i++)
            {
                bResult = DevCardArray[i].ToXml(ref DevCardArrayNode, "DevCardArray", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(DevCardArrayNode);
            objNode.SetAttributeValue("_TimpDevicePropObjsCount",_TimpDevicePropObjsCount);
            XElement TimpDevicePropObjsNode = new XElement("TimpDevicePropObjs");
            for (uint i = 0; i < _TimpDevicePropObjsCount; i++)
            {
                bResult = TimpDevicePropObjs[i].ToXml(ref TimpDevicePropObjsNode, "TimpDevicePropObjs", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(TimpDevicePropObjsNode);
            objNode.SetAttributeValue("_SystemPoolResourcesCount",_SystemPoolResourcesCount);
            XElement SystemPoolResourcesNode = new XElement("SystemPoolResources");
            for (uint i = 0; i < _SystemPoolResourcesCount; i++)
            {
                bResult = SystemPoolResources[i].ToXml(ref SystemPoolResourcesNode, "SystemPoolResources", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(SystemPoolResourcesNode);
            // BeamForm2DeviceProps and the CT and CTDante variants further down are separate
            // collections, each with its own count attribute and container element.
            objNode.SetAttributeValue("_BeamForm2DevicePropsCount",_BeamForm2DevicePropsCount);
            XElement BeamForm2DevicePropsNode = new XElement("BeamForm2DeviceProps");
            for (uint i = 0; i < _BeamForm2DevicePropsCount; i++)
            {
                bResult = BeamForm2DeviceProps[i].ToXml(ref BeamForm2DevicePropsNode, "BeamForm2DeviceProps", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(BeamForm2DevicePropsNode);
            objNode.SetAttributeValue("_UserDefinedProjectPropertiesCount",_UserDefinedProjectPropertiesCount);
            XElement UserDefinedProjectPropertiesNode = new XElement("UserDefinedProjectProperties");
            for (uint i = 0; i < _UserDefinedProjectPropertiesCount; i++)
            {
                bResult = UserDefinedProjectProperties[i].ToXml(ref UserDefinedProjectPropertiesNode, "UserDefinedProjectProperties", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(UserDefinedProjectPropertiesNode);
            objNode.SetAttributeValue("_ProjectNotesCount",_ProjectNotesCount);
            XElement ProjectNotesNode = new XElement("ProjectNotes");
            for (uint i = 0; i < _ProjectNotesCount; i++)
            {
                bResult = ProjectNotes[i].ToXml(ref ProjectNotesNode, "ProjectNotes", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(ProjectNotesNode);
            objNode.SetAttributeValue("_OutputRefCustomTrackersCount",_OutputRefCustomTrackersCount);
            XElement OutputRefCustomTrackersNode = new XElement("OutputRefCustomTrackers");
            for (uint i = 0; i < _OutputRefCustomTrackersCount; i++)
            {
                bResult = OutputRefCustomTrackers[i].ToXml(ref OutputRefCustomTrackersNode, "OutputRefCustomTrackers", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(OutputRefCustomTrackersNode);
            objNode.SetAttributeValue("_Dialog20DevicePropsArrayCount",_Dialog20DevicePropsArrayCount);
            XElement Dialog20DevicePropsArrayNode = new XElement("Dialog20DevicePropsArray");
            for (uint i = 0; i < _Dialog20DevicePropsArrayCount; i++)
            {
                bResult = Dialog20DevicePropsArray[i].ToXml(ref Dialog20DevicePropsArrayNode, "Dialog20DevicePropsArray", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(Dialog20DevicePropsArrayNode);
            objNode.SetAttributeValue("_CP2USBExpanderDevicePropsArrayCount",_CP2USBExpanderDevicePropsArrayCount);
            XElement CP2USBExpanderDevicePropsArrayNode = new XElement("CP2USBExpanderDevicePropsArray");
            for (uint i = 0; i < _CP2USBExpanderDevicePropsArrayCount; i++)
            {
                bResult = CP2USBExpanderDevicePropsArray[i].ToXml(ref CP2USBExpanderDevicePropsArrayNode, "CP2USBExpanderDevicePropsArray", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(CP2USBExpanderDevicePropsArrayNode);
            objNode.SetAttributeValue("_CP2GPIOExpanderDevicePropsArrayCount",_CP2GPIOExpanderDevicePropsArrayCount);
            XElement CP2GPIOExpanderDevicePropsArrayNode = new XElement("CP2GPIOExpanderDevicePropsArray");
            for (uint i = 0; i < _CP2GPIOExpanderDevicePropsArrayCount; i++)
            {
                bResult = CP2GPIOExpanderDevicePropsArray[i].ToXml(ref CP2GPIOExpanderDevicePropsArrayNode, "CP2GPIOExpanderDevicePropsArray", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(CP2GPIOExpanderDevicePropsArrayNode);
            objNode.SetAttributeValue("_HuddleDevicePropsCount",_HuddleDevicePropsCount);
            XElement HuddleDevicePropsNode = new XElement("HuddleDeviceProps");
            for (uint i = 0; i < _HuddleDevicePropsCount; i++)
            {
                bResult = HuddleDeviceProps[i].ToXml(ref HuddleDevicePropsNode, "HuddleDeviceProps", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(HuddleDevicePropsNode);
            objNode.SetAttributeValue("_CTBeamForm2DevicePropsCount",_CTBeamForm2DevicePropsCount);
            XElement CTBeamForm2DevicePropsNode = new XElement("CTBeamForm2DeviceProps");
            for (uint i = 0; i < _CTBeamForm2DevicePropsCount; i++)
            {
                bResult = CTBeamForm2DeviceProps[i].ToXml(ref CTBeamForm2DevicePropsNode, "CTBeamForm2DeviceProps", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(CTBeamForm2DevicePropsNode);
            objNode.SetAttributeValue("_CTDanteBeamForm2DevicePropsCount",_CTDanteBeamForm2DevicePropsCount);
            XElement CTDanteBeamForm2DevicePropsNode = new XElement("CTDanteBeamForm2DeviceProps");
            for (uint i = 0; i < _CTDanteBeamForm2DevicePropsCount; i++)
            {
                bResult = CTDanteBeamForm2DeviceProps[i].ToXml(ref CTDanteBeamForm2DevicePropsNode, "CTDanteBeamForm2DeviceProps", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(CTDanteBeamForm2DevicePropsNode);
            objNode.SetAttributeValue("_BluetoothDevicePropsCount",_BluetoothDevicePropsCount);
            XElement BluetoothDevicePropsNode = new XElement("BluetoothDeviceProps");
            for (uint i = 0; i < _BluetoothDevicePropsCount; i++)
            {
                bResult = BluetoothDeviceProps[i].ToXml(ref BluetoothDevicePropsNode, "BluetoothDeviceProps", i);
                if (bResult == false)
                {
                    return bResult;
                }
            }
            objNode.Add(BluetoothDevicePropsNode);
            // OriginalVersion and CurrentVersion are the last known content. Both are written into
            // the kernel element with index 0, after every collection container.
            bResult = OriginalVersion.ToXml(ref objNode, "OriginalVersion", 0);
            if (bResult == false)
            {
                return bResult;
            }
            bResult = CurrentVersion.ToXml(ref objNode, "CurrentVersion", 0);
            if (bResult == false)
            {
                return bResult;
            }
            // AddNewerXml runs after all known content and before the unknown nodes, so anything
            // it adds lands between them. A false result abandons the element like any other
            // failure.
            if (!AddNewerXml(objNode)) { return false; }
            // Preserved unknown child elements are appended after both the known content and
            // AddNewerXml's additions, so they end the kernel element's content.
            foreach (XElement un in _UnknownNodes)
            {
                objNode.Add(un);
            }
            // The element is attached only here, after every step has succeeded. Although rootNode
            // is passed by ref, it is never reassigned, only added to.
            rootNode.Add(objNode);
        }
        catch
        {
            // Any exception is turned into false, whether it comes from a child ToXml, an invalid
            // XML element name or an out-of-range index. A null rootNode also ends up here, but
            // only after all the serialization work has been done.
            bResult = false;
        }
        // True only when every child call, AddNewerXml and the final Add have all completed.
        return bResult;
    }

}
}
