/*
 * Carries the outcome of a firmware version check: a result category, text to display, and the
 * list of files to upgrade.
 */
using ProductUpdate.LocalModel;
using System.Collections.Generic;

namespace RmrProtocol_V10
{
    public class CheckFirmwareVersionsReturn
    {
        public enum CheckResultEnum { NoUpgrade = 0, Upgrade, RequiredUpgrade, STACKNOTHUDDLEDEVICE }

        public CheckResultEnum CheckResult { get; set; }

        public string DisplayString { get; set; }

        public List<File> RequiredUpgradeList { get; set; }
    }
}
