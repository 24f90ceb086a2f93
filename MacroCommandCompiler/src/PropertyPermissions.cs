/*
 * Holds per-property permission limits that depend on which command editor is in use. The public
 * constructor starts from an empty map and adds Write-only entries for some editor types.
 * IsPropertyAllowed then lets a request through when the property has no entry. For a listed
 * property, it passes only when the stored flags include every requested flag.
 */
using System.Collections.Generic;
using ZalviVio;

namespace MacroCommandCompiler
{
    public class PropertyPermissions : IPropertyPermissionStore
    {
        private Dictionary<uint, BasicPermissions> _propertyPermissions = new Dictionary<uint, BasicPermissions>
                                                                              {
                                                                                  { 65684U, BasicPermissions.Write }
                                                                              };

        /// <summary>
        /// Gives each instance an empty map before the public constructor adds entries, so only
        /// entries added there take effect.
        /// </summary>
        private PropertyPermissions()
        {
            _propertyPermissions = new Dictionary<uint, BasicPermissions>();
        }

        public PropertyPermissions(CmdEditorSupported cmdEditorType) : this()
        {
            // Editor types not named below add nothing, which leaves every property allowed for
            // them.
            switch (cmdEditorType)
            {
                case CmdEditorSupported.Standard:
                case CmdEditorSupported.Help:
                case CmdEditorSupported.StandardAssist:
                case CmdEditorSupported.Navigation:
                case CmdEditorSupported.NavigationAssist:
                case CmdEditorSupported.CmdHelp:
                _propertyPermissions.Add(65684U, BasicPermissions.Write);
                break;

                case CmdEditorSupported.KeypadSetDevice:
                _propertyPermissions.Add(66023U, BasicPermissions.Write);
                _propertyPermissions.Add(66024U, BasicPermissions.Write);
                break;
            }
        }

        public bool IsPropertyAllowed(uint propertyId, BasicPermissions perms)
        {
            // Unlisted ids pass for any request. For a listed id, the check needs every requested
            // bit in the stored value. For example, stored Write with a Write request is true. A
            // request that adds any bit Write lacks is false. An empty request is always true.
            return !_propertyPermissions.ContainsKey(propertyId) || (_propertyPermissions[propertyId] & perms) == perms;
        }
    }
}
