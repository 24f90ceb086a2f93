/*
 * Decides whether a property id may be used with the requested permission flags: ids missing from
 * the table are unrestricted, while listed ids must grant every requested flag.
 */
using System.Collections.Generic;
using ZalviVio;

namespace MacroCommand
{
    public class PropertyPermissions : IPropertyPermissionStore
    {
        private Dictionary<uint, BasicPermissions> _propertyPermissions = new Dictionary<uint, BasicPermissions>()
        {
            {65684u,(BasicPermissions.Readable)},
        };
        public bool IsPropertyAllowed(uint propertyId, BasicPermissions perms)
        {
            //return true if the property is not in the dictionary
            return !_propertyPermissions.ContainsKey(propertyId) || (_propertyPermissions[propertyId] & perms) == perms;
        }
    }
}
