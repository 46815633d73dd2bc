/*
 * Holds one diagnostic service package, serialized with Json.NET, and resolves what it inherits
 * from a parent package. SyncInheritedInfo builds the FReal lists by walking the parent's already
 * merged lists. Where a local entry has the same FID it takes the parent entry's place, and the
 * remaining local entries are appended, so a parent must be synced before its children.
 * LoadToTreeUI then reads the merged services and looks up each one's request to get a service ID.
 * GetServieType turns that ID into a category, which picks the tree node the service is filed
 * under.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace NormeRen
{
    /// <summary>
    /// With OptOut, every public field is written and read unless it is marked JsonIgnore, so the
    /// package's own lists are persisted while the parent link and the merged lists are not.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class TDiagServicePackage
    {
        /// <summary>
        /// Set by SyncInheritedInfo. It is excluded from JSON so serialization does not follow the
        /// link up into the parent package's object graph.
        /// </summary>
        [field: JsonIgnore]
        public TDiagServicePackage FParent;
        public string FID;
        public string FType;
        public string FShortName;
        public string FLongName;
        public string FDesc;
        /// <summary>
        /// The own-data members start as empty objects and lists, so the merge loops can run on a
        /// new package that has had nothing added.
        /// </summary>
        public TAdminDatas FAdminDatas = new TAdminDatas();
        public TCompanyDatas FCompanyDatas = new TCompanyDatas();
        public List<TFunctClass> FFunctClasses = new List<TFunctClass>();
        public TDiag_Data_Dictionary_Spec FDiagDataDictionarySpec = new TDiag_Data_Dictionary_Spec();
        /// <summary>
        /// These lists hold only this package's own entries; the view that includes inherited
        /// entries is in the matching FReal list.
        /// </summary>
        public List<TDiagService> FDiagComms = new List<TDiagService>();
        public List<TGeneralReqAndRes> FRequests = new List<TGeneralReqAndRes>();
        public List<TGeneralReqAndRes> FPosResponses = new List<TGeneralReqAndRes>();
        public List<TGeneralReqAndRes> FNegResponses = new List<TGeneralReqAndRes>();
        public List<TGeneralReqAndRes> FGlobalNegResponses = new List<TGeneralReqAndRes>();
        public List<TCOMParamRef> FCOMParamRefs = new List<TCOMParamRef>();
        public List<TDocRefDef> FImportRefs = new List<TDocRefDef>();
        public List<TParentRef> FParentRefs = new List<TParentRef>();
        public TDocRefDef FCOMParamSpecRef = new TDocRefDef();

        /// <summary>
        /// Computed by SyncInheritedInfo and not persisted, so they stay null until it runs.
        /// Without a parent they are the very same list objects as the own lists, not copies, so
        /// adding to one adds to the other.
        /// </summary>
        [JsonIgnore]
        public List<TDiagService> FRealDiagComms;
        [JsonIgnore]
        public List<TGeneralReqAndRes> FRealRequests;
        [JsonIgnore]
        public List<TGeneralReqAndRes> FRealPosResponses;
        [JsonIgnore]
        public List<TGeneralReqAndRes> FRealNegResponses;
        [JsonIgnore]
        public List<TGeneralReqAndRes> FRealGlobalNegResponses;

        /// <summary>
        /// Returns the first local service whose FID equals id, or null. It also sets FIsOverridden
        /// on that match, and the append pass in SyncInheritedInfo relies on that flag to skip
        /// entries that already took a parent entry's place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        TDiagService FindDiagService(string id)
        {
            TDiagService result = null;
            for (int i = 0; i < FDiagComms.Count; i++)
                if (id == FDiagComms[i].FID)
                {
                    result = FDiagComms[i];
                    result.FIsOverridden = true;
                    break;
                }
            return result;
        }
        /// <summary>
        /// Same lookup-and-mark pattern as FindDiagService, over FRequests; the three methods below
        /// repeat it for the positive, negative and global negative response lists.
        /// </summary>
        TGeneralReqAndRes FindRequest(string id)
        {
            TGeneralReqAndRes result = null;
            for (int i = 0; i < FRequests.Count; i++)
                if (id == FRequests[i].FID)
                {
                    result = FRequests[i];
                    result.FIsOverridden = true;
                    break;
                }
            return result;
        }
        TGeneralReqAndRes FindPosResponse(string id)
        {
            TGeneralReqAndRes result = null;
            for (int i = 0; i < FPosResponses.Count; i++)
                if (id == FPosResponses[i].FID)
                {
                    result = FPosResponses[i];
                    result.FIsOverridden = true;
                    break;
                }
            return result;
        }
        TGeneralReqAndRes FindNegResponse(string id)
        {
            TGeneralReqAndRes result = null;
            for (int i = 0; i < FNegResponses.Count; i++)
                if (id == FNegResponses[i].FID)
                {
                    result = FNegResponses[i];
                    result.FIsOverridden = true;
                    break;
                }
            return result;
        }
        TGeneralReqAndRes FindGlobalNegResponse(string id)
        {
            TGeneralReqAndRes result = null;
            for (int i = 0; i < FGlobalNegResponses.Count; i++)
                if (id == FGlobalNegResponses[i].FID)
                {
                    result = FGlobalNegResponses[i];
                    result.FIsOverridden = true;
                    break;
                }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SyncInheritedInfo(TDiagServicePackage AParent)
        {
            FParent = AParent;
            // A null parent makes this package a root: its merged view is just its own lists.
            if (FParent == null)
            {
                FRealDiagComms = FDiagComms;
                FRealRequests = FRequests;
                FRealPosResponses = FPosResponses;
                FRealNegResponses = FNegResponses;
                FRealGlobalNegResponses = FGlobalNegResponses;
                return;
            }

            // Example: parent merged [A, B], local [B2 with B's FID, C]. The first pass yields [A,
            // B2] and marks B2 overridden; the second pass appends C, giving [A, B2, C]. Parent
            // order is kept, overrides stay in place, and new local entries go at the end.
            FRealRequests = new List<TGeneralReqAndRes>();
            // Reads the parent's FRealRequests, which exist only if the parent's SyncInheritedInfo
            // already ran, so packages must be synced from root to leaf.
            for (int num = 0; num < FParent.FRealRequests.Count; num++)
            {
                TGeneralReqAndRes localFindRequest = FindRequest(FParent.FRealRequests[num].FID);
                if (localFindRequest == null)
                    FRealRequests.Add(FParent.FRealRequests[num]);
                else
                    FRealRequests.Add(localFindRequest);
            }
            // Only local entries left unmatched by the first pass are appended. If two local
            // entries share an FID, only the first is marked, so the second is appended as well.
            for (int num = 0; num < FRequests.Count; num++)
                if (!FRequests[num].FIsOverridden)
                    FRealRequests.Add(FRequests[num]);

            FRealPosResponses = new List<TGeneralReqAndRes>();
            for (int j = 0; j < FParent.FRealPosResponses.Count; j++)
            {
                TGeneralReqAndRes localFindPosResponse = FindPosResponse(FParent.FRealPosResponses[j].FID);
                if (localFindPosResponse == null)
                    FRealPosResponses.Add(FParent.FRealPosResponses[j]);
                else
                    FRealPosResponses.Add(localFindPosResponse);
            }
            for (int j = 0; j < FPosResponses.Count; j++)
                if (!FPosResponses[j].FIsOverridden)
                    FRealPosResponses.Add(FPosResponses[j]);

            FRealNegResponses = new List<TGeneralReqAndRes>();
            for (int k = 0; k < FParent.FRealNegResponses.Count; k++)
            {
                TGeneralReqAndRes localFindNegResponse = FindNegResponse(FParent.FRealNegResponses[k].FID);
                if (localFindNegResponse == null)
                    FRealNegResponses.Add(FParent.FRealNegResponses[k]);
                else
                    FRealNegResponses.Add(localFindNegResponse);
            }
            for (int k = 0; k < FNegResponses.Count; k++)
                if (!FNegResponses[k].FIsOverridden)
                    FRealNegResponses.Add(FNegResponses[k]);

            FRealGlobalNegResponses = new List<TGeneralReqAndRes>();
            for (int l = 0; l < FParent.FRealGlobalNegResponses.Count; l++)
            {
                TGeneralReqAndRes localFindGlobalNegResponse = FindGlobalNegResponse(FParent.FRealGlobalNegResponses[l].FID);
                if (localFindGlobalNegResponse == null)
                    FRealGlobalNegResponses.Add(FParent.FRealGlobalNegResponses[l]);
                else
                    FRealGlobalNegResponses.Add(localFindGlobalNegResponse);
            }
            for (int l = 0; l < FGlobalNegResponses.Count; l++)
                if (!FGlobalNegResponses[l].FIsOverridden)
                    FRealGlobalNegResponses.Add(FGlobalNegResponses[l]);

            // Services are merged by the same rule. Each of the five merge blocks touches only its
            // own pair of lists, so their order does not affect the result.
            FRealDiagComms = new List<TDiagService>();
            for (int m = 0; m < FParent.FRealDiagComms.Count; m++)
            {
                TDiagService localFindDiagService = FindDiagService(FParent.FRealDiagComms[m].FID);
                if (localFindDiagService == null)
                    FRealDiagComms.Add(FParent.FRealDiagComms[m]);
                else
                    FRealDiagComms.Add(localFindDiagService);
            }
            for (int m = 0; m < FDiagComms.Count; m++)
                if (!FDiagComms[m].FIsOverridden)
                    FRealDiagComms.Add(FDiagComms[m]);
        }

        /// <summary>
        /// Searches the merged requests, so a service can refer to a request inherited from the
        /// parent. Returns the first entry whose FID matches, or null when none does.
        /// </summary>
        private TGeneralReqAndRes FindRequestById(string request)
        {
            for (int i = 0; i < this.FRealRequests.Count; i++)
            {
                if (this.FRealRequests[i].FID == request)
                {
                    return this.FRealRequests[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Maps a numeric service ID into one of six categories using fixed sets; for example 47
        /// gives TD_IO_CONTROL and 53 gives TD_UPLOAD_DOWNLOAD.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TDiagServiceType GetServieType(int AID)
        {
            if (AID == 16 || AID == 17 || AID == 39 || AID == 40 || AID == 62 || AID == 133 || AID == 135)
            {
                return TDiagServiceType.TD_DIAG_AND_COM_MANAGEMENT;
            }
            if (AID == 34 || AID == 35 || AID == 36 || AID == 42 || AID == 46 || AID == 61 || AID == 1)
            {
                return TDiagServiceType.TD_DATA_TRANSMISSION;
            }
            if (AID == 20 || AID == 25 || AID == 4)
            {
                return TDiagServiceType.TD_STORED_DATA_TRANSMISSION;
            }
            if (AID == 47)
            {
                return TDiagServiceType.TD_IO_CONTROL;
            }
            if (AID == 49)
            {
                return TDiagServiceType.TD_REMOTE_ROUTINE;
            }
            if (AID == 52 || AID == 53 || AID == 54 || AID == 55)
            {
                return TDiagServiceType.TD_UPLOAD_DOWNLOAD;
            }
            // Any ID outside the sets above reaches this modal box, which blocks until it is
            // dismissed. During tree loading this happens once for each service with an unknown
            // ID.
            MessageBox.Show("h?Wp]?W[k?WMt?WL!?Wr");
            return TDiagServiceType.TD_UNDEF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadToTreeUI(TreeNode AParentNode)
        {
            // Must run after SyncInheritedInfo, since it reads FRealDiagComms and FRealRequests.
            // It adds one node under AParentNode holding six category nodes, which are created
            // even when no service lands in them.
            TreeNode treeNode = AParentNode.Nodes.Add("?C$>");
            TreeNode dataNode = treeNode.Nodes.Add("?BIE<D<>");
            TreeNode diagNode = treeNode.Nodes.Add("?>4;>=B");
            TreeNode ioNode = treeNode.Nodes.Add("?8O0OB8;H<");
            TreeNode routineNode = treeNode.Nodes.Add("?51504AB");
            TreeNode storedNode = treeNode.Nodes.Add("?9=8:0F88");
            TreeNode uploadNode = treeNode.Nodes.Add("?2=A");
            for (int i = 0; i < this.FRealDiagComms.Count; i++)
            {
                TDiagService diagService = FRealDiagComms[i];
                TGeneralReqAndRes tGeneralReqAndRes = FindRequestById(diagService.FRequestRef.FIdRef);
                // A service whose request reference matches no merged request has no service ID
                // to sort it by, so it is left out of the tree.
                if (tGeneralReqAndRes == null)
                    continue;
                TreeNode treeNode2;
                // Example: a request whose FServiceID is 49 maps to TD_REMOTE_ROUTINE, so the
                // service is added under routineNode.
                switch (GetServieType(tGeneralReqAndRes.FServiceID))
                {
                    case TDiagServiceType.TD_DATA_TRANSMISSION:
                        treeNode2 = dataNode;
                        break;
                    case TDiagServiceType.TD_DIAG_AND_COM_MANAGEMENT:
                        treeNode2 = diagNode;
                        break;
                    case TDiagServiceType.TD_IO_CONTROL:
                        treeNode2 = ioNode;
                        break;
                    case TDiagServiceType.TD_REMOTE_ROUTINE:
                        treeNode2 = routineNode;
                        break;
                    case TDiagServiceType.TD_STORED_DATA_TRANSMISSION:
                        treeNode2 = storedNode;
                        break;
                    case TDiagServiceType.TD_UPLOAD_DOWNLOAD:
                        treeNode2 = uploadNode;
                        break;
                    // TD_UNDEF comes here, so after the message box the service is simply not
                    // added to the tree.
                    default:
                        treeNode2 = null;
                        break;
                }
                if (treeNode2 != null)
                {
                    // The label joins the service's long name, the request PDU text from
                    // GetRequestPDU, a fixed string and FInherited, in that order.
                    treeNode2.Nodes.Add(diagService.FLongName + tGeneralReqAndRes.GetRequestPDU() + "?<.$=?C;" + diagService.FInherited);
                }
            }
            // These six nodes are siblings of the services node directly under AParentNode, and no
            // children are added to them.
            AParentNode.Nodes.Add("?5#=84AB");
            AParentNode.Nodes.Add("?1==F89?3=H");
            AParentNode.Nodes.Add("?0IE;J:");
            AParentNode.Nodes.Add("?5??E=8@F1OB8;H");
            AParentNode.Nodes.Add("?4L0=D=@2?B0=");
            AParentNode.Nodes.Add("?8EF@$=?C;");
        }
    }
}
