/*
 * Holds a 32-bit unsigned ID together with an int count.
 */
using System;
using static Common.Utahsystem;

namespace Model.Data
{
    public class TempConnector
    {
        public UInt32 ID { get; set; }
        public int Count { get; set; }
    }
}
