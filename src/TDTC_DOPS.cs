/*
 * Holds the DTC-DOPs of a data dictionary: each TDTC_DOP pairs the coding, conversion and physical
 * type of a trouble code value with the TDTC records it covers, and each TDTC carries its own SDG
 * list.
 */
using System.Collections.Generic;

namespace NormeRen
{
    /// <summary> One diagnostic trouble code </summary>
    public class TDTC
    {
        public string FID;
        public string FShortName;
        public int FTroubleCode;
        public string FText;
        public string FDisplayTroubleCode;
        public List<TSDG> FSDGList;

        public TDTC()
        {
            FSDGList = new List<TSDG>();
        }
    }

    /// <summary> DTC-DOP: the coding and conversion of a trouble code, and its DTCs </summary>
    public class TDTC_DOP
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public TDiagCodedType FDiagCodedType;
        public TCompuMethod FCompMethod;
        public TPhysicalType FPhysicalType;
        public List<TDTC> FDTCs;

        /// <summary>
        /// All four members are created here, so none is null on a new object and each can be
        /// written into at once.
        /// </summary>
        public TDTC_DOP()
        {
            FDiagCodedType = new TDiagCodedType();
            FCompMethod = new TCompuMethod();
            FPhysicalType = new TPhysicalType();
            FDTCs = new List<TDTC>();
        }
    }

    public class TDTC_DOPS
    {
        public List<TDTC_DOP> FDTCDopList;

        public TDTC_DOPS()
        {
            FDTCDopList = new List<TDTC_DOP>();
        }
    }
}
