/*
 * Steps a packet object one protocol version at a time, up or down, until it reaches the target
 * version, calling the RmrConversion converters through dynamic dispatch. Between versions 8 and 9
 * it instead writes the packet to XML and parses it into the other version's class of the same
 * name. When the target is 10, three fix-up steps run afterwards. Errors are logged and reported
 * through the ref flag.
 */
using System;
using System.Xml.Linq;

using Microsoft.CSharp.RuntimeBinder;

using RmrProtocol_V10;

using VellaRel;

namespace FileUpConvert
{
	public partial class FileConverter
	{
		private object CopyRoomROldClassToNewClass(int currentVersion, int targetVersion, object oldClass, ref bool success)
		{
			object packet = oldClass;
			success = true;
			// The loops below advance currentVersion, so the starting version is kept here for
			// CopyUseNetworkTime.
			int originalVersion = currentVersion;
			try
			{
				if (targetVersion > currentVersion)
				{
					for (; currentVersion != targetVersion; currentVersion++)
					{
						if (currentVersion == 8 && targetVersion >= 9)
						{
							FixBfmBug(ref packet);
							XElement packetXml = new XElement(((dynamic)packet).GetType().Name);
							success = ((dynamic)packet).ToXml(ref packetXml);
							if (success)
							{
								dynamic newPacket = RmrConversion.GetObjectFromElementName(typeof(WelsaTro.C1Packet), ((dynamic)packet).GetType().Name);
								// The packet's content is read from the first child of the wrapper
								// element named after its type.
								success = newPacket.FromXml((XElement)packetXml.FirstNode);
								if (success)
								{
									// If the parse fails, the version 8 object is kept and the
									// loop still moves on.
									packet = newPacket;
								}
							}
						}
						else
						{
							packet = RmrConversion.ConvertUp((dynamic)packet);
						}
					}
				}
				else if (targetVersion < currentVersion)
				{
					for (; currentVersion != targetVersion; currentVersion--)
					{
						if (currentVersion == 9)
						{
							XElement packetXml = new XElement(((dynamic)packet).GetType().Name);
							success = ((dynamic)packet).ToXml(ref packetXml);
							if (success)
							{
								dynamic oldPacket = RmrConversion.GetObjectFromElementName(typeof(BradeTia.C1Packet), ((dynamic)packet).GetType().Name);
								success = oldPacket.FromXml((XElement)packetXml.FirstNode);
								dynamic checkPacket = RmrConversion.GetObjectFromElementName(typeof(WelsaTro.C1Packet), ((dynamic)packet).GetType().Name);
								// The version 9 re-parse must also succeed; its result is
								// combined with the result of the version 8 parse.
								success &= checkPacket.FromXml((XElement)packetXml.FirstNode);
								if (success)
								{
									packet = oldPacket;
								}
							}
						}
						else
						{
							packet = RmrConversion.ConvertDown((dynamic)packet);
						}
					}
				}
				// This also runs when the packet is already at version 10 and neither loop ran.
				if (targetVersion == 10)
				{
					CopyUseNetworkTime(ref packet, originalVersion);
					AssignOperationMode(ref packet);
					CleanExtraNodes(ref packet);
				}
			}
			catch (Exception ex)
			{
				Slf.LoggerService.GetLogger().Error("[FileConverter][CopyRoomROldPacketClassToNewClass] Error {0} ", new object[] { ex.ToString() });
				// The packet returned may be only partly converted.
				success = false;
			}
			return packet;
		}
	}
}
