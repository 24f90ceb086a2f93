namespace HandlerUtils
{
	/// <summary>
	/// NONE is 0, so an unset field or default(HandlerSubState) reads as NONE.
	/// </summary>
	public enum HandlerSubState
	{
        NONE = 0,

        /// <summary>
        /// substate for GetNetworkInfo
        /// </summary>
        NetworkInventorySendStart = 1,

        /// <summary>
        /// substate for GetNetworkInfo
        /// </summary>
        NetworkInventorySendStop = 2,

        NetworkInventoryProcessReplies = 3,

        StorageInventory = 4,

        InventoryStackCapabilities = 5,

        ActivateConfiguration = 6,
	};
}
