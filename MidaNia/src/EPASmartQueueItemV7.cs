/*
 * Pairs one packet with a numeric ID so the V7 queue can store it and decide whether two queued
 * packets stand for the same command. The parameterless constructor builds a default packet from
 * the queue's shared static object, and the other constructors then overwrite both properties.
 */
using ObroNia;

namespace MidaNia
{
    internal class EPASmartQueueItemV7
    {
		public uint CommandID { get; set; }
        public CommPacketStructure Command { get; set; }
        
        public EPASmartQueueItemV7()
        {
            CommandID = 0;
            Command = new CommPacketStructure(EPASmartQueueV7._Common);
        }

        public EPASmartQueueItemV7(uint id, CommPacketStructure command) : this()
        {
            CommandID = id;
            Command = command;
        }

        public EPASmartQueueItemV7(EPASmartQueueItemV7 other) : this()
        {
            SetValues(other);
        }

        public void SetValues(EPASmartQueueItemV7 other)
        {
			CommandID = other.CommandID;
            Command = other.Command;
        }
        #region Equality compare

        public override bool Equals(object obj)
        {
            bool retVal = false;
            EPASmartQueueItemV7 other = obj as EPASmartQueueItemV7;
            // True only when the IDs match, this item's command type is 34 and both payloads hold
            // the same four characters from index 4. Every other command type yields false, so
            // such items never match, not even themselves.
            if (other != null && CommandID == other.CommandID)
            {
                if (Command.CommandType == 34u)
                {
                    string strParam1 = Command.PayloadData.Substring(4, 4);
                    string strParam2 = other.Command.PayloadData.Substring(4, 4);
                    if (strParam1 == strParam2)
                    {
                        retVal = true;
                    }
                }
                else
                {
                    retVal = false;
                }

            }

            return retVal;
        }

        public override int GetHashCode()
        {
            // Equal items always share CommandID, so a hash on that ID alone stays consistent with
            // Equals.
            return (int)(CommandID);
        }

        #endregion


    }
}
