/*
 * Holds three parts of a diagnostic data dictionary: end-of-PDU fields, multiplexers (a switch
 * key, a default case and further cases) and environment data descriptions, each kind gathered in
 * a wrapper class around one list. Every constructor creates its lists and nested objects, so a
 * new record can be filled field by field without null checks.
 */
using System.Collections.Generic;

namespace NormeRen
{
    #region EndOfPDUFields
    public class TEndOfPDUField
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public TDocRefDef FBasicStructRef;
        public string DopSNRef;
        /// <summary>
        /// Plain uint, not nullable, so an absent item count cannot be told apart from a stored 0.
        /// </summary>
        public uint FMinNumberOfItems;
        public uint FMaxNumberOfItems;

        public TEndOfPDUField()
        {
            FBasicStructRef = new TDocRefDef();
        }
    }

    public class TEndOfPDUFields
    {
        public List<TEndOfPDUField> FEndOfPDUFieldList;

        public TEndOfPDUFields()
        {
            FEndOfPDUFieldList = new List<TEndOfPDUField>();
        }
    }
    #endregion

    #region MUX
    /// <summary> SWITCH-KEY of a MUX: where the key lies and how it is coded </summary>
    public class TSwitchKey
    {
        /// <summary>
        /// Plain uint like the item counts above, so an unset position stays 0.
        /// </summary>
        public uint FBytePosition;
        public uint FBitPosition;
        public TDocRefDef FDopRef;

        public TSwitchKey()
        {
            FDopRef = new TDocRefDef();
        }
    }

    /// <summary> One CASE of a MUX; the default case leaves the limits empty </summary>
    public class TCase
    {
        public string FShortName;
        public string FLongName;
        public TDocRefDef FStrctureRef;
        public string FDopSNRef;
        /// <summary>
        /// Limits stay text, so comparing a key value with them needs a conversion first.
        /// </summary>
        public string FLowerLimit;
        public string FUpperLimit;

        public TCase()
        {
            FStrctureRef = new TDocRefDef();
        }
    }

    public class TMux
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public TSwitchKey FSwitchKey;
        public TCase FDefaultCase;
        public List<TCase> FCases;

        public TMux()
        {
            FSwitchKey = new TSwitchKey();
            // Created even for a MUX that has no default case, so an empty TCase here does not
            // show that one was given.
            FDefaultCase = new TCase();
            FCases = new List<TCase>();
        }
    }

    public class TMuxs
    {
        public List<TMux> FMuxList;

        public TMuxs()
        {
            FMuxList = new List<TMux>();
        }
    }
    #endregion

    #region EnvDataDescs
    public class TEnvDataDesc
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public string FParamSNRef;
        public List<TEnvData> FEnvDatas;
        public List<TDocRefDef> FEnvDataRefs;

        public TEnvDataDesc()
        {
            // Inline ENV-DATA elements and references to them go to two separate lists, so how the
            // two kinds were interleaved is not kept.
            FEnvDatas = new List<TEnvData>();
            FEnvDataRefs = new List<TDocRefDef>();
        }
    }

    public class TEnvDataDescs
    {
        public List<TEnvDataDesc> FEnvDataDescList;

        public TEnvDataDescs()
        {
            FEnvDataDescList = new List<TEnvDataDesc>();
        }
    }
    #endregion
}
