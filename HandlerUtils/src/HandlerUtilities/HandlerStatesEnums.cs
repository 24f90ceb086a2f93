/*
 * Defines handler sub-states for inventory and activation steps, and flags giving why meters stop.
 */
using System;
using System.Collections.Generic;

namespace HandlerUtilities
{
    public enum HandlerSubState
    {
        NONE,

        // substates for RM-IP
        NetworkInventorySendStart,
        NetworkInventorySendStop,
        NetworkInventoryProcessReplies,
        StorageInventory,

        // substates for Stack-IP
        InventoryStackCapabilities,

        // substates for Activate Configuration
        ActivateConfiguration
    }

    /// <summary>
    /// Implicit values give None 0, AppRequest 1 and DeviceDisconnect 2; a next implicit member
    /// would be 3, overlapping both flags.
    /// </summary>
    [Flags]
    public enum EStopMeterTypes
    {
        None,
        AppRequest,
        DeviceDisconnect
    }
}
