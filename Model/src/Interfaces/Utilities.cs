using System;
using RmrProtocol_V10;
using Model;
using Common.Interfaces;

namespace Model.Interfaces
{
	public class Utilities
	{
		public Utilities()
		{
		}

		public void IncomingDanteNameHandler(Kernel kernel, IRCommand irobj, PhysicalRoom systemRoom, bool ignoreSuccessStatus = false /* was added because we want to handle the notification even if the command was unsuccessful*/)
		{
			// Handle notification if it is a Name type
			if (irobj.PayloadType == Constants.EPayloadType.SetValue)
			{
				// A SetValue payload that is not a CSetValue is ignored.
				CSetValue setValue = irobj as CSetValue;
				if (setValue != null)
				{
					// With ignoreSuccessStatus true, a notification for a failed command still
					// renames the component.
					if (setValue.SuccessStatus || ignoreSuccessStatus)
					{                        
						// get the new name of the dante component
						string newName = string.Empty;

						// get the key and its new name for the dictionary
						EPhysicalComponentType ePhysicalComponentType = (EPhysicalComponentType)(-1);
						int channelId = -1;

						// the command does not indicate whether the dante element is RX,TX or network, so I hack it here: just change the RX name and then the other two are automatically changed as well
						Constants.EDataType danteType = Constants.EDataType.DanteOutput;

						bool found = false;
						// No break on a match: the last matching node wins, so its type, channel
						// and name are the ones used.
						foreach (CIDNode node in setValue.LocationID.IDNode)
						{
							// handle set name for both RC and TX
							if (node.Type== (UInt16)Constants.EDataType.DanteInput || node.Type == (UInt16)Constants.EDataType.DanteOutput)
							{
								danteType = (Constants.EDataType)node.Type;
								newName = (string)C1Packet.BytesToObject((ushort)setValue.PropertyTypeID, setValue.ValueArray);
								ePhysicalComponentType = EPhysicalComponentType.DanteLineInput;
								// The RX component stands in for RX, TX and network-name renames
								// alike; the node's ObjectID is zero-based, so ObjectID 0 maps to
								// channel 1.
								channelId = (int)node.ObjectID + 1;
								found = true;
								continue;
							}

							// handle Network name
							if (node.Type== (UInt16)Constants.EDataType.DanteChannel || node.Type == (UInt16)Constants.EDataType.DanteFlow)
							{
								danteType = (Constants.EDataType)node.Type;
								newName = (string)C1Packet.BytesToObject((ushort)setValue.PropertyTypeID, setValue.ValueArray);
								ePhysicalComponentType = EPhysicalComponentType.DanteNetwork;
								channelId = (int)node.ObjectID + 1;
								found = true;
								continue;
							}
						}
						// Nodes of any other type leave the model untouched.
						if (!found) // if we did not encounter a DanteRx, DanteTx, or Network name
						{
							return;
						}

						// use the channel and new name to update the model object
						PhysicalComponent pc = systemRoom.GetDanteChannelPhysicalComponent(danteType == Constants.EDataType.DanteInput || danteType== Constants.EDataType.DanteFlow, ePhysicalComponentType, channelId);
						kernel.RenameNameableObject(systemRoom, pc, newName, true);
					}

				}
			}
		}
	}
}
