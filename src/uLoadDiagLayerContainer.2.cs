/*
 * Copies a parsed diagnostic data dictionary specification from the odxLib source objects into the
 * program's own T-prefixed model. The single static method fills the destination's lists in a
 * fixed order: DTC DOPs and data object props through helpers, then structures, unit spec,
 * end-of-PDU fields, muxes, dynamic-length fields, tables, env data descs and top-level env datas.
 * Each new destination object is appended to its list before its fields are set, so list order
 * follows source order. Nested items are delegated to the shared helpers LoadParams, LoadDocRef
 * and LoadEnvData. Absent long names become empty strings, and absent optional numbers get fixed
 * defaults.
 */
using System;
using odxLib;

namespace NormeRen {
    public partial class uLoadDiagLayerContainer {
        /// <summary>
        /// Writes into lists that already hang off ADstDiagDictionarySpc, because no container is
        /// created here, only items added to it. ALongName is stored as the destination's
        /// FInherited value.
        /// </summary>
        public static void LoadDiagDataDictionarySpec(String ALongName, TDiag_Data_Dictionary_Spec ADstDiagDictionarySpc, DIAG_DATA_DICTIONARY_SPEC ASrcDiagDictionarySpec) {
            TEnvData wEnvData; 
            ENV_DATA wENVData;
            TEnvDataDesc wEnvDataDesc;
            ENV_DATA_DESC wENVDataDesc;
            TEndOfPDUField wEndOfPDUField;
            END_OF_PDU_FIELD wENDOfPDUField;
            STRUCTURE wStructure;
            DYNAMIC_LENGTH_FIELD wDynamicLengthField;
            TDynamicLengthField wDstDynamicLengthField;
            int wI;
            int wJ;
            TTable wTable; 
            TABLE wTable1;
            TABLE_ChoiceA wTableChoice;
            TTableRow wTableRow;
            TMux wMux; 
            MUX wMUX;
            TCase wCase; 
            TDocRefDef wDocRefDef; 
            int wCasesMaxSum;
            uint? lbyte_size;
            uint? wlBIT_POSITION;
            TDataStructure wDataStructure;
            TDiagPara wDiagPara;

            // With a null source the destination is left exactly as passed in: not even FInherited
            // is set.
            if (ASrcDiagDictionarySpec == null) {
                return;
            }

            ADstDiagDictionarySpc.FInherited = ALongName;
            // Both helper calls receive the source sections as they are, without a null check
            // here.
            LoadDTCDops(ADstDiagDictionarySpc.FDTC_DOPs, ASrcDiagDictionarySpec.DTC_DOPS);
            LoadDataObjectProps(ADstDiagDictionarySpc.FDataObjectProps, ASrcDiagDictionarySpec.DATA_OBJECT_PROPS);

            if (ASrcDiagDictionarySpec.STRUCTURES != null) {
                for (wI = 0; wI < ASrcDiagDictionarySpec.STRUCTURES.STRUCTURE.Count; wI++) {
                    wStructure = ASrcDiagDictionarySpec.STRUCTURES.STRUCTURE[wI];
                    wDataStructure = new TDataStructure();
                    // The structure is added first and filled afterwards; as a reference type, the
                    // later assignments are visible through the list.
                    ADstDiagDictionarySpc.FDataStructs.FDataStructureList.Add(wDataStructure);

                    wDataStructure.FID = wStructure.ID;
                    wDataStructure.FShortName = wStructure.SHORT_NAME;
                    wDataStructure.FLongName = wStructure.LONG_NAME == null ? String.Empty : wStructure.LONG_NAME.PrimitiveValue;

                    lbyte_size = wStructure.BYTE_SIZE;
                    // A structure without BYTE_SIZE gets 1, so a missing size and an explicit size
                    // of 1 load identically; a source size of 4 stays 4.
                    wDataStructure.FByteSize = lbyte_size == null ? (uint) 1 : lbyte_size.Value;

                    // PARAMS is read without a null check. Each param gets a fresh TDiagPara that
                    // is appended before LoadParams fills it, keeping parameter order.
                    for (wJ = 0; wJ < wStructure.PARAMS.PARAM.Count; wJ++) {
                        wDiagPara = new TDiagPara();
                        wDataStructure.FParams.Add(wDiagPara);
                        LoadParams(wDiagPara, wStructure.PARAMS.PARAM[wJ]);
                    }
                }
            }

            // Unit specs are loaded between structures and end-of-PDU fields, following the fixed
            // section order of this method.
            LoadUnitSpec(ADstDiagDictionarySpc.FUnitSpecs, ASrcDiagDictionarySpec.UNIT_SPEC);

            if (ASrcDiagDictionarySpec.END_OF_PDU_FIELDS != null) {
                for (wI = 0; wI < ASrcDiagDictionarySpec.END_OF_PDU_FIELDS.END_OF_PDU_FIELD.Count; wI++) {
                    wENDOfPDUField = ASrcDiagDictionarySpec.END_OF_PDU_FIELDS.END_OF_PDU_FIELD[wI];

                    wEndOfPDUField = new TEndOfPDUField();
                    ADstDiagDictionarySpc.FEndOfPDUFields.FEndOfPDUFieldList.Add(wEndOfPDUField);

                    wEndOfPDUField.FID = wENDOfPDUField.ID;
                    wEndOfPDUField.FShortName = wENDOfPDUField.SHORT_NAME;
                    wEndOfPDUField.FLongName = wENDOfPDUField.LONG_NAME == null ? String.Empty : wENDOfPDUField.LONG_NAME.PrimitiveValue;

                    // Only BASIC_STRUCTURE_REF is read from FIELD_Choice; DopSNRef is always reset
                    // to empty.
                    LoadDocRef(wEndOfPDUField.FBasicStructRef, wENDOfPDUField.FIELD_Choice.BASIC_STRUCTURE_REF);
                    wEndOfPDUField.DopSNRef = String.Empty;

                    var wlMIN_NUMBER_OF_ITEMS = wENDOfPDUField.MIN_NUMBER_OF_ITEMS;
                    // A missing minimum loads as 0.
                    wEndOfPDUField.FMinNumberOfItems = wlMIN_NUMBER_OF_ITEMS == null ? (uint) 0 : wlMIN_NUMBER_OF_ITEMS.Value;

                    var wlMAX_NUMBER_OF_ITEMS = wENDOfPDUField.MAX_NUMBER_OF_ITEMS;
                    // A missing maximum also loads as 0, so a loaded 0 cannot tell an absent limit
                    // from an explicit zero.
                    wEndOfPDUField.FMaxNumberOfItems = wlMAX_NUMBER_OF_ITEMS == null ? (uint) 0 : wlMAX_NUMBER_OF_ITEMS.Value;
                }
            }

            if (ASrcDiagDictionarySpec.MUXS != null) {
                for (wI = 0; wI < ASrcDiagDictionarySpec.MUXS.MUX.Count; wI++) {
                    wMUX = ASrcDiagDictionarySpec.MUXS.MUX[wI];

                    wMux = new TMux();
                    ADstDiagDictionarySpc.FMuxs.FMuxList.Add(wMux);

                    wMux.FID = wMUX.ID;
                    wMux.FShortName = wMUX.SHORT_NAME;
                    wMux.FLongName = wMUX.LONG_NAME == null ? String.Empty : wMUX.LONG_NAME.PrimitiveValue;

                    // The switch key byte position is copied without a default, while a missing
                    // bit position becomes 0.
                    wMux.FSwitchKey.FBytePosition = wMUX.SWITCH_KEY.BYTE_POSITION;
                    wlBIT_POSITION = wMUX.SWITCH_KEY.BIT_POSITION;
                    wMux.FSwitchKey.FBitPosition = wlBIT_POSITION == null ? (uint) 0 : wlBIT_POSITION.Value;
                    LoadDocRef(wMux.FSwitchKey.FDopRef, wMUX.SWITCH_KEY.DATA_OBJECT_PROP_REF);

                    // DEFAULT_CASE is optional. When it is absent, FDefaultCase keeps whatever
                    // state it had when the TMux was constructed.
                    if (wMUX.DEFAULT_CASE != null) {
                        wMux.FDefaultCase.FShortName = wMUX.DEFAULT_CASE.SHORT_NAME;
                        wMux.FDefaultCase.FLongName = wMUX.DEFAULT_CASE.LONG_NAME == null ? String.Empty : wMUX.DEFAULT_CASE.LONG_NAME.PrimitiveValue;
                        LoadDocRef(wMux.FDefaultCase.FStrctureRef, wMUX.DEFAULT_CASE.STRUCTURE_REF);
                        wMux.FDefaultCase.FDopSNRef = String.Empty;
                    }

                    // The case count is read once before the loop; each case becomes one TCase in
                    // source order.
                    wCasesMaxSum = wMUX.CASES.case_.Count;
                    for (wJ = 0; wJ < wCasesMaxSum; wJ++) {
                        wCase = new TCase();
                        wMux.FCases.Add(wCase);

                        wCase.FShortName = wMUX.CASES.case_[wJ].SHORT_NAME;
                        wCase.FLongName = wMUX.CASES.case_[wJ].LONG_NAME == null ? String.Empty : wMUX.CASES.case_[wJ].LONG_NAME.PrimitiveValue;
                        LoadDocRef(wCase.FStrctureRef, wMUX.CASES.case_[wJ].STRUCTURE_REF);
                        // As with fields and the default case, the SN reference is cleared and
                        // only the structure reference is loaded.
                        wCase.FDopSNRef = String.Empty;
                        // Only the V value of each limit is kept, so case boundaries are stored
                        // exactly as the source values.
                        wCase.FLowerLimit = wMUX.CASES.case_[wJ].LOWER_LIMIT.V;
                        wCase.FUpperLimit = wMUX.CASES.case_[wJ].UPPER_LIMIT.V;
                    }
                }
            }

            if (ASrcDiagDictionarySpec.DYNAMIC_LENGTH_FIELDS != null) {
                for (wI = 0; wI < ASrcDiagDictionarySpec.DYNAMIC_LENGTH_FIELDS.DYNAMIC_LENGTH_FIELD.Count; wI++) {
                    wDynamicLengthField = ASrcDiagDictionarySpec.DYNAMIC_LENGTH_FIELDS.DYNAMIC_LENGTH_FIELD[wI];

                    wDstDynamicLengthField = new TDynamicLengthField();
                    ADstDiagDictionarySpc.FDynamicLengthFields.FDynamicLengthFieldList.Add(wDstDynamicLengthField);

                    wDstDynamicLengthField.FID = wDynamicLengthField.ID;
                    wDstDynamicLengthField.FShortName = wDynamicLengthField.SHORT_NAME;
                    wDstDynamicLengthField.FLongName = wDynamicLengthField.LONG_NAME == null ? String.Empty : wDynamicLengthField.LONG_NAME.PrimitiveValue;

                    LoadDocRef(wDstDynamicLengthField.FBasicStructRef, wDynamicLengthField.FIELD_Choice.BASIC_STRUCTURE_REF);
                    wDstDynamicLengthField.FDopSNRef = String.Empty;
                    // Offset and the item-count byte position are copied as given, with no
                    // defaults, unlike the nullable values above.
                    wDstDynamicLengthField.FOffSet = wDynamicLengthField.OFFSET;
                    wDstDynamicLengthField.FDetermineNumberOfItems.FBytePosition = wDynamicLengthField.DETERMINE_NUMBER_OF_ITEMS.BYTE_POSITION;
                    LoadDocRef(wDstDynamicLengthField.FDetermineNumberOfItems.FDopRef, wDynamicLengthField.DETERMINE_NUMBER_OF_ITEMS.DATA_OBJECT_PROP_REF);
                }
            }

            if (ASrcDiagDictionarySpec.TABLES != null) {
                for (wI = 0; wI < ASrcDiagDictionarySpec.TABLES.TABLE.Count; wI++) {
                    wTable1 = ASrcDiagDictionarySpec.TABLES.TABLE[wI];
                    wTable = new TTable();
                    ADstDiagDictionarySpc.FTables.FTableList.Add(wTable);

                    wTable.FID = wTable1.ID;
                    wTable.FShortName = wTable1.SHORT_NAME;
                    wTable.FLongName = wTable1.LONG_NAME == null ? String.Empty : wTable1.LONG_NAME.PrimitiveValue;
                    // The key DOP reference is set once per table, before its rows.
                    LoadDocRef(wTable.FKeyDOPRef, wTable1.KEY_DOP_REF);

                    // Each choice entry is checked for a row and for a row reference
                    // independently. An entry with both yields one TTableRow and one TDocRefDef,
                    // and an entry with neither adds nothing.
                    for (wJ = 0; wJ < wTable1.TABLE_ChoiceA.Count; wJ++) {
                        wTableChoice = wTable1.TABLE_ChoiceA[wJ];

                        if (wTableChoice.TABLE_ROW != null) {
                            wTableRow = new TTableRow();
                            wTable.FTableRows.Add(wTableRow);

                            wTableRow.FID = wTableChoice.TABLE_ROW.ID;
                            wTableRow.FShortName = wTableChoice.TABLE_ROW.SHORT_NAME;
                            wTableRow.FLongName = wTableChoice.TABLE_ROW.LONG_NAME == null ? String.Empty : wTableChoice.TABLE_ROW.LONG_NAME.PrimitiveValue;
                            wTableRow.FKey = wTableChoice.TABLE_ROW.KEY;
                            LoadDocRef(wTableRow.FStructureRef, wTableChoice.TABLE_ROW.STRUCTURE_REF);
                            // FIdRef is assigned straight from the source ID_REF after LoadDocRef,
                            // so its final value is the source's ID_REF whatever LoadDocRef wrote
                            // there.
                            wTableRow.FStructureRef.FIdRef = wTableChoice.TABLE_ROW.STRUCTURE_REF.ID_REF;
                            // FSNRef is always cleared, as with the other SN references.
                            wTableRow.FSNRef = String.Empty;
                        }

                        if (wTableChoice.TABLE_ROW_REF != null) {
                            wDocRefDef = new TDocRefDef();
                            LoadDocRef(wDocRefDef, wTableChoice.TABLE_ROW_REF);
                            wTable.FTableRowRefs.Add(wDocRefDef);
                        }
                    }
                }
            }

            if (ASrcDiagDictionarySpec.ENV_DATA_DESCS != null) {
                for (wI = 0; wI < ASrcDiagDictionarySpec.ENV_DATA_DESCS.ENV_DATA_DESC.Count; wI++) {
                    wENVDataDesc = ASrcDiagDictionarySpec.ENV_DATA_DESCS.ENV_DATA_DESC[wI];

                    wEnvDataDesc = new TEnvDataDesc();
                    ADstDiagDictionarySpc.FEnvDataDescs.FEnvDataDescList.Add(wEnvDataDesc);

                    wEnvDataDesc.FID = wENVDataDesc.ID;
                    wEnvDataDesc.FShortName = wENVDataDesc.SHORT_NAME;
                    wEnvDataDesc.FLongName = wENVDataDesc.LONG_NAME == null ? String.Empty : wENVDataDesc.LONG_NAME.PrimitiveValue;
                    // Only the short name of the parameter SN reference is kept.
                    wEnvDataDesc.FParamSNRef = wENVDataDesc.PARAM_SNREF.SHORT_NAME;

                    for (wJ = 0; wJ < wENVDataDesc.ENV_DATAS.ENV_DATAS_Choice.Count; wJ++) {
                        var wTmpENVData1 = wENVDataDesc.ENV_DATAS.ENV_DATAS_Choice[wJ];
                        // A TDocRefDef is created for every entry but only stored in the reference
                        // branch.
                        wDocRefDef = new TDocRefDef();

                        // An inline ENV_DATA is loaded into a new TEnvData. Any entry without one
                        // is treated as a reference and stored in FEnvDataRefs, so inline data and
                        // references end up in separate lists.
                        if (wTmpENVData1.ENV_DATA != null) {
                            wEnvData = new TEnvData();
                            wEnvDataDesc.FEnvDatas.Add(wEnvData);
                            LoadEnvData(wEnvData, wTmpENVData1.ENV_DATA);
                        } else {
                            LoadDocRef(wDocRefDef, wTmpENVData1.ENV_DATA_REF);
                            wEnvDataDesc.FEnvDataRefs.Add(wDocRefDef);
                        }
                    }
                }
            }

            if (ASrcDiagDictionarySpec.ENV_DATAS != null) {
                for (wI = 0; wI < ASrcDiagDictionarySpec.ENV_DATAS.ENV_DATAS_Choice.Count; wI++) {
                    // Each top-level entry is read through its inline ENV_DATA and goes to
                    // FEnvDataList, separate from the env datas nested under descs above.
                    wENVData = ASrcDiagDictionarySpec.ENV_DATAS.ENV_DATAS_Choice[wI].ENV_DATA;

                    wEnvData = new TEnvData();
                    ADstDiagDictionarySpc.FEnvDatas.FEnvDataList.Add(wEnvData);
                    LoadEnvData(wEnvData, wENVData);
                }
            }
        }
    }
}
