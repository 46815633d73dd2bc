using odxLib.Enumerations;
using NormeRen.uCommonProjectsAndCommonObjects.uEnumerations;

namespace NormeRen
{
    /// <summary> CATEGORY of a COMPU-METHOD </summary>
    public enum TCompType { IDENTICAL, LINEAR, SCALE_LINEAR, TEXT_TABLE, COMPUCODE, TAB_INTP, RAT_FUNC, SCALE_RAT_FUNC };

    /// <summary> Kind of a PARAM, as LoadParams sets it </summary>
    public enum TPARATYPE { VALUE, LENGTH_KEY, RESERVED, TABLE_KEY, TABLE_STRUCT, MACHINE_REQUEST_PARAM, PHYS_CONST, CODED_CONST };

    /// <summary> Group of a diagnostic service, by its service ID </summary>
    public enum TDiagServiceType { TD_UNDEF, TD_DIAG_AND_COM_MANAGEMENT, TD_DATA_TRANSMISSION, TD_STORED_DATA_TRANSMISSION, TD_IO_CONTROL, TD_REMOTE_ROUTINE, TD_UPLOAD_DOWNLOAD };

    /// <summary> ADDRESSING of a DIAG-SERVICE </summary>
    public enum FDDRESSING { FUNCTIONAL, PHYSICAL, FUNCTIONAL_OR_PHYSICAL };

    /// <summary> TYPE of SECURITY-METHOD, FW-SIGNATURE, FW-CHECKSUM and VALIDITY-FOR </summary>
    public enum ESESSION_SUB_ELEM_TYPE { A_UINT32, A_BYTEFIELD, A_ASCIISTRING };

    /// <summary> TYPE of an IDENT-VALUE </summary>
    public enum EIDENT_VALUE_TYPE { A_UINT32, A_BYTEFIELD, A_ASCIISTRING };

    /// <summary> TYPE of an ENCRYPT-COMPRESS-METHOD </summary>
    public enum EENCRYPT_COMPRESS_METHOD_TYPE { A_UINT32, A_BYTEFIELD };
}

namespace OdxLibrary
{
    /// <summary> SELECTION of a DATAFORMAT </summary>
    public enum EDATAFORMAT_SELECTION { INTEL_HEX, MOTOROLA_S, BINARY, USER_DEFINED };
}

namespace NormeRen.uCommonProjectsAndCommonObjects.uEnumerations
{
    public enum EBaseDataType { A_INT32, A_UINT32, A_FLOAT32, A_FLOAT64, A_ASCIISTRING, A_UTF8STRING, A_UNICODE2STRING, A_BYTEFILED };

    public enum EDIAGCODEDTYPE { STANDARD_LENGTH_TYPE, MIN_MAX_LENGTH_TYPE, PARAM_LENGTH_INFO_TYPE, LEADING_LENGTH_INFO_TYPE, UNKNOWN_DIAGCODEDTYPE };

    public static class FENCODING
    {
        /// <summary> No BASE-TYPE-ENCODING given; outside the values ODX names </summary>
        public const ENCODING NONE = (ENCODING)(-1);
    }
}

namespace NormeRen.uCommonObjects
{
    /// <summary> Full type names of the DIAG-CODED-TYPE kinds, as GetType().ToString() gives them </summary>
    public class uCONSTANTS
    {
        public const string LStandardLengthType = "odxLib.STANDARD_LENGTH_TYPE";
        public const string LMinMaxLengthType = "odxLib.MIN_MAX_LENGTH_TYPE";
        public const string LParamLengthInfoType = "odxLib.PARAM_LENGTH_INFO_TYPE";
        public const string LLeadingLengthInfoType = "odxLib.LEADING_LENGTH_INFO_TYPE";
    }
}

namespace NormeRen.uCommonProjectsAndCommonObjects
{
    public static class uConverters
    {
        public static double ToDouble(this string AText)
        {
            return uLoadDiagLayerContainer.ToDouble(AText);
        }

        public static TCompType ToCompType(this odxLib.COMPU_METHOD ACompuMethod)
        {
            switch (ACompuMethod.CATEGORY)
            {
                case COMPU_CATEGORY.LINEAR: return TCompType.LINEAR;
                case COMPU_CATEGORY.SCALE_LINEAR: return TCompType.SCALE_LINEAR;
                case COMPU_CATEGORY.TEXTTABLE: return TCompType.TEXT_TABLE;
                case COMPU_CATEGORY.COMPUCODE: return TCompType.COMPUCODE;
                case COMPU_CATEGORY.TAB_INTP: return TCompType.TAB_INTP;
                case COMPU_CATEGORY.RAT_FUNC: return TCompType.RAT_FUNC;
                case COMPU_CATEGORY.SCALE_RAT_FUNC: return TCompType.SCALE_RAT_FUNC;
                default: return TCompType.IDENTICAL;
            }
        }

        public static EBaseDataType ToDBaseDataType(this DATA_TYPE ADataType)
        {
            switch (ADataType)
            {
                case DATA_TYPE.A_INT32: return EBaseDataType.A_INT32;
                case DATA_TYPE.A_UINT32: return EBaseDataType.A_UINT32;
                case DATA_TYPE.A_FLOAT32: return EBaseDataType.A_FLOAT32;
                case DATA_TYPE.A_FLOAT64: return EBaseDataType.A_FLOAT64;
                case DATA_TYPE.A_ASCIISTRING: return EBaseDataType.A_ASCIISTRING;
                case DATA_TYPE.A_UTF8STRING: return EBaseDataType.A_UTF8STRING;
                case DATA_TYPE.A_UNICODE2STRING: return EBaseDataType.A_UNICODE2STRING;
                default: return EBaseDataType.A_BYTEFILED;
            }
        }
    }
}
