/*
 * Converts each crosspoint of a configuration into a CMTX matrix entry using the room. The
 * resulting list is stored in E2RCommon._Crosspoints under the configuration name and replaces any
 * earlier list only when at least one entry converted.
 */
using System.Collections.Generic;
using static Common.Utahsystem;
using DaldaVan;
using RmrProtocol_V10;
using static RenroNor.EPAT2RoomR;

namespace RenroNor
{
    public partial class RoomRConverter 
    {
        private bool ParseCrosspoints(CPhysicalRoom room, string configName, CCrosspoint[] crosspoints, ref EErrorCodes error)
        {
            bool ret = true;
            List<CMTX> mtxs = new List<CMTX>();
            foreach (CCrosspoint xpt in crosspoints)
            {
                try
                {
                    CMTX mtx = new CMTX();
                    CopyRoomRToEPA(xpt, ref mtx, room);
                    // mtx is passed by ref, so it is checked again after the copy, and a null
                    // result is left out.
                    if (mtx != null)
                    {
                        mtxs.Add(mtx);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                    continue;
                }
            }
            if (mtxs.Count > 0)
            {
                // clear the crosspoints first if they exist
                if (E2RCommon._Crosspoints.ContainsKey(configName))
                {
                    E2RCommon._Crosspoints.Remove(configName);
                }
                E2RCommon._Crosspoints.Add(configName, mtxs);
            }
            return ret;
        }
    }
}
