/*
 * Writes the VOIP settings held in _VoipSettings to a single RoomR text file. The method takes one
 * CVoipSettings entry and asks CreateFile to open the file and write the header, table start and
 * table header. It then makes 115 paired calls: GetEPAMacroString fills a shared line buffer for
 * parameter numbers 1 through 115, and MassageMacroStringAndWrite writes that buffer to the open
 * stream. FinishFile then appends the table end and decides the result. A failed file creation is
 * reported through the ref error code as FileCreationFailed; when there are no entries, nothing is
 * written and true is returned.
 */
using static RenroNor.EPAT2RoomR;
using DaldaVan;
using System.Collections.Generic;
using System.IO;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// This method writes all the VOIP settings to the file in the RoomR format.
        /// </summary>
        /// <param name="error">A reference to the error code.</param>
        /// <returns>true is the VOIP settings were successfully written to the file, false otherwise.</returns>
        private bool WriteVoipSettingsToFile(ref EErrorCodes error)
        {
            // Starts as true so that an empty _VoipSettings, where the loop body never runs,
            // yields success without creating a file or touching the caller's error code.
            bool retValue = true;

            // Note: There can only be one, so only the first entry is processed.
            foreach (KeyValuePair<uint, CVoipSettings> controlPanel in _VoipSettings)
            {
                // Create the file.
                FileStream fileStr = CreateFile(_VoipSettingsFileName, ".txt", _VoipSettingsHeader, _VoipSettingsTableStart, _VoipSettingsTableHeader);
                // CreateFile signals failure with null; with no stream none of the parameter rows
                // can be written, so the method stops before the first GetEPAMacroString call.
                if (fileStr == null)
                {
                    // Marks the whole write as failed, since not even the table header could be
                    // placed in a file.
                    retValue = false;
                    // This is the only place this method sets the error code itself; on every
                    // other path it is left to FinishFile.
                    error = EErrorCodes.FileCreationFailed;
                    // Leaves the loop at once so the false result reaches the return; there is no
                    // stream to hand to FinishFile.
                    break;
                }

                // A single buffer is shared by every call below and passed by ref, so each
                // MassageMacroStringAndWrite call receives whatever the GetEPAMacroString call
                // just before it left in the buffer.
                string line = string.Empty;
                // The same empty string is passed as the first argument to every GetEPAMacroString
                // call, and nothing in this method changes it between calls.
                string thisIP = string.Empty;

                // Get the voip settings for each parameter number using the appropriate macros.
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 1, ref line); MassageMacroStringAndWrite(line, fileStr);
                // No result of these calls is inspected, so retValue depends only on CreateFile
                // and FinishFile, never on how an individual row turned out.
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 2, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 3, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 4, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 5, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 6, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 7, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 8, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 9, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 10, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 11, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 12, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 13, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 14, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 15, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 16, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 17, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 18, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 19, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 20, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 21, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 22, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 23, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 24, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 25, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 26, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 27, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 28, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 29, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 30, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 31, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 32, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 33, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 34, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 35, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 36, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 37, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 38, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 39, ref line); MassageMacroStringAndWrite(line, fileStr);
                // Every pair reads only controlPanel.Value, thisIP and the shared buffer, so rows
                // influence one another only through what is left in line.
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 40, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 41, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 42, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 43, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 44, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 45, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 46, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 47, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 48, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 49, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 50, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 51, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 52, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 53, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 54, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 55, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 56, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 57, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 58, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 59, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 60, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 61, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 62, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 63, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 64, ref line); MassageMacroStringAndWrite(line, fileStr);
                // Numbering continues without gaps; a skipped number would simply produce no row
                // for that parameter, because nothing here checks that the sequence is complete.
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 65, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 66, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 67, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 68, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 69, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 70, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 71, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 72, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 73, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 74, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 75, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 76, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 77, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 78, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 79, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 80, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 81, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 82, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 83, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 84, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 85, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 86, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 87, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 88, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 89, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 90, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 91, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 92, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 93, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 94, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 95, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 96, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 97, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 98, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 99, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 100, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 101, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 102, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 103, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 104, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 105, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 106, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 107, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 108, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 109, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 110, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 111, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 112, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 113, ref line); MassageMacroStringAndWrite(line, fileStr);
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 114, ref line); MassageMacroStringAndWrite(line, fileStr);
                // Parameter 115 is the last row written by this method; anything that follows in
                // the file comes from FinishFile's table end.
                controlPanel.Value.GetEPAMacroString(thisIP, 1, 115, ref line); MassageMacroStringAndWrite(line, fileStr);

                // FinishFile receives the same stream and the table end text. Its boolean becomes
                // the method's result, replacing the initial true, and it may set the error code
                // through the ref parameter.
                retValue = FinishFile(fileStr, _VoipSettingsTableEnd, ref error);
                // Ends the loop after the first entry the enumeration yields, so any further
                // CVoipSettings in _VoipSettings are never written and _VoipSettingsFileName is
                // created only once.
                break;
            }

            // Returns true for an empty collection, false when file creation failed, and otherwise
            // whatever FinishFile reported.
            return retValue;
        }
    }
}
