/*
 * Static debug helper with a dump-prefix constant and a location-ID output method.
 */
namespace DebugUtils
{
    public static class RoomRDebugger
    {
        private const string LocIDDumpString = "[Debug] LOC ID DUMP :";
        
        /// <summary>
        /// locIDName defaults to empty, so callers may pass only the ID.
        /// </summary>
        public static void LocIDToOutput(RmrProtocol_V10.CLocationID locID , string locIDName = "")
        {
        }
    }
}
