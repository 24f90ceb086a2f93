/*
 * Fills two lookup tables that turn numeric identifiers for the BOX type into text. The first maps
 * a block number to a block name. The second maps a parameter number to a parameter name, keyed by
 * the block's name rather than its number. To name a parameter, a caller first resolves the block
 * number through the block table, then uses that name in the parameter key. Both tables are
 * instance members shared with the rest of the partial class, and this method only adds entries to
 * them.
 */
using System;

namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Each block is registered right before its parameters, so every string used as the block
        /// part of a parameter key matches a block name added here. Tuple keys compare by value,
        /// and their strings compare case-sensitively. A lookup must therefore rebuild the same
        /// type, spelling and number to find an entry.
        /// </summary>
        private void InitBoxTextMapping()
        {
            // Block numbers are not contiguous: this method registers 1, 5 to 9, 11 and 13 to 18.
            // Numbers 2, 3, 4, 10 and 12 get no BOX entry here, so looking them up finds nothing
            // from this method.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.BOX, 1), "UNIT");
            // Parameter numbers restart at 1 in each block and run without gaps up to that block's
            // last entry. For example, UNIT ends at 9 and ETHERNET_PORT ends at 11.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "UNIT", 1), "IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "UNIT", 2), "MODEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "UNIT", 3), "SN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "UNIT", 4), "MAC");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "UNIT", 5), "DID");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "UNIT", 6), "NAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "UNIT", 7), "UNCFG_DID_OFFSET");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "UNIT", 8), "LINK_STATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "UNIT", 9), "VOIP_MODE");

            // Worked lookup: (BOX, 5) gives "SERIAL_PORT". Then (BOX, "SERIAL_PORT", 3) gives
            // "STOP_BITS".
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.BOX, 5), "SERIAL_PORT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "SERIAL_PORT", 1), "BAUD_RATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "SERIAL_PORT", 2), "DATA_BITS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "SERIAL_PORT", 3), "STOP_BITS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "SERIAL_PORT", 4), "PARITY");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "SERIAL_PORT", 5), "FLOW_CONTROL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "SERIAL_PORT", 6), "ECHO");

            // Several parameter names recur in different blocks, such as DHCP_ENABLE, STATIC_IP,
            // MAC, IP and LINK_STATUS. They stay distinct only because the block name is part of
            // the key. Renaming a block string in one place but not the other would orphan that
            // block's parameters.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.BOX, 6), "ETHERNET_PORT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "ETHERNET_PORT", 1), "DHCP_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "ETHERNET_PORT", 2), "STATIC_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "ETHERNET_PORT", 3), "SUBNET_MASK");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "ETHERNET_PORT", 4), "GATEWAY_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "ETHERNET_PORT", 5), "DNS_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "ETHERNET_PORT", 6), "ALT_DNS_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "ETHERNET_PORT", 7), "STATIC_DOMAIN_NAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "ETHERNET_PORT", 8), "UPDATE");
            // The same names can sit at different numbers in different blocks. MAC is 9 here but 8
            // in VOIP_PORT and 1 in USB_PORT. A number is only meaningful together with its block.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "ETHERNET_PORT", 9), "MAC");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "ETHERNET_PORT", 10), "IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "ETHERNET_PORT", 11), "LINK_STATUS");

            // Numbers 1 and 2 give MAC_ADDRESS1 and MAC_ADDRESS2, 3 and 4 give the IP_ADDRESS
            // pair, and 5 and 6 give the LINK_STATUS pair. Numbers 7 and 8 give single names.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.BOX, 7), "DANTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "DANTE", 1), "MAC_ADDRESS1");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "DANTE", 2), "MAC_ADDRESS2");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "DANTE", 3), "IP_ADDRESS1");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "DANTE", 4), "IP_ADDRESS2");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "DANTE", 5), "LINK_STATUS1");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "DANTE", 6), "LINK_STATUS2");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "DANTE", 7), "BDNAME1");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "DANTE", 8), "CHANNELS");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.BOX, 8), "NOTIFICATION");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "NOTIFICATION", 1), "BUTTON");

            // VLAN_VOIP lists DHCP_ENABLE last at 9, after the address fields, while ETHERNET_PORT
            // and VOIP_PORT list it first at 1. The numbers must follow this table, not the order
            // of the other blocks.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.BOX, 9), "VLAN_VOIP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VLAN_VOIP", 1), "LLDP_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VLAN_VOIP", 2), "ID");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VLAN_VOIP", 3), "PRIORITY");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VLAN_VOIP", 4), "STATIC_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VLAN_VOIP", 5), "SUBNET_MASK");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VLAN_VOIP", 6), "GATEWAY_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VLAN_VOIP", 7), "DNS_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VLAN_VOIP", 8), "ALT_DNS_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VLAN_VOIP", 9), "DHCP_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VLAN_VOIP", 10), "IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VLAN_VOIP", 11), "LINK_STATUS");

            // Blocks DSCP, AVAHI and NOTIFICATION each register a single parameter, at number 1.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.BOX, 11), "DSCP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "DSCP", 1), "SETTING");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.BOX, 13), "AVAHI");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "AVAHI", 1), "ENABLE");

            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.BOX, 14), "REPORT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "REPORT", 1), "BSTATUS");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "REPORT", 2), "BCLOCK");

            // VOIP_PORT has the same names as ETHERNET_PORT but no UPDATE entry. Every name after
            // STATIC_DOMAIN_NAME therefore sits one number lower: MAC is 8, IP is 9 and
            // LINK_STATUS is 10, versus 9, 10 and 11 in ETHERNET_PORT.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.BOX, 15), "VOIP_PORT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VOIP_PORT", 1), "DHCP_ENABLE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VOIP_PORT", 2), "STATIC_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VOIP_PORT", 3), "SUBNET_MASK");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VOIP_PORT", 4), "GATEWAY_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VOIP_PORT", 5), "DNS_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VOIP_PORT", 6), "ALT_DNS_IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VOIP_PORT", 7), "STATIC_DOMAIN_NAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VOIP_PORT", 8), "MAC");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VOIP_PORT", 9), "IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VOIP_PORT", 10), "LINK_STATUS");

            // Worked lookup: (BOX, 16) gives "VOIP_CONNECT". Then (BOX, "VOIP_CONNECT", 4) gives
            // "IP", while (BOX, "VOIP_CONNECT", 6) has no entry from this method.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.BOX, 16), "VOIP_CONNECT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VOIP_CONNECT", 1), "PORT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VOIP_CONNECT", 2), "VLAN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VOIP_CONNECT", 3), "UPDATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VOIP_CONNECT", 4), "IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "VOIP_CONNECT", 5), "LINK_STATUS");

            // USB_PORT has only the three status-style names, MAC, IP and LINK_STATUS, numbered 1
            // to 3.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.BOX, 17), "USB_PORT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "USB_PORT", 1), "MAC");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "USB_PORT", 2), "IP");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "USB_PORT", 3), "LINK_STATUS");

            // LOCATE is the highest block number registered here, 18, and has two parameters.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.BOX, 18), "LOCATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "LOCATE", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.BOX, "LOCATE", 2), "TIMEOUT");

        }
    }
}
