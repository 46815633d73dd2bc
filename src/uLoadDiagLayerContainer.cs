/*
 * Copies parsed ODX diagnostic-layer objects into the program's own model: functional groups and
 * ECU variants become TDiagServicePackage entries, and the lists inside them become model lists.
 * LoadFunctionalGroups and LoadECUVariants skip any source entry whose ID is already in the
 * destination, then hand each new entry's parts to gen_new_TDiagServicePackage, which runs the
 * per-section loaders in turn. Each loader appends to a list owned by the caller and returns at
 * once on a null source section. Requests, responses, functional classes and services record the
 * owning package's long name in FInherited. Data object props and units are loaded by their own
 * public methods with the same first-ID-wins rule.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using odxLib;
using LiquidTechnologies.Runtime;

namespace NormeRen
{
    public partial class uLoadDiagLayerContainer
    {
        /// <summary>
        /// Builds one package per functional group and appends it to FFunctionalGroupList.
        /// AFunctionalGroups must be non-null, because its FUNCTIONAL_GROUP list is read without a
        /// check. An empty list adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadFunctionalGroups(TFunctionalGroups ADstFunctionalGroupsObj, FUNCTIONAL_GROUPS AFunctionalGroups)
        {
            // Index order is kept, so packages are appended in source order. The Exists check sees
            // packages added earlier in this same loop, so a duplicate ID later in one source list
            // is also dropped. For example, IDs A, B, A give two packages.
            for (int i = 0; i < AFunctionalGroups.FUNCTIONAL_GROUP.Count; i++)
            {
                FUNCTIONAL_GROUP lFunctionalGroup = AFunctionalGroups.FUNCTIONAL_GROUP[i];

                // A group whose ID is already in the destination is skipped and the first one
                // loaded is kept; the groups after it are still loaded.
                if (ADstFunctionalGroupsObj.FFunctionalGroupList.Exists((TDiagServicePackage ss) => (ss.FID == lFunctionalGroup.ID)))
                {
                    continue;
                }
                else
                {
                    // The properties are passed in the fixed positional order that
                    // gen_new_TDiagServicePackage expects. It casts each argument back to its ODX
                    // type, so a swapped argument throws InvalidCastException unless it is null.
                    ADstFunctionalGroupsObj.FFunctionalGroupList.Add(
                        gen_new_TDiagServicePackage(
                            lFunctionalGroup.ID, // ID:string,
                            lFunctionalGroup.SHORT_NAME, // ShortName:string,
                            lFunctionalGroup.DESC, // Desc:DESCRIPTION,

                            lFunctionalGroup.LONG_NAME != null 
                                ? lFunctionalGroup.LONG_NAME.PrimitiveValue 
                                : "", // LongName:string,

                            lFunctionalGroup.ADMIN_DATA, // AAdminData:ADMIN_DATA,
                            lFunctionalGroup.COMPANY_DATAS, // ACompanyDatas:COMPANY_DATAS,
                            lFunctionalGroup.FUNCT_CLASSS, // AFunctClasss:FUNCT_CLASSS,
                            lFunctionalGroup.PARENT_REFS, // AParentRefs:PARENT_REFS,
                            lFunctionalGroup.DIAG_DATA_DICTIONARY_SPEC, // ADiagDataDictionarySpec:DIAG_DATA_DICTIONARY_SPEC,
                            lFunctionalGroup.DIAG_COMMS, // ADiagComms:DIAG_COMMS,
                            lFunctionalGroup.REQUESTS, // ARequests:REQUESTS,
                            lFunctionalGroup.POS_RESPONSES, // APosResponses:POS_RESPONSES,
                            lFunctionalGroup.NEG_RESPONSES, // ANegResponses:NEG_RESPONSES,
                            lFunctionalGroup.GLOBAL_NEG_RESPONSES, // AGlobalNegResponses:GLOBAL_NEG_RESPONSES,
                            lFunctionalGroup.COMPARAM_REFS, // AComParamRefs:COMPARAM_REFS,
                            null, // AComParamSpecRef:ODXLINK,
                            lFunctionalGroup.IMPORT_REFS  // AImportRefs:IMPORT_REFS
                        ));
                }
                
            }
        }

        /// <summary>
        /// Builds one package per ECU variant and appends it to FECUVariantList. It mirrors
        /// LoadFunctionalGroups argument for argument. AECUVariants must be non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadECUVariants(TECUVariants ADstBaseVariantsObj, ECU_VARIANTS AECUVariants)
        {
            // Duplicate IDs are checked against everything already in FECUVariantList, including
            // packages added by earlier passes of this loop.
            for (int i = 0; i < AECUVariants.ECU_VARIANT.Count; i++)
            {
                ECU_VARIANT lBaseVariant = AECUVariants.ECU_VARIANT[i];

                // A variant whose ID is already present is skipped; later variants are still
                // loaded.
                if (ADstBaseVariantsObj.FECUVariantList.Exists((TDiagServicePackage ss) => (ss.FID == lBaseVariant.ID)))
                {
                    continue;
                }
                else
                {
                    // The spec link argument is null here, so the package's FCOMParamSpecRef is
                    // left as the package constructor made it.
                    ADstBaseVariantsObj.FECUVariantList.Add(
                        gen_new_TDiagServicePackage(
                            lBaseVariant.ID, // ID:string,
                            lBaseVariant.SHORT_NAME, // ShortName:string,
                            lBaseVariant.DESC, // Desc:DESCRIPTION,

                            lBaseVariant.LONG_NAME != null 
                                ? lBaseVariant.LONG_NAME.PrimitiveValue
                                : "", // LongName:string,

                            lBaseVariant.ADMIN_DATA, // AAdminData:ADMIN_DATA,
                            lBaseVariant.COMPANY_DATAS, // ACompanyDatas:COMPANY_DATAS,
                            lBaseVariant.FUNCT_CLASSS, // AFunctClasss:FUNCT_CLASSS,
                            lBaseVariant.PARENT_REFS, // AParentRefs:PARENT_REFS,
                            lBaseVariant.DIAG_DATA_DICTIONARY_SPEC, // ADiagDataDictionarySpec:DIAG_DATA_DICTIONARY_SPEC,
                            lBaseVariant.DIAG_COMMS, // ADiagComms:DIAG_COMMS,
                            lBaseVariant.REQUESTS, // ARequests:REQUESTS,
                            lBaseVariant.POS_RESPONSES, // APosResponses:POS_RESPONSES,
                            lBaseVariant.NEG_RESPONSES, // ANegResponses:NEG_RESPONSES,
                            lBaseVariant.GLOBAL_NEG_RESPONSES, // AGlobalNegResponses:GLOBAL_NEG_RESPONSES,
                            lBaseVariant.COMPARAM_REFS, // AComParamRefs:COMPARAM_REFS,
                            null, // AComParamSpecRef:ODXLINK,
                            lBaseVariant.IMPORT_REFS  // AImportRefs:IMPORT_REFS
                        ));
                }
            }
        }

        /// <summary>
        /// Creates a package from seventeen untyped arguments, and the position of each argument
        /// decides its meaning. The scalar fields are set first. Then each ODX section is handed to
        /// its loader together with the list or object the package owns for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TDiagServicePackage gen_new_TDiagServicePackage(
            /* ID */                    object p_0,
            /* ShortName */             object p_1,
            /* Desc */                  object p_2,
            /* LongName */              object p_3,
            /* AAdminData */            object p_4,
            /* ACompanyDatas */         object p_5,
            /* AFunctClasss */          object p_6,
            /* AParentRefs */           object p_7,
            /* ADiagDataDictionarySpec */object p_8,
            /* ADiagComms */            object p_9,
            /* ARequests */             object p_10,
            /* APosResponses */         object p_11,
            /* ANegResponses */         object p_12,
            /* AGlobalNegResponses */   object p_13,
            /* AComParamRefs */         object p_14,
            /* AComParamSpecRef */      object p_15,
            /* AImportRefs */           object p_16
            )
        {
            TDiagServicePackage lDiagServicePackage = null;

            lDiagServicePackage = new TDiagServicePackage();

            // A direct cast: a null ID or short name stays null, and a non-string value throws.
            lDiagServicePackage.FID = (string)p_0;
            lDiagServicePackage.FShortName = (string)p_1;
            lDiagServicePackage.FLongName = (string)p_3;
            // FParent is cleared explicitly. This code never links a package to its parent object;
            // only FParentRefs records parents, as references.
            lDiagServicePackage.FParent = null;

            // Only the first paragraph of DESCRIPTION is kept, and FDesc is left untouched when
            // there is no description. A DESCRIPTION with no paragraphs would fail on P[0].
            if (p_2 != null)
            {
                lDiagServicePackage.FDesc = ((DESCRIPTION)p_2).P[0].PrimitiveValue;
            }

            LoadAdminData(lDiagServicePackage.FAdminDatas, (ADMIN_DATA)p_4);
            LoadCompanyData(lDiagServicePackage.FCompanyDatas, (COMPANY_DATAS)p_5);
        
            LoadFunctClasses(lDiagServicePackage.FLongName, lDiagServicePackage.FFunctClasses, (FUNCT_CLASSS)p_6);
            LoadParentRefs(lDiagServicePackage.FParentRefs, (PARENT_REFS)p_7);
            LoadDiagDataDictionarySpec(lDiagServicePackage.FLongName, lDiagServicePackage.FDiagDataDictionarySpec, (DIAG_DATA_DICTIONARY_SPEC)p_8);
            LoadDiagComms(lDiagServicePackage.FLongName, lDiagServicePackage.FDiagComms, (DIAG_COMMS)p_9);
            LoadRequests(lDiagServicePackage.FLongName, lDiagServicePackage.FRequests, (REQUESTS)p_10);
            LoadPosResponses(lDiagServicePackage.FLongName, lDiagServicePackage.FPosResponses, (POS_RESPONSES)p_11);
            LoadNegResponses(lDiagServicePackage.FLongName, lDiagServicePackage.FNegResponses, (NEG_RESPONSES)p_12);
            LoadGlobalNegResponses(lDiagServicePackage.FLongName, lDiagServicePackage.FGlobalNegResponses, (GLOBAL_NEG_RESPONSES)p_13);
            LoadComParamRefs(lDiagServicePackage.FCOMParamRefs, (COMPARAM_REFS)p_14);

            // The spec link is optional. LoadDocRef runs only when a link is supplied, which only
            // protocols do.
            if (p_15 != null)
            {
                LoadDocRef(lDiagServicePackage.FCOMParamSpecRef, (ODXLINK)p_15);
            }

            LoadImportRefs(lDiagServicePackage.FImportRefs, (IMPORT_REFS)p_16);

            return lDiagServicePackage;
        }
        
        /// <summary>
        /// Appends one TGeneralReqAndRes per REQUEST and stamps it with the owning package's long
        /// name. A null section adds nothing, but each request's params_ must be non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadRequests(string ALongName, List<TGeneralReqAndRes> ARequests, REQUESTS ASrcRequests)
        {
            if (ASrcRequests != null)
            {
                 for (int i = 0; i < ASrcRequests.REQUEST.Count; i++)
                 {
                     // The request is added to the list before its fields are filled. The list
                     // holds the reference, so the later assignments still show through it.
                     TGeneralReqAndRes lReq = new TGeneralReqAndRes();
                     lReq.FInherited = ALongName;
                     ARequests.Add(lReq);
                    REQUEST lSrcRequest = ASrcRequests.REQUEST[i];

                    lReq.FID = lSrcRequest.ID;

                    lReq.FShortName = lSrcRequest.SHORT_NAME;
                    lReq.FLongName = lSrcRequest.LONG_NAME != null ? lSrcRequest.LONG_NAME.PrimitiveValue : "";
                    
                    // Params are converted one by one through LoadParams and kept in source order
                    // in FParams.
                    for (int j = 0; j < lSrcRequest.params_.PARAM.Count; j++)
                    {
                        TDiagPara lDiagPara = new TDiagPara();

                        IPARAM lParam = lSrcRequest.params_.PARAM[j];

                        LoadParams(lDiagPara, lParam);

                        lReq.FParams.Add(lDiagPara);
                    }

                    // The service ID is taken only after the loop above, once the request's ID,
                    // names and params are in place. Calling GetServiceID before the params loop
                    // would see an empty FParams.
                    lReq.FServiceID = lReq.GetServiceID();
                 }
            }
        }

        /// <summary>
        /// Turns each IMPORT_REF into a fresh TDocRefDef filled by LoadDocRef and appends it. A
        /// null section adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadImportRefs(List<TDocRefDef> ADstImportRefs, IMPORT_REFS ASrcImportRefs)
        {
            if (ASrcImportRefs == null)
            {
                return;
            }

            for (int i = 0; i < ASrcImportRefs.IMPORT_REF.Count; i++)
            {
                    TDocRefDef lImportRef = new TDocRefDef();
                     LoadDocRef(lImportRef, ASrcImportRefs.IMPORT_REF[i]);
                     ADstImportRefs.Add(lImportRef);
            }
        }

        /// <summary>
        /// Copies each PARENT_REF as plain reference data: document ref, document type, ID ref and
        /// the source object's type name. The referenced parent is not resolved here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadParentRefs(List<TParentRef> ADstParentRefs, PARENT_REFS ASrcParentRefs)
        {
            if (ASrcParentRefs == null)
            {
                return;
            }

            for (int i = 0; i < ASrcParentRefs.PARENT_REF.Count; i++)
            {
                TParentRef lRef = new TParentRef();

                lRef.FDocRef = ASrcParentRefs.PARENT_REF[i].DOCREF;
                // DOCTYPE is optional in the source, and a missing value maps to EDocTypes.Undef,
                // so FDocType is always set.
                if (ASrcParentRefs.PARENT_REF[i].DOCTYPE.HasValue)
                {
                    lRef.FDocType = ASrcParentRefs.PARENT_REF[i].DOCTYPE.Value;
                }
                else
                {
                    lRef.FDocType = EDocTypes.Undef;
                }
                lRef.FIDRef = ASrcParentRefs.PARENT_REF[i].ID_REF;
                // Stores the full .NET type name of the source object, namespace included. This
                // keeps which PARENT_REF subtype was parsed.
                lRef.FXSIType = ASrcParentRefs.PARENT_REF[i].GetType().ToString();

                ADstParentRefs.Add(lRef);
            }
        }

        /// <summary>
        /// Same shape as LoadRequests, but for positive responses, and no service ID is derived.
        /// Each POS_RESPONSE must have a non-null params_.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadPosResponses(string ALongName, List<TGeneralReqAndRes> ADstPosResponses, POS_RESPONSES ASrcPosResponses)
        {
            if (ASrcPosResponses == null)
            {
                return;
            }

            for (int i = 0; i < ASrcPosResponses.POS_RESPONSE.Count; i++)
            {

                POS_RESPONSE lSrcResponse = ASrcPosResponses.POS_RESPONSE[i];

                TGeneralReqAndRes lResponse = new TGeneralReqAndRes();
                lResponse.FInherited = ALongName;
                // The response is added before it is filled, which is safe because only the
                // reference is stored.
                ADstPosResponses.Add(lResponse);

                lResponse.FID = lSrcResponse.ID;
                lResponse.FShortName = lSrcResponse.SHORT_NAME;
                lResponse.FLongName = lSrcResponse.LONG_NAME != null? lSrcResponse.LONG_NAME.PrimitiveValue:"";
                
                for (int j = 0; j < lSrcResponse.params_.PARAM.Count; j++)
                {
                    TDiagPara lDiagPara1 = new TDiagPara();

                    IPARAM lParam1 = lSrcResponse.params_.PARAM[j];

                    LoadParams(lDiagPara1, lParam1);

                 lResponse.FParams.Add(lDiagPara1);
                }
            }
        }

        /// <summary>
        /// Identical to LoadPosResponses except for the source type. Each NEG_RESPONSE becomes a
        /// TGeneralReqAndRes carrying ALongName in FInherited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadNegResponses(string ALongName, List<TGeneralReqAndRes> ADstNegResponses, NEG_RESPONSES ASrcNegResponses)
        {
            if (ASrcNegResponses == null)
            {
                return;
            }

            for (int i = 0; i < ASrcNegResponses.NEG_RESPONSE.Count; i++)
            {

                NEG_RESPONSE lSrcResponse = ASrcNegResponses.NEG_RESPONSE[i];

                TGeneralReqAndRes lResponse = new TGeneralReqAndRes();
                lResponse.FInherited = ALongName;
                ADstNegResponses.Add(lResponse);

                lResponse.FID = lSrcResponse.ID;
                lResponse.FShortName = lSrcResponse.SHORT_NAME;
                lResponse.FLongName = lSrcResponse.LONG_NAME != null? lSrcResponse.LONG_NAME.PrimitiveValue:"";
                
                for (int j = 0; j < lSrcResponse.params_.PARAM.Count; j++)
                {
                    TDiagPara lDiagPara1 = new TDiagPara();

                    IPARAM lParam1 = lSrcResponse.params_.PARAM[j];

                    LoadParams(lDiagPara1, lParam1);

                 lResponse.FParams.Add(lDiagPara1);
                }
            }
        }

        /// <summary>
        /// Copies each COMPARAM_REF into a TCOMParamRef and appends it. Unlike the response
        /// loaders, this one takes no long name, so FInherited is not set on these entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadComParamRefs(List<TCOMParamRef> ADstComparamRefs, COMPARAM_REFS ASrcComparamRefs)
        {
            if (ASrcComparamRefs == null)
            {
                return;
            }

            for (int i = 0; i < ASrcComparamRefs.COMPARAM_REF.Count; i++)
            {

                COMPARAM_REF lRef = ASrcComparamRefs.COMPARAM_REF[i];

                TCOMParamRef lComParamRef = new TCOMParamRef();

                lComParamRef.FIDRef = lRef.ID_REF;
                lComParamRef.FDocRef = lRef.DOCREF;
                // A missing DOCTYPE becomes EDocTypes.Undef, as in LoadParentRefs.
                if (lRef.DOCTYPE.HasValue)
                {
                    lComParamRef.FDocType = lRef.DOCTYPE.Value;
                }
                else
                {
                    lComParamRef.FDocType = EDocTypes.Undef;
                }
                lComParamRef.FValue = lRef.VALUE;
                // Only the first description paragraph is copied. FDesc and FProtocolSNRef are
                // left unset when their source is absent, rather than set to "".
                if (lRef.DESC != null)
                {
                    lComParamRef.FDesc = lRef.DESC.P[0].PrimitiveValue;
                }
                if (lRef.PROTOCOL_SNREF != null)
                {
                    lComParamRef.FProtocolSNRef = lRef.PROTOCOL_SNREF.SHORT_NAME;
                }
                ADstComparamRefs.Add(lComParamRef);
            }
        }

        /// <summary>
        /// Same pattern as LoadNegResponses, for global negative responses. Each entry gets
        /// ALongName in FInherited, and params_ must be non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadGlobalNegResponses(string ALongName, List<TGeneralReqAndRes> ADstGlobalNegResponses, GLOBAL_NEG_RESPONSES ASrcGlobalNegResponses)
        {
            if (ASrcGlobalNegResponses == null)
            {
                return;
            }

            for (int i = 0; i < ASrcGlobalNegResponses.GLOBAL_NEG_RESPONSE.Count; i++)
            {

                GLOBAL_NEG_RESPONSE lSrcResponse = ASrcGlobalNegResponses.GLOBAL_NEG_RESPONSE[i];

                TGeneralReqAndRes lResponse = new TGeneralReqAndRes();
                lResponse.FInherited = ALongName;
                ADstGlobalNegResponses.Add(lResponse);

                lResponse.FID = lSrcResponse.ID;
                lResponse.FShortName = lSrcResponse.SHORT_NAME;
                lResponse.FLongName = lSrcResponse.LONG_NAME != null? lSrcResponse.LONG_NAME.PrimitiveValue:"";
                
                for (int j = 0; j < lSrcResponse.params_.PARAM.Count; j++)
                {
                    TDiagPara lDiagPara1 = new TDiagPara();

                    IPARAM lParam1 = lSrcResponse.params_.PARAM[j];

                    LoadParams(lDiagPara1, lParam1);

                 lResponse.FParams.Add(lDiagPara1);
                }
            }
        }

        /// <summary>
        /// Appends one TFunctClass per FUNCT_CLASS, tagged with the owning package's long name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadFunctClasses(string ALongName, List<TFunctClass> ADstFunctClasses, FUNCT_CLASSS ASrcFunctClasses)
        {
            if (ASrcFunctClasses == null)
            {
                return;
            }

            for (int i = 0; i < ASrcFunctClasses.FUNCT_CLASS.Count; i++)
            {

                FUNCT_CLASS lSrcFunctClass = ASrcFunctClasses.FUNCT_CLASS[i];

                // loads the functional classes
                TFunctClass lFunctClass = new TFunctClass();
                ADstFunctClasses.Add(lFunctClass);

                lFunctClass.FID = lSrcFunctClass.ID;
                lFunctClass.FInherited = ALongName;
                lFunctClass.FShortName = lSrcFunctClass.SHORT_NAME;
                lFunctClass.FLongName = lSrcFunctClass.LONG_NAME != null? lSrcFunctClass.LONG_NAME.PrimitiveValue:"";
                
                // FDesc is always set: the first paragraph when a description exists, otherwise
                // "". Callers never see null here.
                if (lSrcFunctClass.DESC != null)
                {
                 lFunctClass.FDesc = lSrcFunctClass.DESC.P[0].PrimitiveValue;
                }
                else
                {
                    lFunctClass.FDesc = "";
                }
            }
        }

        /// <summary>
        /// Converts the DIAG_SERVICE entries of a DIAG_COMMS section into TDiagService objects.
        /// References to requests, responses and functional classes are stored as IDs or doc refs,
        /// not resolved objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadDiagComms(string ALongName, List<TDiagService> ADstDiagComms, DIAG_COMMS ASrcDiagComms)
        {
            if (ASrcDiagComms == null)
            {
                return;
            }

            // loads the Diag Comms
            for (int i = 0; i < ASrcDiagComms.DIAG_COMMS_Choice.Count; i++)
            {

                // Each entry is a nested choice. Only entries whose inner choice holds a
                // DIAG_SERVICE produce output, and any other choice kind is silently skipped. For
                // example, three entries with one service give one TDiagService.
                DIAG_SERVICE lSrcDiagService = ASrcDiagComms.DIAG_COMMS_Choice[i].DIAG_COMMS_Choice_Choice.DIAG_SERVICE;

                if (lSrcDiagService != null)
                   {
                    TDiagService lDiagService = new TDiagService();
                    ADstDiagComms.Add(lDiagService);

                    lDiagService.FID = lSrcDiagService.ID;

                    lDiagService.FInherited = ALongName;
                    lDiagService.FSemantic = lSrcDiagService.SEMANTIC;
                    // A service without ADDRESSING takes the ODX default, PHYSICAL.
                    lDiagService.FAddressing = lSrcDiagService.ADDRESSING ?? FDDRESSING.PHYSICAL;

                    lDiagService.FShortName = lSrcDiagService.SHORT_NAME;
                    lDiagService.FLongName = lSrcDiagService.LONG_NAME != null? lSrcDiagService.LONG_NAME.PrimitiveValue:"";

                    // SDGs are copied into the service's own FSDGList by LoadSDGs.
                    LoadSDGs(lDiagService.FSDGList, lSrcDiagService.SDGS);

                    // Only the ID_REF strings are kept, in source order. An absent
                    // FUNCT_CLASS_REFS leaves the list empty.
                    if (lSrcDiagService.FUNCT_CLASS_REFS != null)
                    {
                        for (int j = 0; j < lSrcDiagService.FUNCT_CLASS_REFS.FUNCT_CLASS_REF.Count; j++)
                        {
                        lDiagService.FFunctClassRefs.Add(lSrcDiagService.FUNCT_CLASS_REFS.FUNCT_CLASS_REF[j].ID_REF);
                        }
                    }

                    // Both audience flags are always assigned. A missing AUDIENCE element, or a
                    // missing attribute inside it, counts as false.
                    if (lSrcDiagService.AUDIENCE != null)
                    {
                        if (lSrcDiagService.AUDIENCE.IS_SUPPLIER.HasValue)
                        {
                            lDiagService.AudienceIsSupplier = lSrcDiagService.AUDIENCE.IS_SUPPLIER.Value;
                        }
                        else
                        {
                            lDiagService.AudienceIsSupplier = false;
                        }
                        if (lSrcDiagService.AUDIENCE.IS_AFTERMARKET.HasValue)
                        {
                         lDiagService.AudienceIsAfterMarket = lSrcDiagService.AUDIENCE.IS_AFTERMARKET.Value;
                        }
                        else
                        {
                         lDiagService.AudienceIsAfterMarket = false;
                        }
                    }
                    else
                    {
                        lDiagService.AudienceIsSupplier = false;
                        lDiagService.AudienceIsAfterMarket = false;
                    }

                    // REQUEST_REF is passed through without a null check, unlike the response ref
                    // lists below.
                    LoadDocRef(lDiagService.FRequestRef, lSrcDiagService.REQUEST_REF);

                    if (lSrcDiagService.POS_RESPONSE_REFS != null)
                    {
                        // Each positive response ref gets its own TDocRefDef. It is appended first
                        // and filled by LoadDocRef afterwards.
                        for (int j1 = 0; j1 < lSrcDiagService.POS_RESPONSE_REFS.POS_RESPONSE_REF.Count; j1++)
                        {
                            TDocRefDef lRef = new TDocRefDef();
                            lDiagService.FPosResponseRefs.Add(lRef);
                            LoadDocRef(lRef, lSrcDiagService.POS_RESPONSE_REFS.POS_RESPONSE_REF[j1]);
                        }
                    }

                    if (lSrcDiagService.NEG_RESPONSE_REFS != null)
                    {
                        // Negative response refs follow the same append-then-fill order, in
                        // FNegResponseRefs.
                        for (int j2 = 0; j2 < lSrcDiagService.NEG_RESPONSE_REFS.NEG_RESPONSE_REF.Count; j2++)
                        {
                            TDocRefDef lRef = new TDocRefDef();
                            lDiagService.FNegResponseRefs.Add(lRef);
                            LoadDocRef(lRef, lSrcDiagService.NEG_RESPONSE_REFS.NEG_RESPONSE_REF[j2]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends each DATA-OBJECT-PROP whose ID is not in the destination yet, so the first
        /// definition of an ID loaded wins. A null source adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadDataObjectProps(TDataObjectProps ADstDataObjectProps, DATA_OBJECT_PROPS ASrcDataObjectProps)
        {
            // Without this guard, the foreach below would throw on a missing section.
            if (ASrcDataObjectProps == null)
            {
                return;
            }

            foreach (DATA_OBJECT_PROP lSrcDop in ASrcDataObjectProps.DATA_OBJECT_PROP)
            {
                // CheckExisting scans the whole destination list, including props added earlier in
                // this loop. A repeated ID in the same source is therefore dropped too.
                if (CheckExisting(ADstDataObjectProps, lSrcDop.ID))
                {
                    continue;
                }

                TDataObjectProp lDop = new TDataObjectProp();
                lDop.FID = lSrcDop.ID;
                lDop.FShortName = lSrcDop.SHORT_NAME;
                lDop.FLongName = lSrcDop.LONG_NAME != null ? lSrcDop.LONG_NAME.PrimitiveValue : "";
                // The description keeps only its first paragraph, and both text fields default to
                // "" when absent.
                lDop.FDesc = lSrcDop.DESC != null ? lSrcDop.DESC.P[0].PrimitiveValue : "";

                // The coded type is loaded first, because the compu method reads its base data
                // type.
                LoadDiagCodedType(lDop.FDiagCodedType, lSrcDop.DIAG_CODED_TYPE);
                // Without a COMPU_METHOD, FCompMethod stays as the TDataObjectProp constructor
                // made it.
                if (lSrcDop.COMPU_METHOD != null)
                {
                    LoadCompuMethod(lDop.FCompMethod, lSrcDop.COMPU_METHOD, lDop.FDiagCodedType.FBaseDataType);
                }
                // LoadConstraint is called even when INTERNAL_CONSTR is absent.
                LoadConstraint(lDop.FInternalConstr, lSrcDop.INTERNAL_CONSTR);
                if (lSrcDop.PHYSICAL_TYPE != null)
                {
                    // The enum value is stored by its name string. An absent DISPLAY_RADIX becomes
                    // "". With no PHYSICAL_TYPE, both fields keep their constructed values.
                    lDop.FPhysicalType.FBaseDataType = lSrcDop.PHYSICAL_TYPE.BASE_DATA_TYPE.ToString();
                    lDop.FPhysicalType.FDisplayRadix = lSrcDop.PHYSICAL_TYPE.DISPLAY_RADIX != null ? lSrcDop.PHYSICAL_TYPE.DISPLAY_RADIX.Value.ToString() : "";
                }

                ADstDataObjectProps.FDataObjectPropList.Add(lDop);
            }
        }

        /// <summary>
        /// Appends each UNIT whose ID is not in the destination yet. A null source adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadUnitSpec(TUnitSpecs ADstUnitSpecs, UNIT_SPEC ASrcUnitSpec)
        {
            // Returns when either the spec or its UNITS list is missing, so nothing is added in
            // both cases.
            if (ASrcUnitSpec == null || ASrcUnitSpec.UNITS == null)
            {
                return;
            }

            foreach (UNIT lSrcUnit in ASrcUnitSpec.UNITS.UNIT)
            {
                // The first unit with a given ID wins. The check sees units added earlier in this
                // same loop.
                if (ADstUnitSpecs.FUnitSpecList.Exists((TUnitSpec u) => (u.FID == lSrcUnit.ID)))
                {
                    continue;
                }

                TUnitSpec lUnit = new TUnitSpec();
                lUnit.FID = lSrcUnit.ID;
                lUnit.FShortName = lSrcUnit.SHORT_NAME;
                lUnit.FLongName = lSrcUnit.LONG_NAME != null ? lSrcUnit.LONG_NAME.PrimitiveValue : "";
                lUnit.FDisplayName = lSrcUnit.DISPLAY_NAME;
                ADstUnitSpecs.FUnitSpecList.Add(lUnit);
            }
        }

        /// <summary>
        /// Returns true when any prop in the list has exactly AID. The comparison is the ordinal,
        /// case-sensitive string ==. The scan is linear, so loading n props costs about n²/2
        /// comparisons. An empty list returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckExisting(TDataObjectProps ADataObjectProps, string AID)
        {
            for (int i = 0; i < ADataObjectProps.FDataObjectPropList.Count; i++)
            {
                if (ADataObjectProps.FDataObjectPropList[i].FID == AID)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
