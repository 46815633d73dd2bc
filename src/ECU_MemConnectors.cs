/*
 * Data holders that tie a memory segment to its descriptions. A TECUMemConnector names its segment
 * only through the FECUMemRef string, not an object link, and carries session descriptions, ident
 * descriptions and document references in lists its constructor creates empty. TECUMemConnectors
 * simply collects connectors.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace NormeRen
{
    /// <summary>
    /// An unset EDocTypes field defaults to dDiagLayer, the zero value, not Undef.
    /// </summary>
    public enum EDocTypes {dDiagLayer, dMemory, Security, dFlash, dEcuSharedData, Undef };

    public class TDocRefDef //for diag layers and memory sections
    {        
        public string FDocRef;
        public EDocTypes FDocType;
        public string FIdRef;
    }

    public class TECUMemConnector  //Memory Connection is like DiagComm connection: it contains sessiondescs, identdescs and refs to layers
    {
        public string FID;
        public string FShortName;
        public string FLongName;

        public List<TSessionDesc> FSessionDescs;
        public List<TIdentDesc> FIdentDescs;
        public string FECUMemRef;

        public List<TDocRefDef> FLayerRefs;
        public TECUMemConnector()
        {
            FSessionDescs = new List<TSessionDesc>();
            FIdentDescs = new List<TIdentDesc>();
            FLayerRefs = new List<TDocRefDef>();
        }
    }

    public class TECUMemConnectors
    {
        public List<TECUMemConnector> FECUMemConnectorList;
        public TECUMemConnectors()
        {
            FECUMemConnectorList = new List<TECUMemConnector>();
        }
    }
}
