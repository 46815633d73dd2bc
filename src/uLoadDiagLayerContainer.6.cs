/*
 * Copies ODX elements read through odxLib into the program's own T-prefixed model objects,
 * appending each result to a list held by the destination object passed in. These elements are ECU
 * shared data, DTC data object properties, special data groups, protocols, company data and admin
 * data. ECU shared data, protocols, company data and document revisions are skipped when the
 * destination already holds a matching key, so loading several sources into one destination keeps
 * the first occurrence. LoadECUSharedDatas hands its nested parts to LoadAdminData,
 * LoadCompanyData and LoadDiagDataDictionarySpec, and LoadDTCDops hands its parts to
 * LoadDiagCodedType, LoadCompuMethod and LoadSDGs. A missing LONG_NAME is stored as an empty
 * string rather than null.
 */
#region Using directives

using System.Collections.Generic;
using odxLib;
using NormeRen;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;

using LiquidTechnologies;
using odxLib;
using odxLib.Enumerations;

using Newtonsoft.Json;

#endregion

namespace NormeRen
{
    public partial class uLoadDiagLayerContainer
    {
        /// <summary>
        /// Builds one TECUSharedData per ECU_SHARED_DATA and appends it to FECUSharedDataList,
        /// skipping any whose ID CheckExisting already reports, so reloading the same source adds
        /// nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void LoadECUSharedDatas(TECUSharedDatas ADstECUSharedDatasObj, ECU_SHARED_DATAS AECUSharedDatas)
        {
            for (int i = 0; i < AECUSharedDatas.ECU_SHARED_DATA.Count; i++)
            {
                ECU_SHARED_DATA ESD = AECUSharedDatas.ECU_SHARED_DATA[i];


                if (ADstECUSharedDatasObj.CheckExisting(ESD.ID))
                {
                    continue; 
                }

                TECUSharedData TECUSD = new TECUSharedData();

                TECUSD.FID                = ESD.ID;

                // Admin and company data go into the new object's own containers, and each loader
                // removes duplicates only within that container.
                LoadAdminData(TECUSD.FAdminDatas, ESD.ADMIN_DATA);

                LoadCompanyData(TECUSD.FCompanyDatas, ESD.COMPANY_DATAS);
                     
                TECUSD.FShortName         = ESD.SHORT_NAME;
                if (ESD.LONG_NAME != null)   
                { 
                    TECUSD.FLongName          = ESD.LONG_NAME.PrimitiveValue; 
                }
                else                         
                {
                    TECUSD.FLongName = ""; 
                }


                // FLongName must be set before this call because it is passed in, so moving the
                // long-name block below this line would pass an unset value.
                LoadDiagDataDictionarySpec(TECUSD.FLongName, TECUSD.FDiagDataDictionarySpec, ESD.DIAG_DATA_DICTIONARY_SPEC);

                // The object is appended only after every nested part has been filled.
                ADstECUSharedDatasObj.FECUSharedDataList.Add(TECUSD);
            }
        }


        /// <summary>
        /// A null source leaves the destination unchanged; there is no ID check here, so each call
        /// appends every DTC_DOP again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void LoadDTCDops(TDTC_DOPS ADstDTCDOPsObj, DTC_DOPS ADTCDops)
        {
            if (ADTCDops == null) return;

            for (int i = 0; i < ADTCDops.DTC_DOP.Count; i++)
            {
                DTC_DOP DTCD = ADTCDops.DTC_DOP[i];

                TDTC_DOP TDTCD = new TDTC_DOP();

                TDTCD.FID          = DTCD.ID;

                TDTCD.FShortName   = DTCD.SHORT_NAME;
                if (DTCD.LONG_NAME != null) 
                { 
                    TDTCD.FLongName    = DTCD.LONG_NAME.PrimitiveValue; 
                }
                else                        
                {
                    TDTCD.FLongName    = ""; 
                }

                // The coded type is loaded first because the next call takes its FBaseDataType,
                // which would still be unset if the two calls were swapped.
                LoadDiagCodedType(TDTCD.FDiagCodedType, DTCD.DIAG_CODED_TYPE);

                LoadCompuMethod(TDTCD.FCompMethod, DTCD.COMPU_METHOD, TDTCD.FDiagCodedType.FBaseDataType);

                // The enum value is stored as its ToString name.
                TDTCD.FPhysicalType.FBaseDataType  = DTCD.PHYSICAL_TYPE.BASE_DATA_TYPE.ToString();

                // DISPLAY_RADIX is nullable, so .Value is read only when present; otherwise the
                // radix is stored as an empty string.
                if (DTCD.PHYSICAL_TYPE.DISPLAY_RADIX != null)
                    TDTCD.FPhysicalType.FDisplayRadix    = DTCD.PHYSICAL_TYPE.DISPLAY_RADIX.Value.ToString();
                else
                    TDTCD.FPhysicalType.FDisplayRadix = "";

                DTCS DTCss = DTCD.DTCS;

                // Only choices that carry a DTC become TDTC entries; any choice without one is
                // skipped by the null check below.
                for (int j = 0; j < DTCss.DTCS_Choice.Count; j++)
                {
                    DTC DTC = DTCss.DTCS_Choice[j].DTC;
                    if (DTC == null) continue;

                    TDTC TDTC = new TDTC();

                    TDTC.FShortName = DTC.SHORT_NAME;
                    TDTC.FID        = DTC.ID;
                    TDTC.FTroubleCode = DTC.TROUBLE_CODE;
                    TDTC.FText  = DTC.TEXT.PrimitiveValue;
                    TDTC.FDisplayTroubleCode = DTC.DISPLAY_TROUBLE_CODE;

                    // The TDTC is listed before its SDGs are loaded, which still works because
                    // LoadSDGs fills the same FSDGList list object in place.
                    TDTCD.FDTCs.Add(TDTC);
                    

                    // load the SDGs
                    LoadSDGs(TDTC.FSDGList, DTC.SDGS);
                }
                ADstDTCDOPsObj.FDTCDopList.Add(TDTCD);
            }
        } // LoadDTCDops



        /// <summary>
        /// Appends one TSDG per source SDG in source order, with no duplicate check; a null source
        /// adds nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void LoadSDGs(List<TSDG> ADstSDGS, SDGS ASrcSDGs)
        {
            if (ASrcSDGs == null) return;

            for (int i = 0; i < ASrcSDGs.SDG.Count; i++)
            {
                SDG SRCSDG = ASrcSDGs.SDG[i];
                TSDG DSTSDG = new TSDG();
                // The group is added before it is filled, and the lines below only mutate it.
                ADstSDGS.Add(DSTSDG);


                // SDG Caption
                if (SRCSDG.SDG_CAPTION != null)
                {
                    // The caption is copied only when SDG_CAPTION exists; otherwise FSDGCaption
                    // keeps whatever the TSDG constructor gave it.
                    DSTSDG.FSDGCaption.FID = SRCSDG.SDG_CAPTION.ID;
                    DSTSDG.FSDGCaption.FShortName = SRCSDG.SDG_CAPTION.SHORT_NAME;

                    if (SRCSDG.SDG_CAPTION.LONG_NAME != null)
                    {
                        DSTSDG.FSDGCaption.FLongName = SRCSDG.SDG_CAPTION.LONG_NAME.PrimitiveValue;
                    }
                    else
                    {
                        DSTSDG.FSDGCaption.FLongName = "";
                    }
                }

                // Only choices that hold an SD produce a TSD, which keeps the SI attribute and the
                // element text; other choices are passed over.
                for (int j = 0; j < SRCSDG.SDG_Type_Choice.Count; j++)
                {
                    SD SRCSD = SRCSDG.SDG_Type_Choice[j].SD;
                    if (SRCSD != null)
                    {
                        TSD CurrSD = new TSD();
                        DSTSDG.FSDs.Add(CurrSD);
                        CurrSD.FSI = SRCSD.SI;
                        CurrSD.FText = SRCSD.PrimitiveValue;
                    }
                }
            }
        } // LoadSDGs

        #region Protocol

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void LoadProtocol(TProtocols ADstProtocolObj, PROTOCOLS AProtocols)
        {
            for (int i = 0; i < AProtocols.PROTOCOL.Count; i++)
            {
                PROTOCOL Proto = AProtocols.PROTOCOL[i];
                // Protocols are keyed by ID, so a protocol already in FProtocolList, from an
                // earlier call or earlier in this loop, is not rebuilt.
                if (ADstProtocolObj.checkExisting(Proto.ID))
                    continue;
                // The package is built from the protocol's parts by gen_new_TDiagServicePackage, as
                // for the other layers, and a missing LONG_NAME becomes an empty string.
                ADstProtocolObj.FProtocolList.Add(
                    gen_new_TDiagServicePackage(
                        Proto.ID,
                        Proto.SHORT_NAME,
                        Proto.DESC,
                        Proto.LONG_NAME?.PrimitiveValue ?? "",
                        Proto.ADMIN_DATA,
                        Proto.COMPANY_DATAS,
                        Proto.FUNCT_CLASSS,
                        Proto.PARENT_REFS,
                        Proto.DIAG_DATA_DICTIONARY_SPEC,
                        Proto.DIAG_COMMS,
                        Proto.REQUESTS,
                        Proto.POS_RESPONSES,
                        Proto.NEG_RESPONSES,
                        Proto.GLOBAL_NEG_RESPONSES,
                        Proto.COMPARAM_REFS,
                        Proto.COMPARAM_SPEC_REF,
                        Proto.IMPORT_REFS
                        ));
            }
        }
        #endregion

        #region CompanyData
        /// <summary>
        /// Linear scan comparing FID with o cast to string; C# string == compares by value, so
        /// equal IDs from different instances match. Each lookup costs one pass over the list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static bool checkExistingCompanyData(List<TCompanyData> ACompanyDataList, object o)
        {
            for (int i = 0; i < ACompanyDataList.Count; i++)
            {
                if (ACompanyDataList[i].FID == (string)o)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A null source changes nothing. Because each new entry is added to FCompanyDataList
        /// before the next iteration, duplicates within one source are dropped too: two
        /// COMPANY_DATA elements with ID "CD1" leave only the first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void LoadCompanyData(TCompanyDatas ADstCompDataObj, COMPANY_DATAS acompDatas)
        {

            if (acompDatas != null)
            {

                for (int j = 0; j < acompDatas.COMPANY_DATA.Count; j++)
                {
                    COMPANY_DATA compDatas = acompDatas.COMPANY_DATA[j];

                    string cData = (string)compDatas.ID;


                    if (checkExistingCompanyData(ADstCompDataObj.FCompanyDataList, cData))
                    {
                        continue;
                    }

                    TCompanyData CData = new TCompanyData();
                    CData.FID = (string)compDatas.ID;
                    if (compDatas.LONG_NAME != null)
                    {
                        CData.FLongName = (string)compDatas.LONG_NAME.PrimitiveValue;
                    }
                    else
                    {
                        CData.FLongName = "";
                    }
                    CData.FShortName = (string)compDatas.SHORT_NAME;

                    if (compDatas.TEAM_MEMBERS != null)
                    {
                        for (int l = 0; l < compDatas.TEAM_MEMBERS.TEAM_MEMBER.Count; l++)
                        {
                            TTeamMember TM = new TTeamMember();

                            TM.FID = (string)compDatas.TEAM_MEMBERS.TEAM_MEMBER[l].ID;

                            // SHORT_NAME is assigned only when present, so a member without one
                            // keeps the TTeamMember default instead of an empty string.
                            if (compDatas.TEAM_MEMBERS.TEAM_MEMBER[l].SHORT_NAME != null)
                            {
                                TM.FShortName = (string)compDatas.TEAM_MEMBERS.TEAM_MEMBER[l].SHORT_NAME;
                            }

                            // Unlike the short name, a missing long name is normalised to an empty
                            // string.
                            if (compDatas.TEAM_MEMBERS.TEAM_MEMBER[l].LONG_NAME != null)
                            {
                                TM.FLongName = (string)compDatas.TEAM_MEMBERS.TEAM_MEMBER[l].LONG_NAME.PrimitiveValue;
                            }
                            else
                            {
                                TM.FLongName = "";
                            }
                            CData.FTeamMembers.Add(TM);
                        }
                    }
                    CData.FID = (string)compDatas.ID;
                    ADstCompDataObj.FCompanyDataList.Add(CData);
                }
            }
        }
        #endregion

        #region Admin_Data

        /// <summary>
        /// A revision matches only when both label and state are equal, so the same label in a
        /// different state counts as new.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static bool checkExistingDocRevision(List<TDocRevision> ADocRevisions, object o, object s)
        {

            for (int i = 0; i < ADocRevisions.Count; i++)
            {
                if (ADocRevisions[i].FRevisionLabel == (string)o && ADocRevisions[i].FState == (string)s)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A null AAdminData leaves the destination entirely unchanged, including FLanguage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void LoadAdminData(TAdminDatas ADstAdminObj, ADMIN_DATA AAdminData)
        {
            if (AAdminData != null)
            {

                if (AAdminData.DOC_REVISIONS != null)
                {
                    for (int i = 0; i < AAdminData.DOC_REVISIONS.DOC_REVISION.Count; i++)
                    {

                        // For example, revisions "1.0"/"DRAFT" and "1.0"/"RELEASE" are both kept,
                        // while a later "1.0"/"DRAFT" is skipped by the check below.
                        DOC_REVISION TAdminDOC_REVISION = AAdminData.DOC_REVISIONS.DOC_REVISION[i];

                        // Does the RevisionLabel exist in the ADminData?
                        if (checkExistingDocRevision(ADstAdminObj.FDocRevisions, TAdminDOC_REVISION.REVISION_LABEL, TAdminDOC_REVISION.STATE) == true)
                        {
                            continue;
                        }



                        TDocRevision DocRevisionObj = new TDocRevision();


                        DocRevisionObj.FState = (string)TAdminDOC_REVISION.STATE;
                        DocRevisionObj.FRevisionLabel = (string)TAdminDOC_REVISION.REVISION_LABEL;
                        DocRevisionObj.FTool = (string)TAdminDOC_REVISION.TOOL;
                        // DATE is stored as the text its ToString produces, not as a date value.
                        DocRevisionObj.FDate = TAdminDOC_REVISION.DATE.ToString();



                        if (TAdminDOC_REVISION.TEAM_MEMBER_REF != null)
                        {
                            // FTeamMemberRef keeps only the referenced ID; it is set only when a
                            // TEAM_MEMBER_REF exists.
                            DocRevisionObj.FTeamMemberRef = (string)TAdminDOC_REVISION.TEAM_MEMBER_REF.ID_REF;
                        }

                        if (TAdminDOC_REVISION.MODIFICATIONS != null)
                        {
                            // Modifications are copied in source order, each keeping its change
                            // and reason text.
                            for (int j = 0; j < TAdminDOC_REVISION.MODIFICATIONS.MODIFICATION.Count; j++)
                            {
                                TModification ModiObj = new TModification();

                                ModiObj.FChange = (string)TAdminDOC_REVISION.MODIFICATIONS.MODIFICATION[j].CHANGE;
                                ModiObj.FReason = (string)TAdminDOC_REVISION.MODIFICATIONS.MODIFICATION[j].REASON;


                                DocRevisionObj.FModifications.Add(ModiObj);
                            }
                        }

                        ADstAdminObj.FDocRevisions.Add(DocRevisionObj);
                    }
                }

                // The language is written on every non-null call, even when every revision was
                // skipped as a duplicate, so the last admin data loaded decides FLanguage while
                // revisions accumulate.
                ADstAdminObj.FLanguage = (string)AAdminData.LANGUAGE;
                return;
            }
        }
        #endregion

    }
}
