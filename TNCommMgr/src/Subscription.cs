/*
 * Holds a numeric subscription ID together with its untyped delegate; both fields remain publicly
 * writable.
 */
using System;

namespace TNCommMgr
{
	internal class Subscription
	{
		public Delegate SubscriptionDelegate;
		public uint     SubscriptionID;

		public Subscription(uint subscriptionID, Delegate subscriptionDelegate)
		{
			SubscriptionID       = subscriptionID;
			SubscriptionDelegate = subscriptionDelegate;
		}
	}
}
