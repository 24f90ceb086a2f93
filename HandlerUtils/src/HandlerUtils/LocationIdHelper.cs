/*
 * Formats a location ID as log text: each node becomes a "(type,objectID)" pair, with pairs joined
 * by single spaces, and the decoders in HandlerUtils use this string in their log lines.
 */
using HandlerUtils.ConfigSections;
using Slf;
using RmrProtocol_V10;
using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using BrilaTor;
using static BrilaTor.DataTunnelCommon;

namespace HandlerUtils
{
   /// <summary>
   /// LocationID Helper class
   /// </summary>
   public class LocationIdHelper
   {
      public LocationIdHelper() {}

      /// <summary>
      /// Outputs the locationId to a CY formatted string
      /// </summary>
      /// <returns></returns>
      public static string LocationIDToString(CLocationID locationId)
      {
         int Count = locationId.IDNode.Count();

         StringBuilder builder = new StringBuilder();

         for (int i = 0; i < Count; i++)
         {
            CIDNode node = locationId.IDNode[i];

            // The last node gets no trailing space, so two nodes with object IDs 5 and 7 give
            // "(type,5) (type,7)".
            if (i == Count - 1 )
            {
               builder.AppendFormat("({0},{1})",(Constants.EDataType)node.Type, node.ObjectID);
            }
            else
            {
               builder.AppendFormat("({0},{1}) ", (Constants.EDataType)node.Type, node.ObjectID);
            }
         }

         return builder.ToString();

      }

   }
}
