/*
 * Turns the COMPARAM entries of a parsed document into the program's own TComParam records, and
 * declares plain data classes for services, links, connectors and captions. LoadInfoComponents
 * walks the source collection once and appends one record per entry to the caller's list. Calling
 * it again adds the entries again rather than replacing them. The other classes hold no logic
 * beyond constructors that create their lists and sub-objects, so filling code can add items
 * without null checks. TDiagService uses Json.NET opt-out serialization, so every public field is
 * written except the one marked to be ignored.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Compression;

using LiquidTechnologies.Runtime;
using odxLib;
using Newtonsoft.Json;

// project     : ODXParser
// Filename    : odxLoader_201.cs
// Description :
//    This CS files contains functions related to loading COMPARAM-SPEC documents.


namespace NormeRen
{
    public class uLoadComparamSpec
    {
        /// <summary>
        /// Builds one TComParam per COMPARAM in source order; a null source adds nothing, but
        /// AComParams must be non-null as soon as there is an entry to add.
        /// </summary>
        public static void LoadInfoComponents(TComParams AComParams, COMPARAMS ASrcCOMPARAMS)
        {
            // fill the internal data structure from the parsed COMPARAMS
            TComParam ci;                       // Comparam description object
            int j;

            if (ASrcCOMPARAMS == null)
            {
                return;
            }

            foreach (COMPARAM srcComParam in ASrcCOMPARAMS.COMPARAM)
            {
                COMPARAM curComParam;

                curComParam = srcComParam;

                ci = new TComParam();

                ci.FID = curComParam.ID;
                ci.FShortName = curComParam.SHORT_NAME;

                if (curComParam.LONG_NAME != null)
                {
                    // An absent long name becomes an empty string, so readers of FLongName never
                    // get null here.
                    ci.FLongName = curComParam.LONG_NAME.PrimitiveValue;
                }
                else
                {
                    ci.FLongName = "";
                }

                // The description may have several paragraphs; they are combined
                // into one string without separators.

                if (curComParam.DESC != null)
                {
                    // FDesc starts as null, and string concatenation treats null as empty, so
                    // paragraphs "A." and "B." give "A.B."; when DESC is absent, FDesc stays null,
                    // unlike FLongName.
                    for (j = 0; j < curComParam.DESC.P.Count; j++)
                    {
                        ci.FDesc = ci.FDesc + curComParam.DESC.P[j].PrimitiveValue;
                    }
                }

                // Each COMPARAM is expected to carry a DATA_OBJECT_PROP_REF; only its ID_REF
                // string is kept, not the referenced object.
                ci.FDataObjectPropRef = curComParam.DATA_OBJECT_PROP_REF.ID_REF;

                // The numeric value of the CPTYPE enum is used as an index into
                // FSTANDARDISATION_LEVEL, so the table order must match the enum order; for
                // example, the member with value 2 maps to the table's third entry.
                ci.FCpType = GlobalDefinition.FSTANDARDISATION_LEVEL[(int)curComParam.CPTYPE];
                ci.FPhysicalDefaultValue = curComParam.PHYSICAL_DEFAULT_VALUE;
                ci.FDisplayLevel = curComParam.DISPLAY_LEVEL;
                ci.FParamClass = curComParam.PARAM_CLASS;

                // Appending keeps whatever the list already held before this call.
                AComParams.FComParamList.Add(ci);
            }
        }

        public uLoadComparamSpec()
        {
            return;
        }
    }
}

namespace NormeRen
{
    /// <summary> Pointer to a COMPARAM instance </summary>
    public class TCOMParamRef
    {
        public string FIDRef;
        public string FDocRef;

        public EDocTypes FDocType;
        public string FValue;
        public string FDesc;
        public string FProtocolSNRef;
    }
}

namespace NormeRen
{
    /// <summary> Caption definition </summary>
    public class TSDCaption
    {
        public string FID;
        public string FShortName;
        public string FLongName;
    }
}

namespace NormeRen
{
    /// <summary> Service Dialog SD</summary>
    public class TSD
    {
        public string FSI;
        public string FText;
    }
}

namespace NormeRen
{
    /// <summary> Service Dialog Group </summary>
    public class TSDG
    {
        public TSDCaption FSDGCaption;
        public List<TSD> FSDs;
        /// <summary>
        /// Caption and list are created up front, so a new group can be filled directly.
        /// </summary>
        public TSDG()
        {
            FSDGCaption = new TSDCaption();
            FSDs = new List<TSD>();
        }
    }
}

namespace NormeRen
{
    /// <summary> Implement most important keys for DiagService</summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class TDiagService
    {
        public string FID;
        public string FSemantic;
        public FDDRESSING FAddressing;
        public string FShortName;
        public string FLongName;
        public List<TSDG> FSDGList;
        public List<string> FFunctClassRefs;
        public bool AudienceIsSupplier;
        public bool AudienceIsAfterMarket;
        public TDocRefDef FRequestRef;
        public int FServiceID;
        public List<TDocRefDef> FPosResponseRefs;
        public List<TDocRefDef> FNegResponseRefs;
        public string FInherited;
        /// <summary>
        /// This flag is left out of serialized output, while the other public fields are still
        /// written under opt-out mode.
        /// </summary>
        [JsonIgnore]
        public bool FIsOverridden;
        /// <summary>
        /// All lists and the request reference start out allocated, and FInherited starts as an
        /// empty string, not null; FAddressing and the string fields keep their default values.
        /// </summary>
        public TDiagService()
        {
            FSDGList = new List<TSDG>();
            FFunctClassRefs = new List<string>();
            FRequestRef = new TDocRefDef();
            FPosResponseRefs = new List<TDocRefDef>();
            FNegResponseRefs = new List<TDocRefDef>();
            FInherited = "";
        }
    }
}



namespace NormeRen
{
    /// <summary>Functional Class</summary>
    public class TFunctClass
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public string FDesc;
        public string FInherited;
        /// <summary>
        /// FInherited starts as an empty string, as in TDiagService, so comparisons on it need no
        /// null check.
        /// </summary>
        public TFunctClass()
        {
            FInherited = "";
        }
    }
}

namespace NormeRen
{
    /// <summary>Info Component</summary>
    public class TInfoComponent
    {
        public string FID;
        public string FXSIType;
        public string FShortName;
        public string FLongName;
    }
}

namespace NormeRen
{
    /// <summary>Info Component Collection</summary>
    public class TInfoComponents
    {
        public List<TInfoComponent> FInfoComponentList;
        public TInfoComponents()
        {
            FInfoComponentList = new List<TInfoComponent>();
        }
    }
}

namespace NormeRen
{
    /// <summary>Physical Connector Pin</summary>
    public class TVechileConnectorPin
    {
        public string FID;
        public string FType;
        public string FShortName;
        public string FLongName;
        public uint FPINNumber;
    }
}

namespace NormeRen
{
    /// <summary>Physical Connector</summary>
    public class TVehicleConnector
    {
        public string FShortName;
        public string FLongName;
        public List<TVechileConnectorPin> FVehicleConnectorPins;
        /// <summary>
        /// The pin list starts empty, ready for pins to be added.
        /// </summary>
        public TVehicleConnector()
        {
            FVehicleConnectorPins = new List<TVechileConnectorPin>();
        }
    }
}

namespace NormeRen
{
    /// <summary>COMPARAM reference</summary>
    public class TLinkCompramRef
    {
        public string FDocRef;
        public EDocTypes FDocType;
        public string FIDRef;
        public string FValue;
    }
}

namespace NormeRen
{
    /// <summary>Logical Link</summary>
    public class TLogicalLink
    {
        public string FID;
        public string FXSIType;
        public string FShortName;
        public string FLongName;
        public string FPhysicalVehicleLinkRef;
        public TDocRefDef FProtocolRef;
        public TDocRefDef FFunctionalGroupRef;
        public TDocRefDef FBaseVariantRef;
        public List<TDocRefDef> FECUProxyRefs;
        public List<TLinkCompramRef> FLinkComparamRefs;
        /// <summary>
        /// All three reference objects and both lists are allocated here; FPhysicalVehicleLinkRef
        /// and the string fields stay null until assigned.
        /// </summary>
        public TLogicalLink()
        {
            FProtocolRef = new TDocRefDef();
            FFunctionalGroupRef = new TDocRefDef();
            FBaseVariantRef = new TDocRefDef();
            FECUProxyRefs = new List<TDocRefDef>();
            FLinkComparamRefs = new List<TLinkCompramRef>();
        }
    }
}
