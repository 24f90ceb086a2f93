/*
 * Fills two lookup tables that turn numeric identifiers for the EEPT.Box type into text names. One
 * table maps a (type, block number) pair to a block name. The other maps a (type, block name,
 * parameter number) triple to a parameter name. A numeric pair therefore becomes readable in two
 * steps: first find the block name, then use that name inside the parameter key. Both tables are
 * fields of the partial class, and this code only adds to them.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Timers;

namespace CyviVia
{
    /// <summary>
    /// EPPT to Room R Common Functions/Helper Functions
    /// </summary>
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Adds all the Box block and parameter names in one pass. It never clears the tables, so
        /// running it again puts the same keys into both collections a second time. Keys are Tuple
        /// instances, which compare by their component values, so a lookup built from new Tuple
        /// objects with equal parts matches these entries.
        /// </summary>
        private void InitBoxTextMapping()
        {
            //UNIT
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Box, 1), "UNIT");
            // Parameter keys carry the block name string, not the block number, so the text here
            // must match the block text added just above, character for character. Renaming a
            // block means editing every parameter key that belongs to it. Example: block 1 gives
            // "UNIT", and (Box, "UNIT", 1) then gives "IP".
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "UNIT", 1), "IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "UNIT", 2), "MODEL");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "UNIT", 3), "SN");
            // Parameter numbers restart at 1 inside each block, so a parameter number alone is
            // ambiguous. "MAC" appears here as UNIT parameter 4, and again as ETHERNET_PORT 9,
            // VOIP_PORT 8 and USB_PORT 1.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "UNIT", 4), "MAC");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "UNIT", 5), "DID");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "UNIT", 6), "NAME");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "UNIT", 7), "UNCFG_DID_OFFSET");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "UNIT", 8), "LINK_STATUS");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "UNIT", 9), "VOIP_MODE");
            //SERIAL_PORT
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Box, 5), "SERIAL_PORT");
            // SERIAL_PORT is block 5. Block numbers in this table are not contiguous: 2, 3, 4 and
            // 12 have no entry, so a lookup for those numbers with EEPT.Box finds nothing here.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "SERIAL_PORT", 1), "BAUD_RATE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "SERIAL_PORT", 2), "DATA_BITS");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "SERIAL_PORT", 3), "STOP_BITS");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "SERIAL_PORT", 4), "PARITY");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "SERIAL_PORT", 5), "FLOW_CONTROL");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "SERIAL_PORT", 6), "ECHO");
            //ETHERNET_PORT
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Box, 6), "ETHERNET_PORT");
            // ETHERNET_PORT and VOIP_PORT share the names DHCP_ENABLE through STATIC_DOMAIN_NAME
            // at parameter numbers 1 to 7, but they diverge afterwards: here 8 is UPDATE and 9 is
            // MAC, while in VOIP_PORT 8 is MAC.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "ETHERNET_PORT", 1), "DHCP_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "ETHERNET_PORT", 2), "STATIC_IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "ETHERNET_PORT", 3), "SUBNET_MASK");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "ETHERNET_PORT", 4), "GATEWAY_IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "ETHERNET_PORT", 5), "DNS_IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "ETHERNET_PORT", 6), "ALT_DNS_IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "ETHERNET_PORT", 7), "STATIC_DOMAIN_NAME");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "ETHERNET_PORT", 8), "UPDATE");
            // Trace: block number 6 yields "ETHERNET_PORT" from the block table, and the key (Box,
            // "ETHERNET_PORT", 9) then yields "MAC". The same number 9 under "UNIT" yields
            // "VOIP_MODE" instead.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "ETHERNET_PORT", 9), "MAC");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "ETHERNET_PORT", 10), "IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "ETHERNET_PORT", 11), "LINK_STATUS");
            //DANTE
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Box, 7), "DANTE");
            // DANTE parameters come in pairs with suffixes 1 and 2 at adjacent parameter numbers.
            // The exceptions are BDNAME1 and CHANNELS, which have no second member.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "DANTE", 1), "MAC_ADDRESS1");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "DANTE", 2), "MAC_ADDRESS2");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "DANTE", 3), "IP_ADDRESS1");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "DANTE", 4), "IP_ADDRESS2");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "DANTE", 5), "LINK_STATUS1");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "DANTE", 6), "LINK_STATUS2");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "DANTE", 7), "BDNAME1");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "DANTE", 8), "CHANNELS");
            //NOTIFICATION
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Box, 8), "NOTIFICATION");
            // NOTIFICATION has a single parameter, so (Box, "NOTIFICATION", n) matches only when n
            // is 1.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "NOTIFICATION", 1), "BUTTON");
            //VLAN_VOIP
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Box, 9), "VLAN_VOIP");
            // VLAN_VOIP reuses the network names of the port blocks but numbers them differently.
            // STATIC_IP is 4 here rather than 2, and DHCP_ENABLE sits at 9 instead of 1, so a
            // number must be read together with its block name.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VLAN_VOIP", 1), "LLDP_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VLAN_VOIP", 2), "ID");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VLAN_VOIP", 3), "PRIORITY");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VLAN_VOIP", 4), "STATIC_IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VLAN_VOIP", 5), "SUBNET_MASK");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VLAN_VOIP", 6), "GATEWAY_IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VLAN_VOIP", 7), "DNS_IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VLAN_VOIP", 8), "ALT_DNS_IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VLAN_VOIP", 9), "DHCP_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VLAN_VOIP", 10), "IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VLAN_VOIP", 11), "LINK_STATUS");
            //VOIP_CFG
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Box, 10), "VOIP_CFG");
            // VOIP_CFG, block 10, is a separate block from VOIP_PORT and VOIP_CONNECT. Names like
            // ENABLE also recur in AVAHI, so again the block name in the key decides which entry
            // matches.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_CFG", 1), "ENABLE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_CFG", 2), "URL");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_CFG", 3), "USERNAME");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_CFG", 4), "PASSWORD");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_CFG", 5), "AUTO");
            //DSCP
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Box, 11), "DSCP");
            // DSCP and AVAHI each have one parameter. AVAHI is block 13, and block 12 has no entry
            // between them.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "DSCP", 1), "SETTING");
            //AVAHI
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Box, 13), "AVAHI");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "AVAHI", 1), "ENABLE");
            //REPORT
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Box, 14), "REPORT");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "REPORT", 1), "BSTATUS");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "REPORT", 2), "BCLOCK");
            //VOIP_PORT
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Box, 15), "VOIP_PORT");
            // VOIP_PORT lists ten parameters, one fewer than ETHERNET_PORT, because it has no
            // UPDATE entry. Each later name therefore sits one number lower: MAC is 8, IP is 9 and
            // LINK_STATUS is 10.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_PORT", 1), "DHCP_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_PORT", 2), "STATIC_IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_PORT", 3), "SUBNET_MASK");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_PORT", 4), "GATEWAY_IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_PORT", 5), "DNS_IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_PORT", 6), "ALT_DNS_IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_PORT", 7), "STATIC_DOMAIN_NAME");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_PORT", 8), "MAC");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_PORT", 9), "IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_PORT", 10), "LINK_STATUS");
            //VOIP_CONNECT
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Box, 16), "VOIP_CONNECT");
            // VOIP_CONNECT has its own UPDATE at number 3, distinct from ETHERNET_PORT's UPDATE at
            // 8. The block name in the key keeps the two apart.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_CONNECT", 1), "PORT");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_CONNECT", 2), "VLAN");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_CONNECT", 3), "UPDATE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_CONNECT", 4), "IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "VOIP_CONNECT", 5), "LINK_STATUS");
            //USB_PORT
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Box, 17), "USB_PORT");
            // USB_PORT holds only MAC, IP and LINK_STATUS, numbered 1 to 3. ETHERNET_PORT and
            // VOIP_PORT end with the same trio at higher numbers.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "USB_PORT", 1), "MAC");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "USB_PORT", 2), "IP");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "USB_PORT", 3), "LINK_STATUS");
            //LOCATE
            _BlockNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, UInt16>(EPPT2RoomRCommon.EEPT.Box, 18), "LOCATE");
            // LOCATE, block 18, is the highest block number added, with MODE at 1 and TIMEOUT at
            // 2. A block added after it needs a number not already used for EEPT.Box, and a
            // matching name in each of its parameter keys.
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "LOCATE", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EPPT2RoomRCommon.EEPT, String, UInt16>(EPPT2RoomRCommon.EEPT.Box, "LOCATE", 2), "TIMEOUT");
        }
    }
}
