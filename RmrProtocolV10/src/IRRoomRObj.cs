using System;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
   /****
    * This file declares interfaces used by the RoomR Objs defined in this
    * assembly.
    * 
    ***/

    //______________________________________________________
    //
    // IRRoomRObj - attributes common to RoomR architecture objects (serialization)
    //______________________________________________________

    public interface IRRoomRObj
    {
        // xml serialization
        bool ToXml(ref XElement rootNode, String name = "", UInt32 index = 0);
        /// <summary>
        /// CVTablePlink implements this: FromXml clears and collects unknown attributes and child
        /// nodes, and ToXml writes them back.
        /// </summary>
        bool FromXml(XElement rootNode, String name = "", bool isCopy = false, bool sendNotifications = true);

    }

}
