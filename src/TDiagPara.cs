/*
 * Holds the description of one diagnostic parameter: identity, names, coded value, byte and bit
 * placement, and references. Only coded-constant parameters produce a hex PDU string.
 */
using System;

namespace NormeRen
{
    public partial class TDiagPara
    {
        public string FSemantic;
        public String FID;

        public TPARATYPE FXSIType;
        public string FShortName;
        public string FLongName;

        public int FCodedValue;
        public bool FDynamicBytePosition;
        public uint FBytePosition;
        public uint FBitPosition;
        public uint FByteLength;
        public int FReqBytePos;

        public string FPhysConstraintValue = "";

        public TDocRefDef FDOPRef;
        public TDiagCodedType FCodedType;

        public string FDopSNRef;

        public String GetPDUString()
        {
            String vStr = "";

            // Parameter types other than CODED_CONST fall through and return an empty string.
            switch (FXSIType)
            {
                case TPARATYPE.CODED_CONST:
                    // Values above 255 are padded to eight hex digits (300 gives "0000012C"), and
                    // smaller ones to two (10 gives "0A").
                    if (FCodedValue > 255)
                    {
                        vStr += FCodedValue.ToString("X8");
                        break;
                    }
                    vStr += FCodedValue.ToString("X2");
                    break;
            }

            return vStr;
        }

        public TDiagPara()
        {
            FDOPRef = new TDocRefDef();
            FCodedType = new TDiagCodedType();
            Clear();
        }
    }
}
