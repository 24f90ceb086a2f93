/*
 * Declares what a command supports: location and property rules, destination groups for
 * multi-location commands, and each filter kind's flow direction.
 */
using System.Collections.Generic;

namespace ZalviVio
{
    public interface ICommandCapability
    {
        bool MultiLocation { get; }
        bool GroupsInSrcLocation { get; }
        bool AllowMultipleProperties { get; }
        bool AllowReadOnlyProperties { get; }
    }

    public interface IMultiLocCapability : ICommandCapability
    {
        bool GroupsInDestLocation { get; }
    }

    public interface IFilterCapability : ICommandCapability
    {
        Dictionary<FilterTypes,IOFlowType> FilterFlowTypes { get; }
    }

}
