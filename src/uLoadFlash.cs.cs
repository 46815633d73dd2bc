/*
 * Copies flash memory descriptions from the odxLib object model into the program's own T-prefixed
 * model. LoadECUMems walks each source ECU_MEM and skips any whose ID the target already reports.
 * For the rest it builds sessions, datablocks with their segments, and flash data entries.
 * LoadECUMemConnectors builds one connector per source entry, with its session and ident
 * descriptions and its layer references. Both methods return without change on a null source, and
 * both add each new target object to its list before filling it. Links between parts are kept as
 * ID or short-name strings, and SDGs and doc refs are loaded by helpers in
 * uLoadDiagLayerContainer.
 */
using System;
using odxLib;
using odxLib.Enumerations;

namespace NormeRen
{
    public class uLoadFlash
    {
        /// <summary>
        /// Entries are appended to AECU_Mems, so repeated calls merge several sources into one
        /// list.
        /// </summary>
        public static void LoadECUMems(TECU_Mems AECU_Mems, ECU_MEMS ASrcECU_MEMS)
        {
            if (ASrcECU_MEMS == null)
                return;

            for (int i = 0; i < ASrcECU_MEMS.ECU_MEM.Count; i++)
            {
                ECU_MEM lnECU_MEM = ASrcECU_MEMS.ECU_MEM[i];

                // The first memory loaded for an ID wins. For example, if two sources both hold ID
                // "M1", the second call leaves the entry from the first unchanged.
                if (AECU_Mems.CheckExisting(lnECU_MEM.ID))
                    continue;

                TECU_MEM lnECU_Mem = new TECU_MEM();
                // The entry is listed before its fields are set, so an exception later in this
                // iteration leaves a partly filled entry in the list.
                AECU_Mems.FECUMemList.Add(lnECU_Mem);
                lnECU_Mem.FID = lnECU_MEM.ID;
                // A missing LONG_NAME becomes an empty string rather than null; the same pattern
                // is used for every long name below.
                lnECU_Mem.FLongName = lnECU_MEM.LONG_NAME != null ? lnECU_MEM.LONG_NAME.PrimitiveValue : "";
                lnECU_Mem.FShortName = lnECU_MEM.SHORT_NAME;

                MEM lnMEM = (MEM)lnECU_MEM.MEM;

                // A memory without MEM content is still kept in the list with its ID and names,
                // and has no sessions, datablocks or flash data.
                if (lnMEM == null)
                    continue;

                SESSIONS lnSessions = (SESSIONS)lnMEM.SESSIONS;

                DATABLOCKS lnDataBlocks = (DATABLOCKS)lnMEM.DATABLOCKS;

                //LOAD SESSIONS
                //-->
                if (lnSessions != null)
                {
                    // Each source session gives one TSession, in source order.
                    for (int j = 0; j < lnSessions.SESSION.Count; j++)
                    {
                        TSession lnSession = new TSession();
                        lnECU_Mem.MEM.FSessions.Add(lnSession);

                        lnSession.FID = lnSessions.SESSION[j].ID;
                        lnSession.FShortName = lnSessions.SESSION[j].SHORT_NAME;
                        lnSession.FLongName = lnSessions.SESSION[j].LONG_NAME != null ? lnSessions.SESSION[j].LONG_NAME.PrimitiveValue : "";

                        //LOAD SECURITIES
                        //-->
                        if (lnSessions.SESSION[j].SECURITYS != null)
                        for (int k = 0; k < lnSessions.SESSION[j].SECURITYS.SECURITY.Count; k++)
                        {
                            TSecurity lnSecurity = new TSecurity();
                            lnSession.FSecurities.Add(lnSecurity);

                            // SECURITY_METHOD is read without a null check, so every SECURITY must
                            // have one. FW_SIGNATURE, FW_CHECKSUM and VALIDITY_FOR are optional;
                            // when one is absent, the matching field keeps whatever TSecurity sets
                            // up.
                            lnSecurity.FSecurityMethod.FType = lnSessions.SESSION[j].SECURITYS.SECURITY[k].SECURITY_METHOD.TYPE;
                            lnSecurity.FSecurityMethod.FName = lnSessions.SESSION[j].SECURITYS.SECURITY[k].SECURITY_METHOD.PrimitiveValue;

                            if (lnSessions.SESSION[j].SECURITYS.SECURITY[k].FW_SIGNATURE != null)
                            {
                                lnSecurity.FFWSigNature.FType = lnSessions.SESSION[j].SECURITYS.SECURITY[k].FW_SIGNATURE.TYPE;
                                lnSecurity.FFWSigNature.FName = lnSessions.SESSION[j].SECURITYS.SECURITY[k].FW_SIGNATURE.PrimitiveValue;
                            }

                            if (lnSessions.SESSION[j].SECURITYS.SECURITY[k].FW_CHECKSUM != null)
                            {
                                lnSecurity.FCheckSum.FType = lnSessions.SESSION[j].SECURITYS.SECURITY[k].FW_CHECKSUM.TYPE;
                                lnSecurity.FCheckSum.FName = lnSessions.SESSION[j].SECURITYS.SECURITY[k].FW_CHECKSUM.PrimitiveValue;
                            }

                            if (lnSessions.SESSION[j].SECURITYS.SECURITY[k].VALIDITY_FOR != null)
                            {
                                lnSecurity.FValidityFor.FType = lnSessions.SESSION[j].SECURITYS.SECURITY[k].VALIDITY_FOR.TYPE;
                                lnSecurity.FValidityFor.FName = lnSessions.SESSION[j].SECURITYS.SECURITY[k].VALIDITY_FOR.PrimitiveValue;
                            }
                        }//<--LOAD SECURITIES

                        //LOAD DATABLOCK_REFS
                        //-->
                        for (int k = 0; k < lnSessions.SESSION[j].DATABLOCK_REFS.DATABLOCK_REF.Count; k++)
                        {
                            // Only the ID_REF strings are stored. They are not matched here
                            // against the datablocks loaded further down. This loop assumes every
                            // session has DATABLOCK_REFS, since it is not null-checked.
                            lnSession.FDataBlockRefs.Add(lnSessions.SESSION[j].DATABLOCK_REFS.
                                                          DATABLOCK_REF[k].ID_REF);
                        }//<-- LOAD DATABLOCK_REFS

                        // Session SDGs go through the shared SDG loader, in the same way as
                        // datablock SDGs further down.
                        uLoadDiagLayerContainer.LoadSDGs(lnSession.FSDGs, lnSessions.SESSION[j].SDGS);
                    }
                }//<-- LOAD SESSIONS

                //LOAD DATABLOCKS
                //-->
                if (lnDataBlocks != null)
                {
                    for (int j = 0; j < lnDataBlocks.DATABLOCK.Count; j++)
                    {
                        // Each source datablock becomes one TDataBlock appended to the memory's
                        // datablock list, in source order.
                        TDataBlock lnDataBlock = new TDataBlock();
                        lnECU_Mem.MEM.FDataBlocks.Add(lnDataBlock);

                        lnDataBlock.FID = lnDataBlocks.DATABLOCK[j].ID;
                        lnDataBlock.FShortName = lnDataBlocks.DATABLOCK[j].SHORT_NAME;
                        lnDataBlock.FLongName = lnDataBlocks.DATABLOCK[j].LONG_NAME != null ? lnDataBlocks.DATABLOCK[j].LONG_NAME.PrimitiveValue : "";
                        // FLASHDATA_REF is required, and its ID_REF is stored as a plain string.
                        // It names a flash data entry by ID.
                        lnDataBlock.FFlashDataRef = lnDataBlocks.DATABLOCK[j].FLASHDATA_REF.ID_REF;

                        //load segments
                        for (int k = 0; k < lnDataBlocks.DATABLOCK[j].SEGMENTS.SEGMENT.Count; k++)
                        {
                            // The segment is added before its fields are set, so the same
                            // partial-entry rule as above applies if parsing throws.
                            TSegment lnSegment = new TSegment();
                            lnDataBlock.FSegments.Add(lnSegment);
                            lnSegment.FID = lnDataBlocks.DATABLOCK[j].SEGMENTS.SEGMENT[k].ID;
                            lnSegment.FShortName = lnDataBlocks.DATABLOCK[j].SEGMENTS.SEGMENT[k].SHORT_NAME;
                            lnSegment.FLongName = lnDataBlocks.DATABLOCK[j].SEGMENTS.SEGMENT[k].LONG_NAME != null ? lnDataBlocks.DATABLOCK[j].SEGMENTS.SEGMENT[k].LONG_NAME.PrimitiveValue : "";
                            // The start address is parsed as hexadecimal into an unsigned 64-bit
                            // value. For example, "8000" gives 32768, and a "0x" prefix is
                            // accepted. Non-hex text throws a FormatException.
                            lnSegment.FSouceStartAddress = Convert.ToUInt64(lnDataBlocks.DATABLOCK[j].SEGMENTS.SEGMENT[k].SOURCE_START_ADDRESS.HexEncoded, 16);
                            // Only the first choice of the segment is read; a segment with the
                            // other choice gets 0, and a size above Int32.MaxValue throws an
                            // OverflowException.
                            lnSegment.FUncompressedSize = Convert.ToInt32(lnDataBlocks.DATABLOCK[j].SEGMENTS.SEGMENT[k].SEGMENT_ChoiceA?.UNCOMPRESSED_SIZE);
                        }

                        // OWN_IDENTS is optional; without it the datablock's FOwnIdents stays as
                        // constructed.
                        if (lnDataBlocks.DATABLOCK[j].OWN_IDENTS != null)
                        for (int k = 0; k < lnDataBlocks.DATABLOCK[j].OWN_IDENTS.OWN_IDENT.Count; k++)
                        {
                            TOwnIndent lnOwnIndent = new TOwnIndent();
                            lnDataBlock.FOwnIdents.Add(lnOwnIndent);

                            lnOwnIndent.FID = lnDataBlocks.DATABLOCK[j].OWN_IDENTS.OWN_IDENT[k].ID;
                            lnOwnIndent.FShortName = lnDataBlocks.DATABLOCK[j].OWN_IDENTS.OWN_IDENT[k].SHORT_NAME;
                            lnOwnIndent.FLongName = lnDataBlocks.DATABLOCK[j].OWN_IDENTS.OWN_IDENT[k].LONG_NAME != null ? lnDataBlocks.DATABLOCK[j].OWN_IDENTS.OWN_IDENT[k].LONG_NAME.PrimitiveValue : "";
                            // IDENT_VALUE is required for every OWN_IDENT. Its TYPE and text are
                            // kept as two separate fields.
                            lnOwnIndent.FIdentValue_Type = lnDataBlocks.DATABLOCK[j].OWN_IDENTS.OWN_IDENT[k].IDENT_VALUE.TYPE;
                            lnOwnIndent.FIdentValue_Name = lnDataBlocks.DATABLOCK[j].OWN_IDENTS.OWN_IDENT[k].IDENT_VALUE.PrimitiveValue;
                        }

                        // Datablock SDGs are loaded after segments and own idents; their order
                        // does not affect the other fields.
                        uLoadDiagLayerContainer.LoadSDGs(lnDataBlock.FSDGs, lnDataBlocks.DATABLOCK[j].SDGS);
                    }
                }//<-- load DATABLOCKS

                //LOAD FLASHDATAS
                FLASHDATAS lnFLASHDATAS = (FLASHDATAS)lnMEM.FLASHDATAS;

                // FLASHDATAS is optional; without it the memory has no flash data entries.
                if (lnFLASHDATAS != null)
                {
                    for (int j = 0; j < lnFLASHDATAS.FLASHDATA.Count; ++j)
                    {
                        TFlashData lnFlashData = new TFlashData();
                        lnECU_Mem.MEM.FFlashDatas.Add(lnFlashData);
                        // The runtime class name of the source entry is stored, and it decides
                        // which branch below fills the entry.
                        lnFlashData.FXSIType = lnFLASHDATAS.FLASHDATA[j].GetType().ToString();

                        // The runtime name must equal the full INTERN_FLASHDATA type name with
                        // "_v201" appended. An entry matching neither branch is still listed, with
                        // only FXSIType set.
                        if (lnFlashData.FXSIType.Equals(typeof(INTERN_FLASHDATA).ToString() + "_v201"))
                        {
                            // The cast requires the runtime object to be an INTERN_FLASHDATA;
                            // otherwise it throws InvalidCastException.
                            INTERN_FLASHDATA lnIFlashData = (INTERN_FLASHDATA)((IFLASHDATA)lnFLASHDATAS.FLASHDATA[j]);

                            lnFlashData.FID = lnIFlashData.ID;
                            lnFlashData.FShortName = lnIFlashData.SHORT_NAME;
                            lnFlashData.FLongName = lnIFlashData.LONG_NAME != null ? lnIFlashData.LONG_NAME.PrimitiveValue : "";
                            // DATAFORMAT and ENCRYPT_COMPRESS_METHOD are read without null checks,
                            // so both must be present.
                            lnFlashData.FDataFormat_Selction = lnIFlashData.DATAFORMAT.SELECTION;
                            lnFlashData.FEncryptCopmpressMethod.FType = lnIFlashData.ENCRYPT_COMPRESS_METHOD.TYPE;
                            lnFlashData.FEncryptCopmpressMethod.FText = lnIFlashData.ENCRYPT_COMPRESS_METHOD.PrimitiveValue;
                            // Internal flash data keeps its DATA payload in the model. The
                            // external branch below keeps only a file name.
                            lnFlashData.FData = lnIFlashData.DATA;
                        }
                        else if (lnFlashData.FXSIType.Equals(typeof(EXTERN_FLASHDATA).ToString() + "_v201"))
                        {
                            // The same name-then-cast rule applies here to EXTERN_FLASHDATA.
                            EXTERN_FLASHDATA lnIFlashData = (EXTERN_FLASHDATA)((IFLASHDATA)lnFLASHDATAS.FLASHDATA[j]);

                            lnFlashData.FID = lnIFlashData.ID;
                            lnFlashData.FShortName = lnIFlashData.SHORT_NAME;
                            lnFlashData.FLongName = lnIFlashData.LONG_NAME != null ? lnIFlashData.LONG_NAME.PrimitiveValue : "";
                            lnFlashData.FDataFormat_Selction = lnIFlashData.DATAFORMAT.SELECTION;
                            lnFlashData.FEncryptCopmpressMethod.FType = lnIFlashData.ENCRYPT_COMPRESS_METHOD.TYPE;
                            lnFlashData.FEncryptCopmpressMethod.FText = lnIFlashData.ENCRYPT_COMPRESS_METHOD.PrimitiveValue;
                            // Only the DATAFILE name is stored; no file is opened here.
                            lnFlashData.FExternFileName = lnIFlashData.DATAFILE.PrimitiveValue;
                        }

                    }
                }
                //<-- LOAD FLASHDATAS
            }
        }

        /// <summary>
        /// Unlike LoadECUMems, this method has no duplicate-ID check, so loading the same source
        /// twice gives duplicate connectors.
        /// </summary>
        public static void LoadECUMemConnectors(TECUMemConnectors AECUMemConnectors, ECU_MEM_CONNECTORS ASrcECU_MEM_CONNECTORS)
        {
            if (ASrcECU_MEM_CONNECTORS == null)
                return;

            for (int i = 0; i < ASrcECU_MEM_CONNECTORS.ECU_MEM_CONNECTOR.Count; ++i)
            {
                ECU_MEM_CONNECTOR lnECU_MEM_CONNECT = ASrcECU_MEM_CONNECTORS.ECU_MEM_CONNECTOR[i];

                TECUMemConnector lnECUMemConnector = new TECUMemConnector();
                AECUMemConnectors.FECUMemConnectorList.Add(lnECUMemConnector);

                // ID and short name are copied as they are; only the long name gets the
                // null-to-empty handling.
                lnECUMemConnector.FID = lnECU_MEM_CONNECT.ID;

                lnECUMemConnector.FLongName = lnECU_MEM_CONNECT.LONG_NAME != null ? lnECU_MEM_CONNECT.LONG_NAME.PrimitiveValue : "";
                lnECUMemConnector.FShortName = lnECU_MEM_CONNECT.SHORT_NAME;

                // SESSION_DESCS is not null-checked, so every connector must have one; the same
                // holds for IDENT_DESCS, ECU_MEM_REF and LAYER_REFS.
                for (int j = 0; j < lnECU_MEM_CONNECT.SESSION_DESCS.SESSION_DESC.Count; ++j)
                {
                    TSessionDesc lnSessionDesc = new TSessionDesc();
                    lnECUMemConnector.FSessionDescs.Add(lnSessionDesc);
                    lnSessionDesc.FDirection
                        = lnECU_MEM_CONNECT.SESSION_DESCS.SESSION_DESC[j].DIRECTION;
                    lnSessionDesc.FShortName
                        = lnECU_MEM_CONNECT.SESSION_DESCS.SESSION_DESC[j].SHORT_NAME;
                    lnSessionDesc.FLongName
                        = lnECU_MEM_CONNECT.SESSION_DESCS.SESSION_DESC[j].LONG_NAME != null ? lnECU_MEM_CONNECT.SESSION_DESCS.SESSION_DESC[j].LONG_NAME.PrimitiveValue : "";
                    // SNREF elements refer by short name, and only that name string is kept;
                    // resolving it is left to the users of TSessionDesc.
                    lnSessionDesc.FSessionSNRef
                           = lnECU_MEM_CONNECT.SESSION_DESCS.SESSION_DESC[j].SESSION_SNREF.SHORT_NAME;
                    lnSessionDesc.FDiagCommSNRef
                           = lnECU_MEM_CONNECT.SESSION_DESCS.SESSION_DESC[j].DIAG_COMM_SNREF.SHORT_NAME;
                }

                for (int j = 0; j < lnECU_MEM_CONNECT.IDENT_DESCS.IDENT_DESC.Count; ++j)
                {
                    TIdentDesc lnIdentDesc = new TIdentDesc();
                    lnECUMemConnector.FIdentDescs.Add(lnIdentDesc);
                    // Each ident description keeps three short-name references, with no lookup
                    // done here.
                    lnIdentDesc.FDiag_Comm_SNRef
                        = lnECU_MEM_CONNECT.IDENT_DESCS.IDENT_DESC[j].DIAG_COMM_SNREF.SHORT_NAME;
                    lnIdentDesc.FIdent_If_SNRef
                        = lnECU_MEM_CONNECT.IDENT_DESCS.IDENT_DESC[j].IDENT_IF_SNREF.SHORT_NAME;
                    lnIdentDesc.FOut_Param_If_SNRef
                        = lnECU_MEM_CONNECT.IDENT_DESCS.IDENT_DESC[j].OUT_PARAM_IF_SNREF.SHORT_NAME;
                }

                // The ID_REF names a memory such as those loaded by LoadECUMems; it is stored as a
                // string.
                lnECUMemConnector.FECUMemRef = lnECU_MEM_CONNECT.ECU_MEM_REF.ID_REF;

                for (int j = 0; j < lnECU_MEM_CONNECT.LAYER_REFS.LAYER_REF.Count; ++j)
                {
                    // Each TDocRefDef is listed first and then filled by the shared doc-ref
                    // loader, one per LAYER_REF in source order.
                    TDocRefDef lnDocRef = new TDocRefDef();
                    lnECUMemConnector.FLayerRefs.Add(lnDocRef);
                    uLoadDiagLayerContainer.LoadDocRef(lnDocRef,
                                                       lnECU_MEM_CONNECT.LAYER_REFS.LAYER_REF[j]);
                }
            }
        }
    }
}
