// Stand-in for the enumerations of the ODX 2.0.1 data binding (odxLib.Enumerations), which no
// registry serves. Members are the ODX texts with '_' for '-'; the binder matches them ignoring
// case and punctuation ("UTF-8" is UTF_8, "1C" is _1C).
namespace odxLib.Enumerations
{
    public enum DATA_TYPE { A_INT32, A_UINT32, A_FLOAT32, A_FLOAT64, A_ASCIISTRING, A_UTF8STRING, A_UNICODE2STRING, A_BYTEFIELD }

    public enum ENCODING { BCD_P, BCD_UP, _1C, _2C, SM, UTF_8, UCS_2, ISO_8859_1, ISO_8859_2, WINDOWS_1252 }

    public enum COMPU_CATEGORY { IDENTICAL, LINEAR, SCALE_LINEAR, TEXTTABLE, COMPUCODE, TAB_INTP, RAT_FUNC, SCALE_RAT_FUNC }

    public enum DISPLAY_RADIX { HEX, DEC, BIN, OCT }

    /// <summary>COMPARAM CPTYPE; the order is that of GlobalDefinition.FSTANDARDISATION_LEVEL.</summary>
    public enum STANDARDISATION_LEVEL { STANDARD, ASAM_SHARED, OEM_SPECIFIC }

    /// <summary>PHYSICAL-VEHICLE-LINK TYPE; the order is that of GlobalDefinition.FPHYSICAL_LINK_TYPE.</summary>
    public enum PHYSICAL_LINK_TYPE { RS232, CAN, TCPIPV4, ETHERNET, TOKEN_RING, KWP2000, LIN, TCPIPV6, SPI, MOST, FLEXRAY, DOIP, K_LINE, USB }
}
