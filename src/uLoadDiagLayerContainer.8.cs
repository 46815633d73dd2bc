/*
 * Gives uLoadDiagLayerContainer static accessors over odxLib elements and LiquidTechnologies
 * BinaryData values that arrive typed as object. Each accessor casts its argument to one concrete
 * type and returns one member of it. The two Contains helpers instead cast a collection and a
 * string key, then pass the key to that collection's existence check. The methods keep no state of
 * their own, so they can be called in any order. They are grouped by source type: length
 * descriptions, shared ECU data, DTC DOPs and DTCs, protocols, company data and team members,
 * admin data, document revisions and modifications.
 */
using LiquidTechnologies.Runtime;
using System.Runtime.CompilerServices;
using odxLib;
using odxLib.Enumerations;

namespace NormeRen
{
  public partial class uLoadDiagLayerContainer
  {

    /// <summary>
    /// Every getter here casts its object argument to one type and reads one member. An argument of
    /// another type throws InvalidCastException, and a null argument throws NullReferenceException,
    /// so the caller must already know the runtime type.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static uint GetStandardLengthBitLength(object o)
    {
      return ((STANDARD_LENGTH_TYPE)o).BIT_LENGTH;
    }

    /// <summary>
    /// Unlike BIT_LENGTH above, BIT_MASK is handed back as object, so a caller has to cast it to
    /// the property's real type before using it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetStandardLengthBitMask(object o)
    {
      return ((STANDARD_LENGTH_TYPE)o).BIT_MASK;
    }

    /// <summary>
    /// This getter expects a LiquidTechnologies BinaryData rather than an odxLib element, and it
    /// returns the HexEncoded member as object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetBinaryHexEncoded(object o)
    {
      return ((LiquidTechnologies.Runtime.BinaryData)o).HexEncoded;
    }

    /// <summary>
    /// The three BASE_DATA_TYPE getters return the DATA_TYPE enum itself rather than object, so a
    /// caller can compare or switch on the result without a cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static odxLib.Enumerations.DATA_TYPE GetMinMaxLengthBaseDataType(object o)
    {
      return ((MIN_MAX_LENGTH_TYPE)o).BASE_DATA_TYPE;
    }

    /// <summary>
    /// MIN_LENGTH comes back as uint, so the result is zero or more and never negative.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static uint GetMinMaxLengthMinLength(object o)
    {
      return ((MIN_MAX_LENGTH_TYPE)o).MIN_LENGTH;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static odxLib.Enumerations.DATA_TYPE GetParamLengthInfoBaseDataType(object o)
    {
      return ((PARAM_LENGTH_INFO_TYPE)o).BASE_DATA_TYPE;
    }

    /// <summary>
    /// LENGTH_KEY_REF is returned as the reference member itself, typed object; nothing here
    /// follows it to the element it names.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetParamLengthInfoLengthKeyRef(object o)
    {
      return ((PARAM_LENGTH_INFO_TYPE)o).LENGTH_KEY_REF;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static odxLib.Enumerations.DATA_TYPE GetLeadingLengthInfoBaseDataType(object o)
    {
      return ((LEADING_LENGTH_INFO_TYPE)o).BASE_DATA_TYPE;
    }

    /// <summary>
    /// This value is returned as uint, the same type as the standard length BIT_LENGTH, so a caller
    /// gets both bit lengths as one numeric type.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static uint GetLeadingLengthInfoBitLength(object o)
    {
      return ((LEADING_LENGTH_INFO_TYPE)o).BIT_LENGTH;
    }

    /// <summary>
    /// The ECU_SHARED_DATA getters below each return one member as object, so even the ID needs a
    /// cast by the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetEcuSharedDataId(object o)
    {
      return ((ECU_SHARED_DATA)o).ID;
    }

    /// <summary>
    /// The key is cast to string before TECUSharedDatas.CheckExisting runs. A non-string key throws
    /// InvalidCastException, while a null key reaches CheckExisting as null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool EcuSharedDatasContains(object o, object s)
    {
      return ((TECUSharedDatas)o).CheckExisting((string)s);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetEcuSharedDataShortName(object o)
    {
      return ((ECU_SHARED_DATA)o).SHORT_NAME;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetEcuSharedDataLongName(object o)
    {
      return ((ECU_SHARED_DATA)o).LONG_NAME;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetEcuSharedDataAdminData(object o)
    {
      return ((ECU_SHARED_DATA)o).ADMIN_DATA;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetEcuSharedDataCompanyDatas(object o)
    {
      return ((ECU_SHARED_DATA)o).COMPANY_DATAS;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetEcuSharedDataDictionarySpec(object o)
    {
      return ((ECU_SHARED_DATA)o).DIAG_DATA_DICTIONARY_SPEC;
    }

    /// <summary>
    /// The DTC_DOP getters read the DOP's identity, its coded, computation and physical type
    /// members, and its DTCS collection, each one as object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDtcDopId(object o)
    {
      return ((DTC_DOP)o).ID;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDtcDopShortName(object o)
    {
      return ((DTC_DOP)o).SHORT_NAME;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDtcDopLongName(object o)
    {
      return ((DTC_DOP)o).LONG_NAME;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDtcDopDiagCodedType(object o)
    {
      return ((DTC_DOP)o).DIAG_CODED_TYPE;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDtcDopCompuMethod(object o)
    {
      return ((DTC_DOP)o).COMPU_METHOD;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDtcDopPhysicalType(object o)
    {
      return ((DTC_DOP)o).PHYSICAL_TYPE;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDtcDopDtcs(object o)
    {
      return ((DTC_DOP)o).DTCS;
    }

    /// <summary>
    /// Reads the DTC member of a DTCS_Choice; the getters that follow cast their argument to DTC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDtcsChoiceDtc(object o)
    {
      return ((DTCS_Choice)o).DTC;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDtcId(object o)
    {
      return ((DTC)o).ID;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDtcShortName(object o)
    {
      return ((DTC)o).SHORT_NAME;
    }

    /// <summary>
    /// TROUBLE_CODE is the only DTC member here returned as int; the display form of the code comes
    /// back as object from the next getter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetDtcTroubleCode(object o)
    {
      return ((DTC)o).TROUBLE_CODE;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDtcDisplayTroubleCode(object o)
    {
      return ((DTC)o).DISPLAY_TROUBLE_CODE;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDtcText(object o)
    {
      return ((DTC)o).TEXT;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDtcSdgs(object o)
    {
      return ((DTC)o).SDGS;
    }

    /// <summary>
    /// The PROTOCOL getters read one member each, from identity and descriptive data to
    /// communications, request and response collections and references, all returned as object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolId(object o)
    {
      return ((PROTOCOL)o).ID;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool ProtocolsContains(object o, object s)
    {
      // As with the shared data check, the key is cast to string first. A non-string key throws
      // before checkExisting runs.
      return ((TProtocols)o).checkExisting((string)s);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolShortName(object o)
    {
      return ((PROTOCOL)o).SHORT_NAME;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolLongName(object o)
    {
      return ((PROTOCOL)o).LONG_NAME;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolDesc(object o)
    {
      return ((PROTOCOL)o).DESC;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolAdminData(object o)
    {
      return ((PROTOCOL)o).ADMIN_DATA;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolFunctClasses(object o)
    {
      return ((PROTOCOL)o).FUNCT_CLASSS;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolCompanyDatas(object o)
    {
      return ((PROTOCOL)o).COMPANY_DATAS;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolDictionarySpec(object o)
    {
      return ((PROTOCOL)o).DIAG_DATA_DICTIONARY_SPEC;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolDiagComms(object o)
    {
      return ((PROTOCOL)o).DIAG_COMMS;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolRequests(object o)
    {
      return ((PROTOCOL)o).REQUESTS;
    }

    /// <summary>
    /// Positive, negative and global negative responses are read by three separate getters, and
    /// each one returns its own PROTOCOL member.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolPosResponses(object o)
    {
      return ((PROTOCOL)o).POS_RESPONSES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolNegResponses(object o)
    {
      return ((PROTOCOL)o).NEG_RESPONSES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolGlobalNegResponses(object o)
    {
      return ((PROTOCOL)o).GLOBAL_NEG_RESPONSES;
    }

    /// <summary>
    /// The reference getters return the reference members as stored, typed object; none of them
    /// resolves a reference to its target.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolComparamRefs(object o)
    {
      return ((PROTOCOL)o).COMPARAM_REFS;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolImportRefs(object o)
    {
      return ((PROTOCOL)o).IMPORT_REFS;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolParentRefs(object o)
    {
      return ((PROTOCOL)o).PARENT_REFS;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetProtocolComparamSpecRef(object o)
    {
      return ((PROTOCOL)o).COMPARAM_SPEC_REF;
    }

    /// <summary>
    /// The COMPANY_DATA, TEAM_MEMBER and ADMIN_DATA getters follow the same cast-and-read rule, and
    /// each result is typed object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCompanyDataId(object o)
    {
      return ((COMPANY_DATA)o).ID;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCompanyDataLongName(object o)
    {
      return ((COMPANY_DATA)o).LONG_NAME;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCompanyDataShortName(object o)
    {
      return ((COMPANY_DATA)o).SHORT_NAME;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCompanyDataTeamMembers(object o)
    {
      return ((COMPANY_DATA)o).TEAM_MEMBERS;
    }

    /// <summary>
    /// A team member's ID and names are read the same way as the company data ones above, but from
    /// a TEAM_MEMBER.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTeamMemberId(object o)
    {
      return ((TEAM_MEMBER)o).ID;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTeamMemberLongName(object o)
    {
      return ((TEAM_MEMBER)o).LONG_NAME;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTeamMemberShortName(object o)
    {
      return ((TEAM_MEMBER)o).SHORT_NAME;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetAdminDataLanguage(object o)
    {
      return ((ADMIN_DATA)o).LANGUAGE;
    }

    /// <summary>
    /// DOC_REVISIONS is returned as object, so the caller must cast it before use.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetAdminDataDocRevisions(object o)
    {
      return ((ADMIN_DATA)o).DOC_REVISIONS;
    }

    /// <summary>
    /// The DOC_REVISION getters return state, date, label, tool, team member reference and
    /// modifications, all as object, so even the date needs a cast by the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDocRevisionState(object o)
    {
      return ((DOC_REVISION)o).STATE;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDocRevisionDate(object o)
    {
      return ((DOC_REVISION)o).DATE;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDocRevisionLabel(object o)
    {
      return ((DOC_REVISION)o).REVISION_LABEL;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDocRevisionTool(object o)
    {
      return ((DOC_REVISION)o).TOOL;
    }

    /// <summary>
    /// TEAM_MEMBER_REF is returned as the reference member itself; matching it to a TEAM_MEMBER ID
    /// is not done here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDocRevisionTeamMemberRef(object o)
    {
      return ((DOC_REVISION)o).TEAM_MEMBER_REF;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDocRevisionModifications(object o)
    {
      return ((DOC_REVISION)o).MODIFICATIONS;
    }

    /// <summary>
    /// The last two getters read a MODIFICATION's CHANGE and REASON members, each as object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetModificationChange(object o)
    {
      return ((MODIFICATION)o).CHANGE;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetModificationReason(object o)
    {
      return ((MODIFICATION)o).REASON;
    }

  }

}
