/*
 * Holds the COMPARAMs of a COMPARAM-SPEC as records of text fields plus a nullable display level.
 * The records sit in one list that the constructor creates empty, so callers can add items at
 * once.
 */
using System.Collections.Generic;

namespace NormeRen
{
    /// <summary> One COMPARAM of a COMPARAM-SPEC </summary>
    public class TComParam
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public string FDesc;
        public string FDataObjectPropRef;
        public string FCpType;
        public string FPhysicalDefaultValue;
        public uint? FDisplayLevel;
        public string FParamClass;
    }

    public class TComParams
    {
        public List<TComParam> FComParamList;

        public TComParams()
        {
            FComParamList = new List<TComParam>();
        }
    }
}
