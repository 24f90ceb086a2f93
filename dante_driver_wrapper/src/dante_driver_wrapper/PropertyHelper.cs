/*
 * Defines a fixed set of one-bit property masks, each a 128-bit BitArray with only the bit at its
 * own index set. Indices run from 0 to 67 without gaps, so bits 68 to 127 are clear in every mask.
 * All masks are built by createBitArray while the static fields initialize, in the order they are
 * declared.
 */
using System.Collections;
using net.bradator.dante_driver_wrapper.native;

namespace dante_driver_wrapper
{
	public class PropertyHelper
	{
   

        /// <summary>
        /// number of bits in each property mask
        /// </summary>
        private const int BitArraySize = 128;

        /// <summary>
        /// Index 0: only bit 0 is true; copied with CopyTo into a byte array, this mask gives 0x01
        /// in byte 0 and zeros in the other 15 bytes.
        /// </summary>
        public static BitArray DEVICE_NAME = PropertyHelper.createBitArray(BitArraySize, 0);
        /// <summary>
        /// These are shared, mutable objects: BitArray.And, Or, Xor and Not change the array they
        /// are called on, so combine masks on a copy such as new
        /// BitArray(DEVICE_NAME).Or(PRODUCT_TYPE) rather than on the field itself.
        /// </summary>
        public static BitArray PRODUCT_TYPE = PropertyHelper.createBitArray(BitArraySize, 1);
        public static BitArray PRODUCT_VERSION = PropertyHelper.createBitArray(BitArraySize, 2);
        /// <summary>
        /// Index 3 example: BitArray packs bits least-significant first, so CopyTo into a 16-byte
        /// array gives byte 0 = 0x08 and all other bytes zero.
        /// </summary>
        public static BitArray DEVICE_LOCK = PropertyHelper.createBitArray(BitArraySize, 3);
        public static BitArray PRIMARY_ADDRESS = PropertyHelper.createBitArray(BitArraySize, 4);
        public static BitArray PRIMARY_LINK_SPEED = PropertyHelper.createBitArray(BitArraySize, 5);
        public static BitArray SECONDARY_ADDRESS = PropertyHelper.createBitArray(BitArraySize, 6);
        public static BitArray SECONDARY_LINK_SPEED = PropertyHelper.createBitArray(BitArraySize, 7);
        public static BitArray CLOCK_STATUS_SYNC = PropertyHelper.createBitArray(BitArraySize, 8);
        public static BitArray CLOCK_STATUS_MUTE = PropertyHelper.createBitArray(BitArraySize, 9);
        public static BitArray CLOCK_STATUS_CLOCK_SOURCE = PropertyHelper.createBitArray(BitArraySize, 10);
        public static BitArray CLOCK_STATUS_PRIMARY_STATUS = PropertyHelper.createBitArray(BitArraySize, 11);
        public static BitArray CLOCK_STATUS_SECONDARY_STATUS = PropertyHelper.createBitArray(BitArraySize, 12); 
        public static BitArray CLOCK_STATUS_AES67_STATUS = PropertyHelper.createBitArray(BitArraySize, 13);
        public static BitArray CLOCK_STATUS_PREFERED_MASTER = PropertyHelper.createBitArray(BitArraySize, 14);
        public static BitArray CLOCK_STATUS_ENABLE_SYNC = PropertyHelper.createBitArray(BitArraySize, 15);
        public static BitArray NETWORK_SUBSCRIPTION_STATUS = PropertyHelper.createBitArray(BitArraySize, 16);
        public static BitArray NETWORK_PRIMARY_STATUS = PropertyHelper.createBitArray(BitArraySize, 17);
        public static BitArray NETWORK_SECONDARY_STATUS = PropertyHelper.createBitArray(BitArraySize, 18);
        public static BitArray NETWORK_PRIMARY_TX_BW = PropertyHelper.createBitArray(BitArraySize, 19);
        public static BitArray NETWORK_PRIMARY_RX_BW = PropertyHelper.createBitArray(BitArraySize, 20);
        public static BitArray NETWORK_LATENCY_SETTING = PropertyHelper.createBitArray(BitArraySize, 21);
        public static BitArray NETWORK_LATENCY_STATUS = PropertyHelper.createBitArray(BitArraySize, 22);
        public static BitArray NETWORK_PACKET_ERRORS = PropertyHelper.createBitArray(BitArraySize, 23);
        public static BitArray SOFTWARE_VERSION = PropertyHelper.createBitArray(BitArraySize, 24);
        public static BitArray FIRMWARE_VERSION = PropertyHelper.createBitArray(BitArraySize, 25);
        public static BitArray DANTE_MODEL = PropertyHelper.createBitArray(BitArraySize, 26);
        public static BitArray CLOCK_SYNC_CAPABILITIES = PropertyHelper.createBitArray(BitArraySize, 27);
        public static BitArray CLOCK_SYNC_SOURCE = PropertyHelper.createBitArray(BitArraySize, 28);
        public static BitArray CLOCK_SYNC_CLOCK_STATE = PropertyHelper.createBitArray(BitArraySize, 29);
        public static BitArray CLOCK_SYNC_SERVO_STATE = PropertyHelper.createBitArray(BitArraySize, 30);
        /// <summary>
        /// Index 31 is the last bit of the first 32-bit word; copied into an int array it is int
        /// 0's sign bit, so that element reads as a negative value.
        /// </summary>
        public static BitArray CLOCK_SYNC_STATUS = PropertyHelper.createBitArray(BitArraySize, 31);
        /// <summary>
        /// Index 32 starts the second 32-bit word, so in an int array copy this mask gives int 1 =
        /// 1 and int 0 = 0.
        /// </summary>
        public static BitArray CLOCK_SYNC_EXTERNAL_WORD_CLOCK = PropertyHelper.createBitArray(BitArraySize, 32);
        public static BitArray CLOCK_SYNC_PREFERRED = PropertyHelper.createBitArray(BitArraySize, 33);
        public static BitArray CLOCK_SYNC_UNICAST_DELAY_REQUESTS = PropertyHelper.createBitArray(BitArraySize, 34);
        public static BitArray CLOCK_SYNC_MULTICAST_PORTS_ENABLED = PropertyHelper.createBitArray(BitArraySize, 35);
        public static BitArray CLOCK_SYNC_SLAVE_ONLY = PropertyHelper.createBitArray(BitArraySize, 36);
        public static BitArray CLOCK_SYNC_DRIFT = PropertyHelper.createBitArray(BitArraySize, 37);
        public static BitArray CLOCK_SYNC_MUTE_FLAGS = PropertyHelper.createBitArray(BitArraySize, 38);
        public static BitArray CLOCK_SYNC_WORD_CLOCK_STATUS = PropertyHelper.createBitArray(BitArraySize, 39);
        public static BitArray CLOCK_SYNC_PORTS_STATUS = PropertyHelper.createBitArray(BitArraySize, 40);
        public static BitArray INTERFACE_IP_ADD = PropertyHelper.createBitArray(BitArraySize, 41);
        public static BitArray INTERFACE_MAC_ADD = PropertyHelper.createBitArray(BitArraySize, 42);
        public static BitArray INTERFACE_TX_UTILISATION = PropertyHelper.createBitArray(BitArraySize, 43);
        public static BitArray INTERFACE_RX_UTILISATION = PropertyHelper.createBitArray(BitArraySize, 44);
        public static BitArray ENCODING = PropertyHelper.createBitArray(BitArraySize, 45);
        public static BitArray DEVICE_LATENCY = PropertyHelper.createBitArray(BitArraySize, 46);
        public static BitArray DEVICE_DANTE_MODEL_NAME = PropertyHelper.createBitArray(BitArraySize, 47);
        public static BitArray DEVICE_CAPABILITIES = PropertyHelper.createBitArray(BitArraySize, 48);
        public static BitArray INTERFACE_STATUS = PropertyHelper.createBitArray(BitArraySize, 49);
        public static BitArray MANF_NAME = PropertyHelper.createBitArray(BitArraySize, 50);
        public static BitArray MANF_MODEL_NAME = PropertyHelper.createBitArray(BitArraySize, 51);
        public static BitArray MANF_MODEL_VERSION = PropertyHelper.createBitArray(BitArraySize, 52);
        public static BitArray MANF_SOFTWARE_VERSION = PropertyHelper.createBitArray(BitArraySize, 53);
        public static BitArray MANF_FIRMWARE_VERSION = PropertyHelper.createBitArray(BitArraySize, 54);
        public static BitArray SAMPLE_RATE_CURRENT_VALUE = PropertyHelper.createBitArray(BitArraySize, 55);
        public static BitArray SAMPLE_RATE_AVAILABLE_SAMPLE_RATES = PropertyHelper.createBitArray(BitArraySize, 56);
        public static BitArray ENCODING_CURRENT_VALUE = PropertyHelper.createBitArray(BitArraySize, 57);
        public static BitArray ENCODING_AVAILABLE_VALUES = PropertyHelper.createBitArray(BitArraySize, 58);
        public static BitArray PULLUP_CURRENT_VALUE = PropertyHelper.createBitArray(BitArraySize, 59);
        public static BitArray PULLUP_STATUS_FLAGS = PropertyHelper.createBitArray(BitArraySize, 60);
        public static BitArray PULLUP_AVAILABLE_VALUES = PropertyHelper.createBitArray(BitArraySize, 61);
        public static BitArray IFSTATS_STATUS_VALUES = PropertyHelper.createBitArray(BitArraySize, 62);
        /// <summary>
        /// Index 63 is the top bit of the first 64 bits; this mask copied to bytes gives byte 7 =
        /// 0x80.
        /// </summary>
        public static BitArray NAME_ID_STATUS = PropertyHelper.createBitArray(BitArraySize, 63);
    /// <summary>
    /// Index 64 opens the upper half of the 128 bits: byte 8 = 0x01 and int 2 = 1 in copies.
    /// </summary>
    public static BitArray DEVICE_LATENCY_CHANGE = PropertyHelper.createBitArray(BitArraySize, 64);
        public static BitArray DEVICE_TX_LABEL_CHANGE = PropertyHelper.createBitArray(BitArraySize, 65);
        public static BitArray DANTE_INTERFACE = PropertyHelper.createBitArray(BitArraySize, 66);

        /// <summary>
        /// Index 67 is the highest index used; it lands in byte 8 as 0x08, leaving indices 68 to
        /// 127 unassigned.
        /// </summary>
        public static BitArray RXCHANNELS_ROUTING= PropertyHelper.createBitArray(BitArraySize, 67);
        /// <summary>
        /// Builds a mask by allocating size bits, all false, and setting only onIndex. An onIndex
        /// outside 0 to size-1 makes Set throw ArgumentOutOfRangeException; raised inside a static
        /// field initializer, that surfaces as a TypeInitializationException on first use of
        /// PropertyHelper.
        /// </summary>
        private static BitArray createBitArray(int size,int onIndex)
        {
            BitArray ba = new BitArray(size);
            ba.Set(onIndex,true);

            return ba;
        }
	}
}
