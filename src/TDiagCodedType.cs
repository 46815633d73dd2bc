using NormeRen.uCommonProjectsAndCommonObjects.uEnumerations;

namespace NormeRen
{
    /// <summary>
    /// Coding of a value in the PDU, filled from a DIAG-CODED-TYPE by LoadDiagCodedType; which
    /// fields apply depends on FXSIType.
    /// </summary>
    public class TDiagCodedType
    {
        public EDIAGCODEDTYPE FXSIType;
        public odxLib.Enumerations.ENCODING FBaseTypeEncoding;
        public EBaseDataType FBaseDataType;
        public int FBitLength;
        public bool FIsMotorola;
        public string FBitMask;
        public int FMinLength;
        public int FMaxLength;
        public TDocRefDef FLengthKeyRef;

        public TDiagCodedType()
        {
            FLengthKeyRef = new TDocRefDef();
        }
    }

    public class TPhysicalType
    {
        public string FBaseDataType;
        public string FDisplayRadix;
    }

    public partial class TDiagPara
    {
        /// <summary>
        /// Resets every value to empty; the reference objects stay as they are.
        /// </summary>
        public void Clear()
        {
            FSemantic = "";
            FID = "";
            FShortName = "";
            FLongName = "";
            FCodedValue = 0;
            FDynamicBytePosition = false;
            FBytePosition = 0;
            FBitPosition = 0;
            FByteLength = 0;
            FReqBytePos = 0;
            FPhysConstraintValue = "";
            FDopSNRef = "";
        }
    }
}
