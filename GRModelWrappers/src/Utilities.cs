/*
 * Applies a Dante channel label packet to the system room's model. The packet is decoded, and only
 * a SetValue with a successful status, or any SetValue when ignoreSuccessStatus is set, is
 * considered. Its location nodes are searched for a Dante input or output label, on the main board
 * or a card. The matching physical component is then renamed to the decoded string.
 */
using RmrProtocol_V10;
using Model;
using GRCommMgr.Helpers;

namespace GRModelWrappers
{
	internal class Utilities
	{
		public Utilities()
		{
		}
		
		
		internal void IncomingDanteNameHandler(C1Packet.SPacket sPacket, PhysicalRoom systemRoom, bool ignoreSuccessStatus = false)
		{
			// A null result means the packet couldn't be decoded, and it is dropped.
			var result = Decoders.CommandDecoder(sPacket);

			if (null == result)
			{
				return;
			}

			Constants.EPayloadType payloadType = result.Item1;

			switch (payloadType)
			{
				case Constants.EPayloadType.SetValue:
				{
					CSetValue cmdSev = result.Item2 as CSetValue;

					if (null != cmdSev)
					{
						if (cmdSev.SuccessStatus || ignoreSuccessStatus)
						{
							uint pcid = 0;
							string pname = string.Empty;
							EPhysicalComponentType ptype = EPhysicalComponentType.Unknown;
							int intValueForPhysComponentID = -1;

							Constants.EDataType dataType = Constants.EDataType.DanteCardInputLabel;

							bool isDanteLabelSet = false;

							// When more than one node is a label type, the last one decides the
							// type, name and channel number.
							foreach (CIDNode node in cmdSev.LocationID.IDNode)
							{
								switch (node.Type)
								{
									case (ushort) Constants.EDataType.DanteInputLabel:
									case (ushort) Constants.EDataType.DanteCardInputLabel:
										dataType = (Constants.EDataType) node.Type;
										pname = (string) RmrProtocol_V10.C1Packet.BytesToObject(cmdSev.PropertyTypeID, cmdSev.ValueArray);
										ptype = EPhysicalComponentType.DanteInput;
										intValueForPhysComponentID = (int) node.ObjectID;
										isDanteLabelSet = true;
										break;
									case (ushort) Constants.EDataType.DanteOutputLabel:
									case (ushort) Constants.EDataType.DanteCardOutputLabel:
										dataType = (Constants.EDataType) node.Type;
										ptype = EPhysicalComponentType.DanteOutput;
										pname = (string) RmrProtocol_V10.C1Packet.BytesToObject(cmdSev.PropertyTypeID, cmdSev.ValueArray);
										intValueForPhysComponentID = (int) node.ObjectID;
										isDanteLabelSet = true;
										break;
								}
							}


							// Without a label node there is nothing to rename, so dataType's
							// starting value never reaches the lookup.
							if (!isDanteLabelSet) return;

							// The flag is true for DanteInputLabel and DanteOutputLabel and false
							// for the card variants, so the same channel number can resolve to
							// different components.
							pcid = systemRoom.GetDanteChannelPhysicalComponentID((dataType != Constants.EDataType.DanteCardInputLabel && dataType != Constants.EDataType.DanteCardOutputLabel), ptype, intValueForPhysComponentID);
							systemRoom.RenamePhysicalComponent(pcid, pname, true);
						}
					}
				}
					break;
			}
		}

	}
}
