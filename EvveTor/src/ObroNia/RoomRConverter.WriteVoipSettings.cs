using System;
using System.IO;
using System.Collections.Generic;
using Common;

namespace ObroNia
{
    /// <summary>
    /// This class is used to hold the config and room information.
    /// </summary>
    public partial class RoomRConverter
    {
        #region |-- Private Methods --|

        //------------------------------------------------------------------------
        // Procedure: WriteVoipSettingsToFile
        /// <summary>
        /// Writes out the VoIP settings to a file.
        /// </summary>
        /// <param name="p_error">Error code if needed to report one</param>
        /// <returns>True if successful, otherwise false</returns>
        private bool WriteVoipSettingsToFile(ref EPAT2RoomR.EErrorCodes p_error)
        {
            // t_status starts true so that an empty _VoipSettings returns true without creating a
            // file or touching p_error. Every path through the loop body overwrites it before the
            // break, so this starting value only matters in the empty case.
            bool
                t_status = true;

            // Write the data out to a file
            foreach (KeyValuePair<uint, EvveTor.CVoipSettings> t_voipSetting in _VoipSettings)
            {
                // The loop body runs at most once. Both the success branch and the failure branch
                // end in break, so only the first entry enumerated from _VoipSettings is exported
                // and later entries are never visited. CreateFile receives the file name, the
                // ".txt" extension, the header, the table start marker and the column header
                // "BN,PN,PV{0}". Every row written before FinishFile falls between that start
                // marker and the end marker.
                FileStream t_fs = CreateFile(_VoipSettingsFileName, ".txt", _VoipSettingsHeader,
                    _VoipSettingsTableStart, "BN,PN,PV{0}");
                // A null stream is the only creation failure this code checks for. On null,
                // control skips the writes and reaches the FileCreationFailed assignment below.
                if (t_fs != null)
                {
                    // t_blockName stays String.Empty and is passed unchanged to every
                    // GetEPAMacroString call. t_macroString is the single variable handed by ref
                    // to each call and then straight to MassageMacroStringAndWrite. Each write
                    // therefore has to happen before the next Get call reuses the variable.
                    string
                        t_macroString = String.Empty,
                        t_blockName = String.Empty;

                    // Indices 1 to 109 are requested one at a time in ascending order, with the
                    // second argument always 1. Each result is written immediately, so the rows
                    // appear in the table in index order. The range is spelled out call by call
                    // rather than looped. Adding or dropping a parameter means adding or removing
                    // a Get and Massage pair, and the upper bound is whatever index the last pair
                    // uses.
                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 1, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 2, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 3, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 4, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 5, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 6, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 7, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 8, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 9, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 10, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 11, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 12, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 13, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 14, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 15, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 16, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 17, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 18, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 19, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 20, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 21, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 22, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 23, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 24, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 25, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 26, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 27, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 28, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 29, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 30, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 31, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 32, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 33, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 34, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 35, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 36, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 37, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 38, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 39, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 40, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 41, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 42, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 43, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 44, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 45, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 46, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 47, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 48, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 49, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 50, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 51, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 52, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 53, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 54, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 55, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 56, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 57, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 58, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 59, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 60, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 61, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 62, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 63, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 64, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 65, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 66, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 67, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 68, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 69, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 70, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 71, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 72, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 73, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 74, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 75, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 76, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 77, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 78, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 79, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 80, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 81, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 82, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 83, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 84, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 85, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 86, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 87, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 88, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 89, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 90, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 91, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 92, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 93, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 94, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 95, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 96, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 97, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 98, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 99, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 100, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 101, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 102, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 103, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 104, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 105, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 106, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 107, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 108, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    // 109 is the last index requested for this table; no higher index is ever
                    // written.
                    t_voipSetting.Value.GetEPAMacroString(t_blockName, 1, 109, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    // This must come after the last row because it writes _VoipSettingsTableEnd.
                    // Any row written after it would land outside the table. Its result replaces
                    // the initial true as the return value, and it is handed p_error to report its
                    // own error. t_fs is not used again after this call.
                    t_status = FinishFile(t_fs, _VoipSettingsTableEnd, ref p_error);
                    // Leaving here on success skips the failure assignments that follow inside the
                    // loop body.
                    break;
                }

                // Reached only when CreateFile returned null; the success branch always breaks
                // before this point.
                t_status = false;
                // This error code is set only on the creation-failure path. On the
                // empty-dictionary path p_error keeps whatever value the caller passed in.
                p_error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                // After a failed creation no other entry is tried, and nothing has been written
                // for this table.
                break;
            }

            // Three outcomes: true for an empty dictionary, FinishFile's result after the rows
            // were written, or false with FileCreationFailed when the stream could not be created.
            return t_status;
        }

        //------------------------------------------------------------------------
        // Procedure: WriteVoipSkypeSettingsToFile
        /// <summary>
        /// Writes out the VoIP settings to a file.
        /// </summary>
        /// <param name="p_error">Error code if needed to report one</param>
        /// <returns>True if successful, otherwise false</returns>
        private bool WriteVoipSkypeSettingsToFile(ref EPAT2RoomR.EErrorCodes p_error)
        {
            // t_status starts true so that an empty _SkypeVoipSettings returns true with no file
            // created and p_error untouched. Every path through the loop body overwrites it before
            // the break.
            bool
                t_status = true;

            // Write the data out to a file
            foreach (KeyValuePair<uint, EvveTor.CSFBSettings> t_skypeVoipSetting in _SkypeVoipSettings)
            {
                // This method writes the CSFBSettings entries of _SkypeVoipSettings to
                // _VoipSkypeSettingsFileName, using the Skype header and table markers. As in
                // WriteVoipSettingsToFile, both branches break, so only the first enumerated entry
                // is ever exported. The column header "BN,PN,PV{0}" is the same one the VoIP table
                // uses.
                FileStream t_fs = CreateFile(_VoipSkypeSettingsFileName, ".txt", _VoipSkypeSettingsHeader,
                    _VoipSkypeSettingsTableStart, "BN,PN,PV{0}");
                // A null stream skips all writes and falls through to the FileCreationFailed
                // assignment below.
                if (t_fs != null)
                {
                    // t_blockName stays String.Empty for every call, and t_macroString is reused
                    // by ref for each Get and Massage pair. Each write must therefore finish
                    // before the next Get call.
                    string
                        t_macroString = String.Empty,
                        t_blockName = String.Empty;

                    // Only indices 1 to 7 are requested for this table, in ascending order with
                    // the second argument fixed at 1. Rows are written in that order. The count is
                    // independent of the 109 rows in the VoIP table, so changing one method does
                    // not change the other.
                    t_skypeVoipSetting.Value.GetEPAMacroString(t_blockName, 1, 1, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_skypeVoipSetting.Value.GetEPAMacroString(t_blockName, 1, 2, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_skypeVoipSetting.Value.GetEPAMacroString(t_blockName, 1, 3, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_skypeVoipSetting.Value.GetEPAMacroString(t_blockName, 1, 4, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_skypeVoipSetting.Value.GetEPAMacroString(t_blockName, 1, 5, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    t_skypeVoipSetting.Value.GetEPAMacroString(t_blockName, 1, 6, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);

                    // 7 is the last index requested; no higher index is written to the Skype
                    // table.
                    t_skypeVoipSetting.Value.GetEPAMacroString(t_blockName, 1, 7, ref t_macroString);
                    // Massage the macro string and write to the file.
                    MassageMacroStringAndWrite(t_macroString, t_fs);


                    // This must follow the last row because it writes _VoipSkypeSettingsTableEnd.
                    // Its result becomes the return value, and any error it reports comes back
                    // through p_error.
                    t_status = FinishFile(t_fs, _VoipSkypeSettingsTableEnd, ref p_error);
                    // Leaving here on success skips the failure assignments that follow inside the
                    // loop body.
                    break;
                }

                // Reached only when CreateFile returned null for the first entry.
                t_status = false;
                p_error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                // No further entry is attempted after a failed creation, and nothing has been
                // written for this table.
                break;
            }

            // Three outcomes: true for an empty dictionary, FinishFile's result after the seven
            // rows, or false with FileCreationFailed when the stream could not be created.
            return t_status;
        }

        #endregion
    }
}
