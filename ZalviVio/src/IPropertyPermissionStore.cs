/*
 * Declares one check: whether a property id passes given permissions.
 */
using System;

namespace ZalviVio
{
    public interface IPropertyPermissionStore
    {
        bool IsPropertyAllowed(UInt32 propertyId, BasicPermissions perms);
    }
}
