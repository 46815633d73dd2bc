/*
 * Holds three shared lookup tables of display strings: physical link types, standardisation levels
 * and text encoding names. They are static arrays, so every caller reads the same instances
 * without creating a GlobalDefinition.
 */
namespace NormeRen
{
    public class GlobalDefinition
    {
        /// <summary>
        /// Fourteen link names in a fixed order, so an entry's position stays stable, for example
        /// index 1 is the CAN entry.
        /// </summary>
        public static string[] FPHYSICAL_LINK_TYPE ={
                                                  "RS-232",
                                                  "Controller Area Network (CAN)",
                                                  "TCP/IP using IPv4 Protocol",
                                                  "IEEE 802.3 Ethernet",
                                                  "IEEE 802.5 Token Ring",
                                                  "ISO-14230 Keyword Protocol 2000",
                                                  "Local Interconnect Network (LIN)",
                                                  "TCP/IP using IPv6 Protocol",
                                                  "SPI Bus",
                                                  "MOST Bus",
                                                  "FLEXRAY",
                                                  "UDS on IP (DoIP)",
                                                  "ISO 9141-2 / ISO 14230-4 (K-Line)",
                                                  "USB" };

        /// <summary>
        /// Three levels, running from standard through shared to manufacturer-specific.
        /// </summary>
        public static string[] FSTANDARDISATION_LEVEL ={ "STANDARD",
                                                     "ASAM SHARED",
                                                     "OEM-SPECIFIC" };

        /// <summary>
        /// Four standard character-set names, the first being UTF-8.
        /// </summary>
        public static string[] FEncording ={ "UTF-8",
                                         "ISO-8859-2",
                                         "ISO-8859-15",
                                         "windows-1250" };
    }
}
