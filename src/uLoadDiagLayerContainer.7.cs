/*
 * Copies parsed ODX objects (the odxLib types) into this program's own model objects, and copies
 * fields between model objects for row views. LoadFunctGroup and LoadECUVariant each build a new
 * container in a shared static field (TFuncts or TECU_V), fill one section for every R-prefixed
 * check that passes, then store the container in FunctGroups or ECUVariants and clear the field.
 * The helpers below fill target objects that the caller passes in; most add new child objects to
 * the target's lists. Lists keyed by ID skip any source entry whose ID the target already holds.
 * GetRequestNode reads TFuncts, so it only works while a functional group is being built.
 * DevelopMode makes some loaders copy extra fields or sections.
 */
using System;
using System.Linq;
using LiquidTechnologies.Runtime;
using System.Windows.Forms;
using NormeRen;
using odxLib201;


namespace NormeRen
{
  public partial class uLoadDiagLayerContainer
  {
//------------------------------------------------------------------------------
    public static void LoadFunctGroup(odxLib.FUNCTIONAL_GROUP AFunctionalGroup)
    {
      // TFuncts is shared static state: GetRequestNode searches TFuncts.Requests, so the new group
      // must be in place before any section loader that may call it runs.
      TFuncts = new TFunctGroup();
      // Each section loads only when its R-prefixed check on the source element returns true. The
      // Name handed to the later loaders is whatever the new TFunctGroup holds, because this
      // method assigns none of its fields.
      if (RFunctClasss(AFunctionalGroup.FUNCT_CLASSS))
        LoadFuncts(TFuncts.FunctClasss, AFunctionalGroup.FUNCT_CLASSS);
      if (RCompanyDatas(AFunctionalGroup.COMPANY_DATAS))
        LoadCompanyData(TFuncts.CompanyDatas, AFunctionalGroup.COMPANY_DATAS);
      if (RDiagDataDictionarySpec(AFunctionalGroup.DIAG_DATA_DICTIONARY_SPEC))
        LoadDiagDataDictionarySpec(TFuncts.Name, TFuncts.DiagDataDictionarySpec, AFunctionalGroup.DIAG_DATA_DICTIONARY_SPEC);
      if (RDiagComms(AFunctionalGroup.DIAG_COMMS))
        LoadDiagComms(TFuncts.Name, TFuncts.DiagComms, AFunctionalGroup.DIAG_COMMS);
      if (RRequests(AFunctionalGroup.REQUESTS))
        LoadRequests(TFuncts.Name, TFuncts.Requests, AFunctionalGroup.REQUESTS);
      if (RPosRespones(AFunctionalGroup.POS_RESPONSES))
        LoadPosResponeses(TFuncts.Name, TFuncts.PosResponses, AFunctionalGroup.POS_RESPONSES);
      if (RNegResponses(AFunctionalGroup.NEG_RESPONSES))
        LoadNegResponses(TFuncts.Name, TFuncts.NegResponses, AFunctionalGroup.NEG_RESPONSES);
      if (RGlobalNegResponses(AFunctionalGroup.GLOBAL_NEG_RESPONSES))
        LoadGlobalNegResponses(TFuncts.Name, TFuncts.GlobalNegResponses, AFunctionalGroup.GLOBAL_NEG_RESPONSES);
      if (RComparamRefs(AFunctionalGroup.COMPARAM_REFS))
        LoadComparamRefs(TFuncts.Name, TFuncts.ComparamRefs, AFunctionalGroup.COMPARAM_REFS);
      if (RImportRefs(AFunctionalGroup.IMPORT_REFS))
        LoadImportRefs(TFuncts.Name, TFuncts.ImportRefs, AFunctionalGroup.IMPORT_REFS);
      if (RParentRefs(AFunctionalGroup.PARENT_REFS))
        LoadParentRefs(TFuncts.Name, TFuncts.ParentRefs, AFunctionalGroup.PARENT_REFS);
      // The finished group is appended to FunctGroups, and then the field is cleared. Any later
      // call to GetRequestNode made outside this method therefore has no TFuncts to search.
      FunctGroups.Add(TFuncts);
      TFuncts = null;
    }
//-----------------------------------------------------------------------
    public static void LoadECUVariant(odxLib.ECU_VARIANT AECUVariant)
    {
      // Same section order as LoadFunctGroup, but built in TECU_V and stored by ID instead of
      // simply appended.
      TECU_V = new TECU_Variant();
      // ID, names and admin data are copied only when the source ID is not the empty string.
      // Otherwise TECU_V keeps the ID its constructor gave it, and that ID keys the store step at
      // the end.
      if (AECUVariant.ID != "")
        LoadECUVariantAttr(TECU_V, AECUVariant);
      if (RFunctClasss(AECUVariant.FUNCT_CLASSS))
        LoadFuncts(TECU_V.FunctClasss, AECUVariant.FUNCT_CLASSS);
      if (RCompanyDatas(AECUVariant.COMPANY_DATAS))
        LoadCompanyData(TECU_V.CompanyDatas, AECUVariant.COMPANY_DATAS);
      if (RDiagDataDictionarySpec(AECUVariant.DIAG_DATA_DICTIONARY_SPEC))
        LoadDiagDataDictionarySpec(TECU_V.Name, TECU_V.DiagDataDictionarySpec, AECUVariant.DIAG_DATA_DICTIONARY_SPEC);
      if (RDiagComms(AECUVariant.DIAG_COMMS))
        LoadDiagComms(TECU_V.Name, TECU_V.DiagComms, AECUVariant.DIAG_COMMS);
      if (RRequests(AECUVariant.REQUESTS))
        LoadRequests(TECU_V.Name, TECU_V.Requests, AECUVariant.REQUESTS);
      if (RPosRespones(AECUVariant.POS_RESPONSES))
        LoadPosResponeses(TECU_V.Name, TECU_V.PosResponses, AECUVariant.POS_RESPONSES);
      if (RNegResponses(AECUVariant.NEG_RESPONSES))
        LoadNegResponses(TECU_V.Name, TECU_V.NegResponses, AECUVariant.NEG_RESPONSES);
      if (RGlobalNegResponses(AECUVariant.GLOBAL_NEG_RESPONSES))
        LoadGlobalNegResponses(TECU_V.Name, TECU_V.GlobalNegResponses, AECUVariant.GLOBAL_NEG_RESPONSES);
      if (RComparamRefs(AECUVariant.COMPARAM_REFS))
        LoadComparamRefs(TECU_V.Name, TECU_V.ComparamRefs, AECUVariant.COMPARAM_REFS);
      if (RImportRefs(AECUVariant.IMPORT_REFS))
        LoadImportRefs(TECU_V.Name, TECU_V.ImportRefs, AECUVariant.IMPORT_REFS);
      if (RParentRefs(AECUVariant.PARENT_REFS))
        LoadParentRefs(TECU_V.Name, TECU_V.ParentRefs, AECUVariant.PARENT_REFS);
      // Daten übertragen
      if (ECUVariants.checkExisting(TECU_V.ID))
        ECUVariants[TECU_V.ID] = TECU_V;
      else
        ECUVariants.Add(TECU_V);
      // Just above, an existing variant with the same ID is replaced and a new ID is appended, so
      // loading a variant twice leaves one entry. The later load wins.
      TECU_V = null;
    }
//------------------------------------------------------------------------------------------
    public static void LoadECUVariantAttr(TECU_Variant AECU_V, odxLib.ECU_VARIANT ECU_Variants)
    {
      // SHORT_NAME, LONG_NAME and DESC are read without null checks, so the source must carry all
      // three. ADMIN_DATA is optional.
      AECU_V.ID          = ECU_Variants.ID.ToString();
      AECU_V.Short_Name  = ECU_Variants.SHORT_NAME.PrimitiveValue;
      AECU_V.Long_Name   = ECU_Variants.LONG_NAME.PrimitiveValue;
      AECU_V.Description = ECU_Variants.DESC.PrimitiveValue;
      if (ECU_Variants.ADMIN_DATA != null)
        LoadAdminData(AECU_V.AdminData, ECU_Variants.ADMIN_DATA);
    }
//-----------------------------------------------------------------------
    public static void LoadDiagCodedType(TDiagCodedType ADiag_Coded_Type, odxLib.IDIAG_CODED_TYPE Types)
    {
      // The xsi_type comes from the coded type's Name and BaseDataType is the enum's text. The
      // byte-order flag is copied only when ATTR_Is_High_Low_Byte_Order is set; otherwise the
      // target keeps its default.
      ADiag_Coded_Type.xsi_type = Types.Name.ToString();
      ADiag_Coded_Type.BaseDataType = Types.BASE_DATA_TYPE.ToString();
      if (Types.ATTR_Is_High_Low_Byte_Order)
        ADiag_Coded_Type.IsHighLowByteOrder = Types.IS_HIGHLOW_BYTE_ORDER.PrimitiveValue;
    }
//-----------------------------------------------------------------------
    public static void LoadCompuMethod(TCompuMethod ACompu_Method, odxLib.COMPU_METHOD Compu_Methode, EBaseDataType ABaseDataType)
    {
      if (Compu_Methode.CATEGORY != null)
        ACompu_Method.Category.Category = Compu_Methode.CATEGORY.PrimitiveValue;
      // In DevelopMode the same category text is also written into IgnoreCategory.
      if ((DevelopMode == true) && (Compu_Methode.CATEGORY != null))
        ACompu_Method.Category.IgnoreCategory = Compu_Methode.CATEGORY.PrimitiveValue;
      // Physical constraints are optional, as are their scale constraints and default case. Both
      // sub-loaders receive the coded type's base data type, which the caller passes in.
      if (Compu_Methode.PHYS_CONSTR != null)
      {
        if (Compu_Methode.PHYS_CONSTR.SCALE_CONSTRS != null)
          LoadScaleConstr(ACompu_Method.Constraints.ScaleConstrs, Compu_Methode.PHYS_CONSTR.SCALE_CONSTRS, ABaseDataType);
        if (Compu_Methode.PHYS_CONSTR.DEFAULT_CASE != null)
          LoadDefCaseOfPhysConstr(ACompu_Method.Constraints.Default_Case, Compu_Methode.PHYS_CONSTR.DEFAULT_CASE, ABaseDataType);
      }
      // Only the internal-to-physical scales are read from COMPU_INTERNAL_TO_PHYS; nothing else in
      // it is copied here.
      if (Compu_Methode.COMPU_INTERNAL_TO_PHYS != null)
      {
        if (Compu_Methode.COMPU_INTERNAL_TO_PHYS.COMPU_SCALES != null)
          LoadCompuScales(
            ACompu_Method.InternalToPhys.Scales,
            Compu_Methode.COMPU_INTERNAL_TO_PHYS.COMPU_SCALES);
      }
    }
//-----------------------------------------------------------------------
    public static void LoadConstraint(TInternalConstr AIntConstr, odxLib.INTERNAL_CONSTR Constraint)
    {
      // Each limit is copied on its own. A missing limit leaves the target's current value
      // untouched.
      if (Constraint.LOWER_LIMIT != null)
        AIntConstr.LowerLimit = Constraint.LOWER_LIMIT.PrimitiveValue;
      if (Constraint.UPPER_LIMIT != null)
        AIntConstr.UpperLimit = Constraint.UPPER_LIMIT.PrimitiveValue;
    }
//-----------------------------------------------------------------------
    public static bool CheckExisting(TDataObjectProps DataObjectProps, string ID)
    {
      // Linear scan with ordinal, case-sensitive ==, stopping at the first match. An empty list
      // returns false without entering the loop. Example: IDs ["A","B"] and ID "B" — index 0
      // misses, index 1 sets Result, and the loop ends with PropCount at 2 and a return value of
      // true.
      bool Result = false;

      if (DataObjectProps.Count > 0)
      {
        int PropCount = 0;
        do
        {
          if (DataObjectProps[PropCount].ID == ID)
            Result = true;
          PropCount++;
        } while ((PropCount < DataObjectProps.Count) && (Result == false));
      }

      return Result;
    }
//-----------------------------------------------------------------------
    private static void LoadDataObjectProp(TDataObjectProp ADataObjectProp, odxLib.DATA_OBJECT_PROP ADataObjectProps)
    {
      ADataObjectProp.ID               = ADataObjectProps.ID;
      ADataObjectProp.ShortName        = ADataObjectProps.SHORT_NAME.PrimitiveValue;
      ADataObjectProp.LongName         = ADataObjectProps.LONG_NAME.PrimitiveValue;
      // LoadDiagCodedType on the next line writes the same xsi_type again, plus the base type and
      // byte order.
      ADataObjectProp.DiagCodedType.xsi_type = ADataObjectProps.DIAG_CODED_TYPE.Name.ToString();
      LoadDiagCodedType(ADataObjectProp.DiagCodedType, ADataObjectProps.DIAG_CODED_TYPE);
      // The coded type is loaded first because LoadCompuMethod is given
      // DiagCodedType.EnumBaseDataType as it stands after that load.
      if (ADataObjectProps.COMPU_METHOD != null)
        LoadCompuMethod(ADataObjectProp.CompuMethod, ADataObjectProps.COMPU_METHOD, ADataObjectProp.DiagCodedType.EnumBaseDataType);
      if (ADataObjectProps.INTERNAL_CONSTR != null)
        LoadConstraint(ADataObjectProp.InternalConstr, ADataObjectProps.INTERNAL_CONSTR);
      if (ADataObjectProps.PHYSICAL_TYPE != null)
      {
        // The physical base type is converted with BaseDataType.Name; PHYSICAL_TYPE itself is
        // optional here.
        ADataObjectProp.PhysicalType.BaseDataType = BaseDataType.Name(ADataObjectProps.PHYSICAL_TYPE.BASE_DATA_TYPE, true);
        // Precision is only considered for length-type codings: STANDARD-LENGTH-TYPE with base
        // type "binary", MIN-MAX-LENGTH-TYPE, or PARAM-LENGTH-INFO-TYPE.
        if (((ADataObjectProp.DiagCodedType.xsi_type == "STANDARD-LENGTH-TYPE") &&
              (ADataObjectProp.DiagCodedType.BaseDataType == "binary")) ||
            (ADataObjectProp.DiagCodedType.xsi_type == "MIN-MAX-LENGTH-TYPE") ||
            (ADataObjectProp.DiagCodedType.xsi_type == "PARAM-LENGTH-INFO-TYPE"))
        {
            // This reduces to DevelopMode being true or the base type not being A_UNICODE2STRING,
            // A_ASCIISTRING or A_BYTEFIELD. Example: MIN-MAX-LENGTH-TYPE with A_ASCIISTRING and
            // DevelopMode false skips precision; the same coding with DevelopMode true copies it.
            if (((DevelopMode == false) &&
                (ADataObjectProp.DiagCodedType.EnumBaseDataType != EBaseDataType.A_UNICODE2STRING) &&
                (ADataObjectProp.DiagCodedType.EnumBaseDataType != EBaseDataType.A_ASCIISTRING) &&
                (ADataObjectProp.DiagCodedType.EnumBaseDataType != EBaseDataType.A_BYTEFIELD)) ||
                (DevelopMode == true))
            {
              ADataObjectProp.PhysicalType.Precision = ADataObjectProps.PHYSICAL_TYPE.PRECISION.PrimitiveValue;
            }
        }
      }
      // Only the unit's ID reference is stored; the unit itself is not resolved here.
      if (ADataObjectProps.UNIT_REF != null)
        ADataObjectProp.UnitRef = ADataObjectProps.UNIT_REF.ID_REF;
      if (ADataObjectProps.ADMIN_DATA != null)
        LoadAdminData(ADataObjectProp.AdminData, ADataObjectProps.ADMIN_DATA);
    }
//-----------------------------------------------------------------------
    public static void LoadDataObjectProps(TDataObjectProps ADataObjectProps, odxLib.DATA_OBJECT_PROPS DataObjectProps)
    {
      // DATA_OBJECT_PROP is read without a null check, so it must exist, though it may be empty.
      if (DataObjectProps.DATA_OBJECT_PROP.Count > 0)
      {
        foreach (odxLib.DATA_OBJECT_PROP DataObjectProp in DataObjectProps.DATA_OBJECT_PROP)
        {
          // The first occurrence of an ID wins, whether it came from an earlier call into the same
          // target or from earlier in this list. Each check rescans the whole target, so the cost
          // grows with the square of the count.
          if (CheckExisting(ADataObjectProps, DataObjectProp.ID) == false)
          {
            TDataObjectProp ADataObjectProp = new TDataObjectProp();
            LoadDataObjectProp(ADataObjectProp, DataObjectProp);
            ADataObjectProps.Add(ADataObjectProp);          
          }          
        }
      }
    }
//-----------------------------------------------------------------------
    public static void LoadDiagDataDictionarySpec(string AObjectName, TDiag_Data_Dictionary_Spec ADiagData, odxLib.DIAG_DATA_DICTIONARY_SPEC DiagData)
    {
      // DTC DOPs and data object props are appended with ID de-duplication. Structures, end-of-PDU
      // fields, muxes, dynamic length fields and tables are instead written into existing target
      // elements by index, so those target lists must already hold at least as many elements as
      // the source.
      if (DiagData.DTC_DOPS != null)
        LoadDTCDops(ADiagData.DTCDops, DiagData.DTC_DOPS);
      if (DiagData.DATA_OBJECT_PROPS != null)
        LoadDataObjectProps(ADiagData.DataObjectProps, DiagData.DATA_OBJECT_PROPS);
      if (DiagData.STRUCTURES != null)
      {
        for (int i = 0; i < DiagData.STRUCTURES.Count; i++)
          LoadStructureAttr(ADiagData.Structures[i], DiagData.STRUCTURES[i]);
      }
      if (DiagData.UNIT_SPEC != null)
        LoadUnitSpec(ADiagData.UnitSpec, DiagData.UNIT_SPEC);
      if (DiagData.END_OF_PDU_FIELDS != null)
      {
        for (int i = 0; i < DiagData.END_OF_PDU_FIELDS.Count; i++)
        {
          // Each END_OF_PDU_FIELD is written at the same index into three parallel target lists:
          // Longs, Strings and Bytefields.
          LoadEndOfPDUData(ADiagData.Longs[i], DiagData.END_OF_PDU_FIELDS[i]);
          LoadEndOfPDUData(ADiagData.Strings[i], DiagData.END_OF_PDU_FIELDS[i]);
          LoadEndOfPDUData(ADiagData.Bytefields[i], DiagData.END_OF_PDU_FIELDS[i]);
        }
      }
      if (DiagData.MUXS != null)
      {
        for (int i = 0; i < DiagData.MUXS.Count; i++)
          LoadMUX(ADiagData.Muxs[i], DiagData.MUXS[i]);
      }
      if (DiagData.DYNAMIC_LENGTH_FIELDS != null)
      {
        for (int i = 0; i < DiagData.DYNAMIC_LENGTH_FIELDS.Count; i++)
          LoadDynamicLengthField(ADiagData.DynamicLengthFields[i], DiagData.DYNAMIC_LENGTH_FIELDS[i]);
      }
      // Tables are only loaded in DevelopMode.
      if (DevelopMode == true)
      {
        if (DiagData.TABLES != null)
        {
          for (int i = 0; i < DiagData.TABLES.Count; i++)
            LoadTable(ADiagData.Tables[i], DiagData.TABLES[i]);
        }
      }
      // ObjectName is set only while it is still null or empty, so the first caller's name stays
      // when several owners load into the same spec.
      if (string.IsNullOrEmpty(ADiagData.ObjectName) == true)
        ADiagData.ObjectName = AObjectName;
    }
//-----------------------------------------------------------------------
    public static void LoadDocRef(TDocRefDef ADocBasics, odxLib.ODXLINK DocRef)
    {
      // Local is always reset to the empty string. Local_Id_Ref takes LOCALIDREF when present and
      // falls back to ID_REF otherwise.
      ADocBasics.Type = DocRef.DOCREF;
      ADocBasics.Doc_Name = DocRef.DOCNAME;
      ADocBasics.Local = "";
      if (DocRef.LOCALIDREF != null)
        ADocBasics.Local_Id_Ref = DocRef.LOCALIDREF.PrimitiveValue;
      else
        ADocBasics.Local_Id_Ref = DocRef.ID_REF;
    }
//-----------------------------------------------------------------------
    public static void LoadCharacteristicAttr(TCharacteristicsDef ASingles, odxLib.CHARACTERISTIC SingleECU)
    {
      // Plain copy of identity fields; all three name and description elements must be present.
      ASingles.ID          = SingleECU.ID;
      ASingles.Short_Name  = SingleECU.SHORT_NAME.PrimitiveValue;
      ASingles.Long_Name   = SingleECU.LONG_NAME.PrimitiveValue;
      ASingles.Description = SingleECU.DESC.PrimitiveValue;
    }
//-----------------------------------------------------------------------
    public static void LoadDTCDop(TDTC_Dop ADTCDop, odxLib.DTC_DOP DTCDops)
    {
      ADTCDop.ID          = DTCDops.ID;
      ADTCDop.Short_Name  = DTCDops.SHORT_NAME.PrimitiveValue;
      ADTCDop.Long_Name   = DTCDops.LONG_NAME.PrimitiveValue;
      ADTCDop.Description = DTCDops.DESC.PrimitiveValue;
      ADTCDop.DiagCodedType.xsi_type = DTCDops.DIAG_CODED_TYPE.Name.ToString();
      LoadDiagCodedType(ADTCDop.DiagCodedType, DTCDops.DIAG_CODED_TYPE);
      // PHYSICAL_TYPE is read without a null check here, unlike LoadDataObjectProp, so every DTC
      // DOP must have one.
      ADTCDop.Physical_Type.BaseDataType = BaseDataType.Name(DTCDops.PHYSICAL_TYPE.BASE_DATA_TYPE, true);

      if (DTCDops.COMPU_METHOD != null)
        LoadCompuMethod(ADTCDop.CompuMethod, DTCDops.COMPU_METHOD, ADTCDop.DiagCodedType.EnumBaseDataType);
      if (DTCDops.INTERNAL_CONSTR != null)
        LoadConstraint(ADTCDop.InternalConstr, DTCDops.INTERNAL_CONSTR);
      // DTCs are appended in source order with no de-duplication.
      foreach (odxLib.DTC DTC in DTCDops.DTCS)
      {
        TDtc ADtc = new TDtc();
        LoadDtc(ADtc, DTC);
        ADTCDop.Dtcs.Add(ADtc);
      }
      // When the visibility attribute is absent, IsVisible defaults to 1.
      ADTCDop.IsVisible = DTCDops.IS_VISIBLE_RAW == null ? 1 : DTCDops.IS_VISIBLE_RAW.PrimitiveValue;
      if (DTCDops.SDGS != null)
        LoadSdgs(ADTCDop.Sdgs, DTCDops.SDGS);
    }
//-----------------------------------------------------------------------
    public static void LoadDTCDops(TDTC_DOPS ADTC_Dops, odxLib.DTC_DOPS DTC_Dops)
    {
      if (DTC_Dops.DTC_DOP.Count > 0)
      {
        foreach (odxLib.DTC_DOP DTCDop in DTC_Dops.DTC_DOP)
        {
          // A DOP whose ID RDTCDopAlreadyExist reports as present is skipped, so the first loaded
          // copy is kept.
          if (RDTCDopAlreadyExist(ADTC_Dops, DTCDop.ID) == false)
          {
            TDTC_Dop ADTCDop = new TDTC_Dop();
            LoadDTCDop(ADTCDop, DTCDop);
            ADTC_Dops.Add(ADTCDop);
          }
        }
      }
    }
//-----------------------------------------------------------------------
    public static void LoadOutputParamRefs(TOutputRefsDef AOutput_Refs, odxLib.OUTPUT_PARAM_REFS OUTPUT_PARAM_REFS)
    {
      // A null reference list leaves the target unchanged.
      if (OUTPUT_PARAM_REFS != null)
      {
        foreach (odxLib.OUTPUT_PARAM_REF Output_Param_Ref in OUTPUT_PARAM_REFS.OUTPUT_PARAM_REF)
        {
          TOutRefDef AOutRef = new TOutRefDef();
          if (Output_Param_Ref.DOCREF != null)
            LoadDocRef(AOutRef.DocRef, Output_Param_Ref);
          // This runs after LoadDocRef, so Local_Id_Ref always ends up as ID_REF, even when a
          // LOCALIDREF was present.
          AOutRef.DocRef.Local_Id_Ref = Output_Param_Ref.ID_REF;
          AOutput_Refs.Add(AOutRef);
        }
      }
    }
//-----------------------------------------------------------------------
    public static void LoadDiagComm(TDiagCommon ASingle, odxLib.ODXLINK SingleECU)
    {
      LoadDocRef(ASingle.DocRef, SingleECU);
    }
//-----------------------------------------------------------------------
    public static void LoadDiagServiceAttr(TDiagComms ADiagComms, odxLib.DIAG_SERVICE DiagComms)
    {
      ADiagComms.ID            = DiagComms.ID;
      ADiagComms.Short_Name    = DiagComms.SHORT_NAME.PrimitiveValue;
      ADiagComms.Long_Name     = DiagComms.LONG_NAME.PrimitiveValue;
      ADiagComms.Description   = DiagComms.DESC.PrimitiveValue;
      ADiagComms.Addressing    = DiagComms.ADDRESSING;
      ADiagComms.Transmit_Cycle= DiagComms.TRANSMISSION_MODE;
      ADiagComms.Semantic      = DiagComms.SEMANTIC;

      // Output parameter references are loaded before the request link; OUTPUT_PARAM_REFS may be
      // null.
      LoadOutputParamRefs(ADiagComms.OutputRefs, DiagComms.OUTPUT_PARAM_REFS);

      // A request is built only when the service has a REQUEST_REF and RequestAlreadyExist reports
      // that reference as new.
      if ((DiagComms.REQUEST_REF != null) && (RequestAlreadyExist(DiagComms.REQUEST_REF.ID_REF) == false))
      {
        bool RReqRef = true;
        string SName = DiagComms.SHORT_NAME.PrimitiveValue;
        TRequest Request = new TRequest();
        // Outside DevelopMode, a service short-named "ECUHardwareNumberRead" gets no request:
        // MyRequest is set to null and the request built above is discarded.
        if  (SName == "ECUHardwareNumberRead")
        {
          if (DevelopMode == false)
            RReqRef = false;
        }


        if (RReqRef == true)
        {
          LoadDiagComm(Request.DiagCommon, DiagComms.REQUEST_REF);
          // The request goes both into the shared Requests list and onto the service itself.
          Requests.Add(Request);
          ADiagComms.MyRequest = Request;
        }
        else
          ADiagComms.MyRequest = null;
      }
    }
//-----------------------------------------------------------------------
    public static TRequest GetRequestNode(string ARequestRef)
    {
      // Linear search of TFuncts.Requests by Local_Id_Ref. Idx advances only on a miss, so the
      // loop ends on the first hit or at the end of the list. It returns null when nothing
      // matches, and TFuncts must be non-null.
      TRequest Result = null;
      int Idx = 0;
      while ((Idx < TFuncts.Requests.Count) && (Result == null))
      {
        if (TFuncts.Requests[Idx].DiagCommon.DocRef.Local_Id_Ref == ARequestRef)
          Result = TFuncts.Requests[Idx];
        else
          Idx++;
      }
      return Result;
    }
//-----------------------------------------------------------------------
    public static void LoadDiagServices(TDiagServices ADiagServices, odxLib.DIAG_SERVICE SingleECU)
    {
      foreach (odxLib.DIAG_SERVICE DiagService in SingleECU)
      {
        TDiagServ ADiagService = new TDiagServ();
        // LoadDiagServiceAttr may already have set MyRequest, but the lookup below replaces it in
        // every case.
        LoadDiagServiceAttr(ADiagService.DiagComms, DiagService);
        // REQUEST_REF is dereferenced here without the null check that LoadDiagServiceAttr makes,
        // so every service passed in must have one.
        TRequest ARequest = GetRequestNode(DiagService.REQUEST_REF.ID_REF);
        if (ARequest != null)
          ADiagService.DiagComms.MyRequest = ARequest;
        else
        {
          // On a miss, a new request is built with LoadRequest and added to Requests.
          // GetRequestNode searches TFuncts.Requests, not this list.
          ARequest = new TRequest();
          LoadRequest(ARequest, DiagService.REQUEST_REF);
          Requests.Add(ARequest);
          ADiagService.DiagComms.MyRequest = ARequest;
        }
          ADiagServices.Add(ADiagService);
      }
    }
//-----------------------------------------------------------------------
    public static void LoadSingleECUJob(odxLib.DIAG_COMMS SingleECUJobs, TSingleECUJob ASingleECUJob)
    {
      // A null job list adds nothing; otherwise each link becomes one entry, copied through
      // LoadDocRef.
      if (SingleECUJobs != null)
      {
        foreach (odxLib.ODXLINK SingleECUJob in SingleECUJobs)
        {
          TSingleECUJob_ ASingleECUJob_ = new TSingleECUJob_();
          LoadDiagComm(ASingleECUJob_, SingleECUJob);
          ASingleECUJob.Add(ASingleECUJob_);
        }
      }
    }
//-----------------------------------------------------------------------
    public static void LoadFuncts(TFunctClasss AFuncts, odxLib.FUNCT_CLASS Funct_Classes)
    {
      // One TFuncts_ is added per source class, in source order, with no de-duplication.
      foreach (Tag_FUNCT_CLASS Funct_Class in Funct_Classes)
      {
        TFuncts_ AFunct = new TFuncts_();
        LoadFunctsAttr(AFunct, Funct_Class);
        AFuncts.Add(AFunct);
      }
    }
//-----------------------------------------------------------------------
    public static void LoadInfoCompo(TInfoComponents AInfoCompo, odxLib.INFO_COMPONENTS InfoCompos)
    {
      // Each info component is loaded through LoadSingles into its own entry; a null list adds
      // nothing.
      if (InfoCompos.INFO_COMPONENT != null)
      {
        foreach (odxLib.INFO_COMPONENT InfoCompo in InfoCompos.INFO_COMPONENT)
        {
          TInfoComponent AInfoComp = new TInfoComponent();
          LoadSingles(AInfoComp.Single, InfoCompo);
          AInfoCompo.Add(AInfoComp);
        }
      }
    }
//-----------------------------------------------------------------------
    public static void LoadDocRevision(TCompDocRevisions ACompDocRevisionss, odxLib.DOCREVISION DocRevisions)
    {
      // Each call adds exactly one revision. Its modifications are copied in source order when
      // present.
      TCompDocRevis_ ACompDocRevisions = new TCompDocRevis_();
      ACompDocRevisions.Revison_Label = DocRevisions.REVISION_LABEL;
      ACompDocRevisions.State = DocRevisions.STATE;
      ACompDocRevisions.Team_Member_Ref = DocRevisions.TEAM_MEMBER_REF;
      ACompDocRevisions.Date = DocRevisions.DATE;
      if (DocRevisions.MODIFICATIONS != null)
      {
        foreach (odxLib.MODIFICATION Modification in DocRevisions.MODIFICATIONS)
        {
          TModification AModifications = new TModification();
          AModifications.Change = Modification.CHANGE;
          AModifications.Reason = Modification.REASON;
          ACompDocRevisions.Modifications.Add(AModifications);
        }
      }
      ACompDocRevisionss.DocRevisions.Add(ACompDocRevisions);
    }
//-----------------------------------------------------------------------
    public static void LoadTeamMember(TTeamMembers ATeamMembers, odxLib.ODXLINK TeamMembers)
    {
      // Unlike LoadDocRef, this sets Id rather than Local_Id_Ref and leaves Local untouched.
      ATeamMembers.DocRef.Type = TeamMembers.DOCREF;
      ATeamMembers.DocRef.Id = TeamMembers.ID_REF;
      ATeamMembers.DocRef.Doc_Name = TeamMembers.DOCNAME;
    }
//-----------------------------------------------------------------------
    public static void LoadUnitSpec(TUnitSpecs AUnitSpec, odxLib.UNIT_SPEC UnitSpecs)
    {
      // UNITS must be non-null. A unit whose ID RUnitAlreadyExist reports as present is skipped.
      if (UnitSpecs.UNITS.Count > 0)
      {
        foreach (odxLib.UNIT Unit in UnitSpecs.UNITS)
        {
          if (RUnitAlreadyExist(AUnitSpec, Unit.ID) == false)
          {
            TUnitSpec AUnit_Spec = new TUnitSpec();
            LoadUnits(AUnit_Spec, Unit);
            AUnitSpec.Add(AUnit_Spec);
          }
        }
      }
    }
//-----------------------------------------------------------------------
    public static void LoadEndOfPDUData(TLongDatas AEndOfPDUDatas, odxLib.END_OF_PDU_FIELD ALongEndOfPDUData)
    {
      // MAX_NUMBER_OF_ITEMS and NAME_IN_ROUTE are read from the field element itself, while
      // BASIC_STRUCTURE_REF comes from its FIELDData child; all of them must be present.
      AEndOfPDUDatas.EndOfPDUData.ID         = ALongEndOfPDUData.ID;
      AEndOfPDUDatas.EndOfPDUData.ShortName  = ALongEndOfPDUData.SHORT_NAME.PrimitiveValue;
      AEndOfPDUDatas.EndOfPDUData.LongName   = ALongEndOfPDUData.LONG_NAME.PrimitiveValue;
      AEndOfPDUDatas.EndOfPDUData.Description = ALongEndOfPDUData.DESC.PrimitiveValue;
      AEndOfPDUDatas.EndOfPDUData.FieldData.MaxNumberOfItems = ALongEndOfPDUData.MAX_NUMBER_OF_ITEMS;
      AEndOfPDUDatas.EndOfPDUData.FieldData.DataObjectRefAlongRoute.ID = ALongEndOfPDUData.NAME_IN_ROUTE.ID_REF;
      AEndOfPDUDatas.EndOfPDUData.FieldData.BasicStructureRef = ALongEndOfPDUData.FIELDData.BASIC_STRUCTURE_REF;
    }
//-----------------------------------------------------------------------
    public static void LoadMUX(TMuxs AMuxs, odxLib.MUX AMux)
    {
      AMuxs.Mux.ID = AMux.ID;
      AMuxs.Mux.ShortName = AMux.SHORT_NAME.PrimitiveValue;
      AMuxs.Mux.LongName = AMux.LONG_NAME.PrimitiveValue;
      // The switch key keeps only the referenced data object prop's ID and its byte position.
      AMuxs.Mux.MyDataObjectProp.ID = AMux.SWITCH_KEY.DATA_OBJECT_PROP_REF.ID_REF;
      AMuxs.Mux.SwitchKey.BytePosition = AMux.SWITCH_KEY.BYTE_POSITION;
      AMuxs.Mux.Description = AMux.DESC.PrimitiveValue;
      // The default case is optional; when present, its structure reference must exist.
      if (AMux.DEFAULT_CASE != null)
      {
        AMuxs.Mux.DefaultCase.ShortName = AMux.DEFAULT_CASE.SHORT_NAME.PrimitiveValue;
        AMuxs.Mux.DefaultCase.LongName = AMux.DEFAULT_CASE.LONG_NAME.PrimitiveValue;
        AMuxs.Mux.DefaultCase.StructureRef.ID = AMux.DEFAULT_CASE.STRUCTURE_REF.ID_REF;
      }
      if (AMux.CASES != null)
      {
        // Cases are appended in source order. Both limits are dereferenced without checks, so each
        // case needs a lower and an upper limit.
        foreach (odxLib.case_ Cases in AMux.CASES)
        {
          TCaseDef ACase = new TCaseDef();
          ACase.ShortName = Cases.SHORT_NAME.PrimitiveValue;
          ACase.LongName = Cases.LONG_NAME.PrimitiveValue;
          ACase.StructureRef.ID = Cases.STRUCTURE_REF.ID_REF;
          ACase.Limits.LowerLimit.Value = Cases.LOWER_LIMIT.PrimitiveValue;
          ACase.Limits.UpperLimit.Value = Cases.UPPER_LIMIT.PrimitiveValue;
          AMuxs.Mux.Cases.Add(ACase);
        }
      }
    }
//-----------------------------------------------------------------------
    public static void LoadDynamicLengthField(TDynamicLengthFieldDef ADynamicLengthField, odxLib.DYNAMIC_LENGTH_FIELD ADynamicLengthFields)
    {
      // Every child element read here is required, including both parts of
      // DETERMINE_NUMBER_OF_ITEMS.
      ADynamicLengthField.ID                 = ADynamicLengthFields.ID;
      ADynamicLengthField.ShortName          = ADynamicLengthFields.SHORT_NAME.PrimitiveValue;
      ADynamicLengthField.LongName           = ADynamicLengthFields.LONG_NAME.PrimitiveValue;
      ADynamicLengthField.Description        = ADynamicLengthFields.DESC.PrimitiveValue;
      ADynamicLengthField.FieldData.MaxNumberOfItems = ADynamicLengthFields.FIELDData.MAX_NUMBER_OF_ITEMS;
      ADynamicLengthField.FieldData.DataObjectRefAlongRoute.ID = ADynamicLengthFields.FIELDData.NAME_IN_ROUTE.ID_REF;
      ADynamicLengthField.Offset             = ADynamicLengthFields.OFFSET;

      ADynamicLengthField.Determine_Number_Of_Items.BytePosition =
        ADynamicLengthFields.DETERMINE_NUMBER_OF_ITEMS.BYTE_POSITION;
      ADynamicLengthField.Determine_Number_Of_Items.DataObjectPropRef =
        ADynamicLengthFields.DETERMINE_NUMBER_OF_ITEMS.DATA_OBJECT_PROP_REF.ID_REF;
    }
//-----------------------------------------------------------------------
    public static void LoadTableRow(TTABLE_ROWDef ATable_Rows, odxLib.TABLE_ROW ATable_Row)
    {
      ATable_Rows.ID              = ATable_Row.ID;
      ATable_Rows.ShortName       = ATable_Row.SHORT_NAME.PrimitiveValue;
      ATable_Rows.LongName        = ATable_Row.LONG_NAME.PrimitiveValue;
      ATable_Rows.Description     = ATable_Row.DESC.PrimitiveValue;
      ATable_Rows.KeyDopRef       = ATable_Row.KEY_DOP_REF.ID_REF;
      ATable_Rows.Key             = ATable_Row.KEY.PrimitiveValue;
      ATable_Rows.StructureRef    = ATable_Row.STRUCTURE_REF.ID_REF;
      // The row and table references are optional and stay at their defaults when absent.
      if (ATable_Row.TABLE_ROW_REF != null)
        ATable_Rows.TableRowRef   = ATable_Row.TABLE_ROW_REF.ID_REF;
      if (ATable_Row.TABLE_REF != null)
        ATable_Rows.TableRef.ID   = ATable_Row.TABLE_REF.ID_REF;
    }
//-----------------------------------------------------------------------
    public static void LoadTableColumn(TColumns AColumns,odxLib.TABLE_Cols ATableCols)
    {
      // A null column list leaves Columns unchanged. Each column keeps its names and a reference
      // ID.
      if (ATableCols != null)
      {
        foreach (odxLib.TABLE_Col TableCols in ATableCols)
        {
          TColumn AColumn = new TColumn();
          AColumn.ShortName       = TableCols.SHORT_NAME.PrimitiveValue;
          AColumn.LongName        = TableCols.LONG_NAME.PrimitiveValue;
          AColumn.TableColumnRef.ID= TableCols.ID_REF;
          AColumns.Add(AColumn);
        }
      }
    }
//-----------------------------------------------------------------------
    public static void LoadTable(TTaBlesDef ATables, odxLib.TABLE DiagData)
    {
      // TABLE_Cols may be null, but KEY_DOP_REF is required.
      ATables.ID              = DiagData.ID;
      ATables.ShortName       = DiagData.SHORT_NAME.PrimitiveValue;
      ATables.LongName        = DiagData.LONG_NAME.PrimitiveValue;
      ATables.Description     = DiagData.DESC.PrimitiveValue;
      ATables.KeyDopRef       = DiagData.KEY_DOP_REF.ID_REF;
      LoadTableColumn(ATables.Columns,DiagData.TABLE_Cols);
      if (DiagData.TABLE_ROWS != null)
      {
        foreach (odxLib.TABLE_ROW TableRows in DiagData.TABLE_ROWS)
        {
          TTABLE_ROWDef ATable_Rows = new TTABLE_ROWDef();
          LoadTableRow(ATable_Rows, TableRows);
          // Every row gets the table's KEY_LABEL, so a table that has rows must carry one.
          ATable_Rows.KeyLabel = DiagData.KEY_LABEL.PrimitiveValue;
          ATables.Table_Rows.Add(ATable_Rows);
        }
      }
    }
//-----------------------------------------------------------------------------
    public static void LoadECURow(uNormeRen.TECUVariant AECUVariant, TECU_Variant EcuVariants, int ARow)
    {
      // Copies the identity fields of a loaded variant into the uNormeRen view object; nothing
      // else is carried across.
      AECUVariant.ID              = EcuVariants.ID;
      AECUVariant.Short_Name      = EcuVariants.Short_Name;
      AECUVariant.Long_Name       = EcuVariants.Long_Name;
      AECUVariant.Description     = EcuVariants.Description;

    }
//-----------------------------------------------------------------------------
    public static void LoadFunctRow(uNormeRen.TFunctGroup AnFunct, TFunctGroup ATFunct, int ARow)
    {
      // Copies the group's name, identity and base variant reference into the uNormeRen object.
      AnFunct.Name                = ATFunct.Name;
      AnFunct.ID                  = ATFunct.ID;
      AnFunct.Short_Name          = ATFunct.Short_Name;
      AnFunct.Long_Name           = ATFunct.Long_Name;
      AnFunct.Description         = ATFunct.Description;
      AnFunct.Base_Variant_Ref    = ATFunct.Base_Variant_Ref;
    }
//-----------------------------------------------------------------------------
    public static void LoadChracteristicRow(TCharacteristicsDef ACharacteristicsDef, TCharacteristicsDef Single, int ARow)
    {
      // Same-type copy of identity fields.
      ACharacteristicsDef.ID          = Single.ID;              
      ACharacteristicsDef.Short_Name  = Single.Short_Name;      
      ACharacteristicsDef.Long_Name   = Single.Long_Name;       
      ACharacteristicsDef.Description = Single.Description;     
    }
//-----------------------------------------------------------------------------
    public static void LoadRequestRow(TRequestDef ARequestDef, TRequestDef ARequest)
    {
      // Same-type copy of identity fields.
      ARequestDef.ID          = ARequest.ID;
      ARequestDef.Short_Name  = ARequest.Short_Name;
      ARequestDef.Long_Name   = ARequest.Long_Name;
      ARequestDef.Description = ARequest.Description;
    }
//-----------------------------------------------------------------------------
    public static void LoadPosResRow(TPos_ResponseDef APos_Response, TPos_ResponseDef PosResponse, int ARow)
    {
      // Same-type copy of identity fields.
      APos_Response.ID          = PosResponse.ID;
      APos_Response.Short_Name  = PosResponse.Short_Name;
      APos_Response.Long_Name   = PosResponse.Long_Name;
      APos_Response.Description = PosResponse.Description;
    }
//-----------------------------------------------------------------------------
    public static void LoadNegResRow(TNeg_ResponseDef ANeg_Response, TNeg_ResponseDef NegResponse,  int ARow)
    {
      // Same-type copy of identity fields.
      ANeg_Response.ID          = NegResponse.ID;
      ANeg_Response.Short_Name  = NegResponse.Short_Name;
      ANeg_Response.Long_Name   = NegResponse.Long_Name;
      ANeg_Response.Description = NegResponse.Description;
    }
//-----------------------------------------------------------------------------
    public static void LoadSdgsRow(TSDGDef ASdgsDef, TSDGDef Sdgs,  int ARow)
    {
      // Only the ID and caption are copied.
      ASdgsDef.ID       = Sdgs.ID;         
      ASdgsDef.Caption  = Sdgs.Caption; 
    }
//-----------------------------------------------------------------------------
    public static void LoadSdgAttrRow(TSDG_AttrDef ASDG_AttrDef, TSDG_AttrDef SDG_Attr, int ARow)
    {
      // Only the UUID and value are copied.
      ASDG_AttrDef.UUID  = SDG_Attr.UUID;  
      ASDG_AttrDef.Value = SDG_Attr.Value;
    }
//-----------------------------------------------------------------------------
    public static void LoadDiagColRow(TDiagCommons ADiagCommonsDef, TDiagCommon DiagCom, int ARow)
    {
      // Copies all four document reference fields from a single entry into the collection object's
      // own DocRef.
      ADiagCommonsDef.DocRef.Doc_Name        = DiagCom.DocRef.Doc_Name;
      ADiagCommonsDef.DocRef.Id              = DiagCom.DocRef.Id;
      ADiagCommonsDef.DocRef.Local_Id_Ref    = DiagCom.DocRef.Local_Id_Ref;
      ADiagCommonsDef.DocRef.Type            = DiagCom.DocRef.Type;
    }
//-----------------------------------------------------------------------------
    public static void LoadDiagServRow(uNormeRen.TDiagServ ADiagServRow, TDiagServ ASingleECUJobMenu, int ARow)
    {
      // Copies the service fields, including the security access random and key values, into the
      // uNormeRen service.
      ADiagServRow.DiagComms.ID                   = ASingleECUJobMenu.DiagComms.ID;
      ADiagServRow.DiagComms.Short_Name           = ASingleECUJobMenu.DiagComms.Short_Name;
      ADiagServRow.DiagComms.Long_Name            = ASingleECUJobMenu.DiagComms.Long_Name;
      ADiagServRow.DiagComms.Description          = ASingleECUJobMenu.DiagComms.Description;
      ADiagServRow.DiagComms.Description          = ASingleECUJobMenu.DiagComms.Description;
      ADiagServRow.DiagComms.Addressing           = ASingleECUJobMenu.DiagComms.Addressing;
      ADiagServRow.DiagComms.Transmit_Cycle       = ASingleECUJobMenu.DiagComms.Transmit_Cycle;
      ADiagServRow.DiagComms.Semantic             = ASingleECUJobMenu.DiagComms.Semantic;
      ADiagServRow.DiagComms.SecutityAccessRandom = ASingleECUJobMenu.DiagComms.SecutityAccessRandom;
      ADiagServRow.DiagComms.SecutityAccessKey    = ASingleECUJobMenu.DiagComms.SecutityAccessKey;

      // Only the DocRef held directly on OutputRefs is copied, not any entries in the list.
      ADiagServRow.DiagComms.OutputRefs.DocRef.Doc_Name        = ASingleECUJobMenu.DiagComms.OutputRefs.DocRef.Doc_Name;
      ADiagServRow.DiagComms.OutputRefs.DocRef.Id              = ASingleECUJobMenu.DiagComms.OutputRefs.DocRef.Id;
      ADiagServRow.DiagComms.OutputRefs.DocRef.Local_Id_Ref    = ASingleECUJobMenu.DiagComms.OutputRefs.DocRef.Local_Id_Ref;
      ADiagServRow.DiagComms.OutputRefs.DocRef.Type            = ASingleECUJobMenu.DiagComms.OutputRefs.DocRef.Type;
    }
//-----------------------------------------------------------------------------
    public static void LoadSingleECURow(TSingleECUJob_ ASingleECUTask, TSingleECUJob_ SingleECUTask, int ARow)
    {
      // Copies the four document reference fields between two job entries.
      ASingleECUTask.DocRef.Doc_Name        = SingleECUTask.DocRef.Doc_Name;
      ASingleECUTask.DocRef.Id              = SingleECUTask.DocRef.Id;
      ASingleECUTask.DocRef.Local_Id_Ref    = SingleECUTask.DocRef.Local_Id_Ref;
      ASingleECUTask.DocRef.Type            = SingleECUTask.DocRef.Type;
    }

  }
}
