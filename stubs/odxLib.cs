// Stand-in for the classes of the ODX 2.0.1 data binding (odxLib), which no registry serves.
// Only the members that the program reads are here; ClassFactory fills them from an ODX file.
using System.Collections.Generic;
using LiquidTechnologies.Runtime;
using NormeRen;
using OdxLibrary;
using odxLib.Enumerations;

namespace odxLib
{
    public class ODX
    {
        public string MODEL_VERSION;
        /// <summary>Element name of the section the file holds, such as DIAG-LAYER-CONTAINER.</summary>
        public string ChoiceSelectedElement;
        public DIAG_LAYER_CONTAINER DIAG_LAYER_CONTAINER;
        public COMPARAM_SPEC COMPARAM_SPEC;
        public VEHICLE_INFO_SPEC VEHICLE_INFO_SPEC;
        public FLASH FLASH;
        public MULTIPLE_ECU_JOB_SPEC MULTIPLE_ECU_JOB_SPEC;
    }

    public class MULTIPLE_ECU_JOB_SPEC { }

    #region Common
    public class LONG_NAME { public string PrimitiveValue; }
    public class text_ { public string PrimitiveValue; }
    public class P { public string PrimitiveValue; }
    public class VT { public string PrimitiveValue; }
    public class DATAFILE { public string PrimitiveValue; }
    public class LIMIT { public string V; }
    public class DESCRIPTION { public List<P> P; }

    public class ODXLINK
    {
        public string ID_REF;
        public string DOCREF;
        public EDocTypes? DOCTYPE;
    }

    public class PARENT_REF : ODXLINK { }
    public class PROTOCOL_REF : PARENT_REF { }
    public class FUNCTIONAL_GROUP_REF : PARENT_REF { }
    public class BASE_VARIANT_REF : PARENT_REF { }
    public class ECU_SHARED_DATA_REF : PARENT_REF { }
    public class LINK_COMPARAM_REF : ODXLINK { public string VALUE; }

    public class COMPARAM_REF : ODXLINK
    {
        public string VALUE;
        public DESCRIPTION DESC;
        public SNREF PROTOCOL_SNREF;
    }

    public class SNREF { public string SHORT_NAME; }

    public class ADMIN_DATA
    {
        public string LANGUAGE;
        public DOC_REVISIONS DOC_REVISIONS;
    }

    public class DOC_REVISIONS { public List<DOC_REVISION> DOC_REVISION; }

    public class DOC_REVISION
    {
        public ODXLINK TEAM_MEMBER_REF;
        public string REVISION_LABEL;
        public string STATE;
        public string DATE;
        public string TOOL;
        public MODIFICATIONS MODIFICATIONS;
    }

    public class MODIFICATIONS { public List<MODIFICATION> MODIFICATION; }
    public class MODIFICATION { public string CHANGE; public string REASON; }

    public class COMPANY_DATAS { public List<COMPANY_DATA> COMPANY_DATA; }

    public class COMPANY_DATA
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public TEAM_MEMBERS TEAM_MEMBERS;
    }

    public class TEAM_MEMBERS { public List<TEAM_MEMBER> TEAM_MEMBER; }

    public class TEAM_MEMBER
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
    }

    public class SDGS { public List<SDG> SDG; }

    public class SDG
    {
        public SDG_CAPTION SDG_CAPTION;
        public List<SDG_Type_Choice> SDG_Type_Choice;
    }

    public class SDG_CAPTION
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
    }

    public class SDG_Type_Choice { public SD SD; }
    public class SD { public string SI; public string PrimitiveValue; }
    #endregion

    #region Diagnostic layers
    public class DIAG_LAYER_CONTAINER
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public ADMIN_DATA ADMIN_DATA;
        public COMPANY_DATAS COMPANY_DATAS;
        public PROTOCOLS PROTOCOLS;
        public FUNCTIONAL_GROUPS FUNCTIONAL_GROUPS;
        public BASE_VARIANTS BASE_VARIANTS;
        public ECU_VARIANTS ECU_VARIANTS;
        public ECU_SHARED_DATAS ECU_SHARED_DATAS;
    }

    /// <summary>The parts that protocols, functional groups, base and ECU variants share.</summary>
    public abstract class HIERARCHY_ELEMENT
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public DESCRIPTION DESC;
        public ADMIN_DATA ADMIN_DATA;
        public COMPANY_DATAS COMPANY_DATAS;
        public FUNCT_CLASSS FUNCT_CLASSS;
        public DIAG_DATA_DICTIONARY_SPEC DIAG_DATA_DICTIONARY_SPEC;
        public DIAG_COMMS DIAG_COMMS;
        public REQUESTS REQUESTS;
        public POS_RESPONSES POS_RESPONSES;
        public NEG_RESPONSES NEG_RESPONSES;
        public GLOBAL_NEG_RESPONSES GLOBAL_NEG_RESPONSES;
        public COMPARAM_REFS COMPARAM_REFS;
        public IMPORT_REFS IMPORT_REFS;
        public PARENT_REFS PARENT_REFS;
    }

    public class PROTOCOL : HIERARCHY_ELEMENT { public ODXLINK COMPARAM_SPEC_REF; }
    public class FUNCTIONAL_GROUP : HIERARCHY_ELEMENT { }
    public class BASE_VARIANT : HIERARCHY_ELEMENT { }
    public class ECU_VARIANT : HIERARCHY_ELEMENT { }

    public class PROTOCOLS { public List<PROTOCOL> PROTOCOL; }
    public class FUNCTIONAL_GROUPS { public List<FUNCTIONAL_GROUP> FUNCTIONAL_GROUP; }
    public class BASE_VARIANTS { public List<BASE_VARIANT> BASE_VARIANT; }
    public class ECU_VARIANTS { public List<ECU_VARIANT> ECU_VARIANT; }
    public class ECU_SHARED_DATAS { public List<ECU_SHARED_DATA> ECU_SHARED_DATA; }

    public class ECU_SHARED_DATA
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public ADMIN_DATA ADMIN_DATA;
        public COMPANY_DATAS COMPANY_DATAS;
        public DIAG_DATA_DICTIONARY_SPEC DIAG_DATA_DICTIONARY_SPEC;
    }

    public class FUNCT_CLASSS { public List<FUNCT_CLASS> FUNCT_CLASS; }

    public class FUNCT_CLASS
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public DESCRIPTION DESC;
    }

    public class PARENT_REFS { public List<PARENT_REF> PARENT_REF; }
    public class IMPORT_REFS { public List<ODXLINK> IMPORT_REF; }
    public class COMPARAM_REFS { public List<COMPARAM_REF> COMPARAM_REF; }

    public class DIAG_COMMS { public List<DIAG_COMMS_Choice> DIAG_COMMS_Choice; }
    public class DIAG_COMMS_Choice { public DIAG_COMMS_Choice_Choice DIAG_COMMS_Choice_Choice; }
    public class DIAG_COMMS_Choice_Choice { public DIAG_SERVICE DIAG_SERVICE; }

    public class DIAG_SERVICE
    {
        public string ID;
        public string SEMANTIC;
        public FDDRESSING? ADDRESSING;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public SDGS SDGS;
        public FUNCT_CLASS_REFS FUNCT_CLASS_REFS;
        public AUDIENCE AUDIENCE;
        public ODXLINK REQUEST_REF;
        public POS_RESPONSE_REFS POS_RESPONSE_REFS;
        public NEG_RESPONSE_REFS NEG_RESPONSE_REFS;
    }

    public class FUNCT_CLASS_REFS { public List<ODXLINK> FUNCT_CLASS_REF; }
    public class POS_RESPONSE_REFS { public List<ODXLINK> POS_RESPONSE_REF; }
    public class NEG_RESPONSE_REFS { public List<ODXLINK> NEG_RESPONSE_REF; }
    public class AUDIENCE { public bool? IS_SUPPLIER; public bool? IS_AFTERMARKET; }

    public class REQUESTS { public List<REQUEST> REQUEST; }
    public class POS_RESPONSES { public List<POS_RESPONSE> POS_RESPONSE; }
    public class NEG_RESPONSES { public List<NEG_RESPONSE> NEG_RESPONSE; }
    public class GLOBAL_NEG_RESPONSES { public List<GLOBAL_NEG_RESPONSE> GLOBAL_NEG_RESPONSE; }

    public class REQUEST
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public PARAMS params_;
    }

    public class RESPONSE
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public PARAMS params_;
    }

    public class POS_RESPONSE : RESPONSE { }
    public class NEG_RESPONSE : RESPONSE { }
    public class GLOBAL_NEG_RESPONSE : RESPONSE { }
    #endregion

    #region Parameters
    public class PARAMS { public List<IPARAM> PARAM; }

    public interface IPARAM
    {
        string SEMANTIC { get; }
        string SHORT_NAME { get; }
        LONG_NAME LONG_NAME { get; }
    }

    /// <summary>A PARAM of a kind that has no class of its own.</summary>
    public class PARAM : IPARAM
    {
        public string SEMANTIC { get; set; }
        public string SHORT_NAME { get; set; }
        public LONG_NAME LONG_NAME { get; set; }
        public uint? BYTE_POSITION;
        public uint? BIT_POSITION;
    }

    public class CODED_CONST : PARAM
    {
        public string CODED_VALUE;
        public IDIAG_CODED_TYPE DIAG_CODED_TYPE;
    }

    public class PHYS_CONST : PARAM
    {
        public string PHYS_CONSTANT_VALUE;
        public PHYS_CONST_Type_Seq_Choice PHYS_CONST_Type_Seq_Choice;
    }

    public class PHYS_CONST_Type_Seq_Choice { public ODXLINK DOP_REF; public SNREF DOP_SNREF; }

    public class VALUE : PARAM { public VALUE_Type_Seq_Choice VALUE_Type_Seq_Choice; }
    public class VALUE_Type_Seq_Choice { public ODXLINK DOP_REF; public SNREF DOP_SNREF; }

    public class RESERVED : PARAM
    {
        public uint BIT_LENGTH;
        public IDIAG_CODED_TYPE DIAG_CODED_TYPE;
    }

    public class MATCHING_REQUEST_PARAM : PARAM
    {
        public int REQUEST_BYTE_POS;
        public uint BYTE_LENGTH;
    }

    public class LENGTH_KEY : PARAM { public LENGTH_KEY_Type LENGTH_KEYData; }
    public class LENGTH_KEY_Type { public string ID; public ODXLINK DOP_REF; public SNREF DOP_SNREF; }

    public class TABLE_KEY : PARAM { public TABLE_KEY_Type TABLE_KEYData; }
    public class TABLE_KEY_Type { public string ID; public ODXLINK TABLE_REF; }

    public class TABLE_STRUCT : PARAM { public ODXLINK TABLE_KEY_REF; }
    #endregion

    #region Data dictionary
    public interface IDIAG_CODED_TYPE { }

    public abstract class DIAG_CODED_TYPE : IDIAG_CODED_TYPE
    {
        public DATA_TYPE BASE_DATA_TYPE;
        public ENCODING? BASE_TYPE_ENCODING;
        public bool? IS_HIGHLOW_BYTE_ORDER;
    }

    public class STANDARD_LENGTH_TYPE : DIAG_CODED_TYPE
    {
        public uint BIT_LENGTH;
        public string BIT_MASK;
    }

    public class MIN_MAX_LENGTH_TYPE : DIAG_CODED_TYPE
    {
        public uint MIN_LENGTH;
        public uint? MAX_LENGTH;
    }

    public class PARAM_LENGTH_INFO_TYPE : DIAG_CODED_TYPE { public ODXLINK LENGTH_KEY_REF; }
    public class LEADING_LENGTH_INFO_TYPE : DIAG_CODED_TYPE { public uint BIT_LENGTH; }

    public class PHYSICAL_TYPE
    {
        public DATA_TYPE BASE_DATA_TYPE;
        public DISPLAY_RADIX? DISPLAY_RADIX;
    }

    public class COMPU_METHOD
    {
        public COMPU_CATEGORY CATEGORY;
        public COMPU_INTERNAL_TO_PHYS COMPU_INTERNAL_TO_PHYS;
    }

    public class COMPU_INTERNAL_TO_PHYS { public COMPU_INTERNAL_TO_PHYS_Choice COMPU_INTERNAL_TO_PHYS_Choice; }
    public class COMPU_INTERNAL_TO_PHYS_Choice { public COMPU_SCALES COMPU_SCALES; }
    public class COMPU_SCALES { public List<COMPU_SCALE> COMPU_SCALE; }

    public class COMPU_SCALE
    {
        public LIMIT LOWER_LIMIT;
        public LIMIT UPPER_LIMIT;
        public COMPU_SCALE_Choice COMPU_SCALE_Choice;
    }

    public class COMPU_SCALE_Choice
    {
        public COMPU_CONST COMPU_CONST;
        public COMPU_RATIONAL_COEFFS COMPU_RATIONAL_COEFFS;
    }

    public class COMPU_CONST { public VT VT; }

    public class COMPU_RATIONAL_COEFFS
    {
        public COMPU_NUMERATOR COMPU_NUMERATOR;
        public COMPU_DENOMINATOR COMPU_DENOMINATOR;
    }

    public class COMPU_NUMERATOR { public List<string> V; }
    public class COMPU_DENOMINATOR { public List<string> V; }
    public class INTERNAL_CONSTR { public LIMIT LOWER_LIMIT; public LIMIT UPPER_LIMIT; }

    public class DIAG_DATA_DICTIONARY_SPEC
    {
        public DTC_DOPS DTC_DOPS;
        public DATA_OBJECT_PROPS DATA_OBJECT_PROPS;
        public STRUCTURES STRUCTURES;
        public UNIT_SPEC UNIT_SPEC;
        public END_OF_PDU_FIELDS END_OF_PDU_FIELDS;
        public MUXS MUXS;
        public DYNAMIC_LENGTH_FIELDS DYNAMIC_LENGTH_FIELDS;
        public TABLES TABLES;
        public ENV_DATA_DESCS ENV_DATA_DESCS;
        public ENV_DATAS ENV_DATAS;
    }

    public class DTC_DOPS { public List<DTC_DOP> DTC_DOP; }

    public class DTC_DOP
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public IDIAG_CODED_TYPE DIAG_CODED_TYPE;
        public PHYSICAL_TYPE PHYSICAL_TYPE;
        public COMPU_METHOD COMPU_METHOD;
        public DTCS DTCS;
    }

    public class DTCS { public List<DTCS_Choice> DTCS_Choice; }
    public class DTCS_Choice { public DTC DTC; }

    public class DTC
    {
        public string ID;
        public string SHORT_NAME;
        public int TROUBLE_CODE;
        public string DISPLAY_TROUBLE_CODE;
        public text_ TEXT;
        public SDGS SDGS;
    }

    public class DATA_OBJECT_PROPS { public List<DATA_OBJECT_PROP> DATA_OBJECT_PROP; }

    public class DATA_OBJECT_PROP
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public DESCRIPTION DESC;
        public COMPU_METHOD COMPU_METHOD;
        public IDIAG_CODED_TYPE DIAG_CODED_TYPE;
        public PHYSICAL_TYPE PHYSICAL_TYPE;
        public INTERNAL_CONSTR INTERNAL_CONSTR;
    }

    public class STRUCTURES { public List<STRUCTURE> STRUCTURE; }

    public class STRUCTURE
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public uint? BYTE_SIZE;
        public PARAMS PARAMS;
    }

    public class UNIT_SPEC { public UNITS UNITS; }
    public class UNITS { public List<UNIT> UNIT; }

    public class UNIT
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public string DISPLAY_NAME;
    }

    public class FIELD_Choice { public ODXLINK BASIC_STRUCTURE_REF; }

    public class END_OF_PDU_FIELDS { public List<END_OF_PDU_FIELD> END_OF_PDU_FIELD; }

    public class END_OF_PDU_FIELD
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public FIELD_Choice FIELD_Choice;
        public uint? MAX_NUMBER_OF_ITEMS;
        public uint? MIN_NUMBER_OF_ITEMS;
    }

    public class DYNAMIC_LENGTH_FIELDS { public List<DYNAMIC_LENGTH_FIELD> DYNAMIC_LENGTH_FIELD; }

    public class DYNAMIC_LENGTH_FIELD
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public FIELD_Choice FIELD_Choice;
        public uint OFFSET;
        public DETERMINE_NUMBER_OF_ITEMS DETERMINE_NUMBER_OF_ITEMS;
    }

    public class DETERMINE_NUMBER_OF_ITEMS { public uint BYTE_POSITION; public ODXLINK DATA_OBJECT_PROP_REF; }

    public class MUXS { public List<MUX> MUX; }

    public class MUX
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public SWITCH_KEY SWITCH_KEY;
        public DEFAULT_CASE DEFAULT_CASE;
        public CASES CASES;
    }

    public class SWITCH_KEY
    {
        public uint BYTE_POSITION;
        public uint? BIT_POSITION;
        public ODXLINK DATA_OBJECT_PROP_REF;
    }

    public class DEFAULT_CASE
    {
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public ODXLINK STRUCTURE_REF;
    }

    public class CASES { public List<CASE> case_; }
    public class CASE : DEFAULT_CASE { public LIMIT LOWER_LIMIT; public LIMIT UPPER_LIMIT; }

    public class TABLES { public List<TABLE> TABLE; }

    public class TABLE
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public ODXLINK KEY_DOP_REF;
        public List<TABLE_ChoiceA> TABLE_ChoiceA;
    }

    public class TABLE_ChoiceA { public TABLE_ROW TABLE_ROW; public ODXLINK TABLE_ROW_REF; }

    public class TABLE_ROW
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public string KEY;
        public ODXLINK STRUCTURE_REF;
    }

    public class ENV_DATA_DESCS { public List<ENV_DATA_DESC> ENV_DATA_DESC; }

    public class ENV_DATA_DESC
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public SNREF PARAM_SNREF;
        public ENV_DATAS ENV_DATAS;
    }

    public class ENV_DATAS { public List<ENV_DATAS_Choice> ENV_DATAS_Choice; }
    public class ENV_DATAS_Choice { public ENV_DATA ENV_DATA; public ODXLINK ENV_DATA_REF; }

    public class ENV_DATA
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public PARAMS PARAMS;
    }
    #endregion

    #region COMPARAM-SPEC
    public class COMPARAM_SPEC
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public ADMIN_DATA ADMIN_DATA;
        public COMPANY_DATAS COMPANY_DATAS;
        public COMPARAMS COMPARAMS;
        public DATA_OBJECT_PROPS DATA_OBJECT_PROPS;
        public UNIT_SPEC UNIT_SPEC;
    }

    public class COMPARAMS { public List<COMPARAM> COMPARAM; }

    public class COMPARAM
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public DESCRIPTION DESC;
        public STANDARDISATION_LEVEL CPTYPE;
        public uint? DISPLAY_LEVEL;
        public string PARAM_CLASS;
        public string PHYSICAL_DEFAULT_VALUE;
        public ODXLINK DATA_OBJECT_PROP_REF;
    }
    #endregion

    #region VEHICLE-INFO-SPEC
    public class VEHICLE_INFO_SPEC
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public ADMIN_DATA ADMIN_DATA;
        public COMPANY_DATAS COMPANY_DATAS;
        public INFO_COMPONENTS INFO_COMPONENTS;
        public VEHICLE_INFORMATIONS VEHICLE_INFORMATIONS;
    }

    public class INFO_COMPONENTS { public List<IINFO_COMPONENT> INFO_COMPONENT; }

    public interface IINFO_COMPONENT
    {
        string ID { get; }
        string SHORT_NAME { get; }
        LONG_NAME LONG_NAME { get; }
    }

    /// <summary>An INFO-COMPONENT of a kind that has no class of its own.</summary>
    public class INFO_COMPONENT : IINFO_COMPONENT
    {
        public string ID { get; set; }
        public string SHORT_NAME { get; set; }
        public LONG_NAME LONG_NAME { get; set; }
    }

    public class OEM : INFO_COMPONENT { }
    public class VEHICLE_MODEL : INFO_COMPONENT { }
    public class VEHICLE_TYPE : INFO_COMPONENT { }
    public class MODEL_YEAR : INFO_COMPONENT { }

    public class VEHICLE_INFORMATIONS { public List<VEHICLE_INFORMATION> VEHICLE_INFORMATION; }

    public class VEHICLE_INFORMATION
    {
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public INFO_COMPONENT_REFS INFO_COMPONENT_REFS;
        public VEHICLE_CONNECTORS VEHICLE_CONNECTORS;
        public LOGICAL_LINKS LOGICAL_LINKS;
        public PHYSICAL_VEHICLE_LINKS PHYSICAL_VEHICLE_LINKS;
    }

    public class INFO_COMPONENT_REFS { public List<ODXLINK> INFO_COMPONENT_REF; }
    public class VEHICLE_CONNECTORS { public List<VEHICLE_CONNECTOR> VEHICLE_CONNECTOR; }

    public class VEHICLE_CONNECTOR
    {
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public VEHICLE_CONNECTOR_PINS VEHICLE_CONNECTOR_PINS;
    }

    public class VEHICLE_CONNECTOR_PINS { public List<VEHICLE_CONNECTOR_PIN> VEHICLE_CONNECTOR_PIN; }

    public class VEHICLE_CONNECTOR_PIN
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public uint PIN_NUMBER;
    }

    public class LOGICAL_LINKS { public List<ILOGICAL_LINK> LOGICAL_LINK; }

    public interface ILOGICAL_LINK
    {
        string ID { get; }
        string SHORT_NAME { get; }
        LONG_NAME LONG_NAME { get; }
        ODXLINK FUNCTIONAL_GROUP_REF { get; }
        ODXLINK PROTOCOL_REF { get; }
        ODXLINK BASE_VARIANT_REF { get; }
        ODXLINK PHYSICAL_VEHICLE_LINK_REF { get; }
        LINK_COMPARAM_REFS LINK_COMPARAM_REFS { get; }
        ECU_PROXY_REFS ECU_PROXY_REFS { get; }
    }

    /// <summary>A LOGICAL-LINK of any xsi:type.</summary>
    public class LOGICAL_LINK : ILOGICAL_LINK
    {
        public string ID { get; set; }
        public string SHORT_NAME { get; set; }
        public LONG_NAME LONG_NAME { get; set; }
        public ODXLINK FUNCTIONAL_GROUP_REF { get; set; }
        public ODXLINK PROTOCOL_REF { get; set; }
        public ODXLINK BASE_VARIANT_REF { get; set; }
        public ODXLINK PHYSICAL_VEHICLE_LINK_REF { get; set; }
        public LINK_COMPARAM_REFS LINK_COMPARAM_REFS { get; set; }
        public ECU_PROXY_REFS ECU_PROXY_REFS { get; set; }
    }

    public class LINK_COMPARAM_REFS { public List<LINK_COMPARAM_REF> LINK_COMPARAM_REF; }
    public class ECU_PROXY_REFS { public List<ODXLINK> ECU_PROXY_REF; }
    public class PHYSICAL_VEHICLE_LINKS { public List<PHYSICAL_VEHICLE_LINK> PHYSICAL_VEHICLE_LINK; }

    public class PHYSICAL_VEHICLE_LINK
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public PHYSICAL_LINK_TYPE TYPE;
        public VEHICLE_CONNECTOR_PIN_REFS VEHICLE_CONNECTOR_PIN_REFS;
    }

    public class VEHICLE_CONNECTOR_PIN_REFS { public List<ODXLINK> VEHICLE_CONNECTOR_PIN_REF; }
    #endregion

    #region FLASH
    public class FLASH
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public ADMIN_DATA ADMIN_DATA;
        public COMPANY_DATAS COMPANY_DATAS;
        public ECU_MEMS ECU_MEMS;
        public ECU_MEM_CONNECTORS ECU_MEM_CONNECTORS;
    }

    public class ECU_MEMS { public List<ECU_MEM> ECU_MEM; }

    public class ECU_MEM
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public MEM MEM;
    }

    public class MEM
    {
        public SESSIONS SESSIONS;
        public DATABLOCKS DATABLOCKS;
        public FLASHDATAS FLASHDATAS;
    }

    public class SESSIONS { public List<SESSION> SESSION; }

    public class SESSION
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public SECURITYS SECURITYS;
        public DATABLOCK_REFS DATABLOCK_REFS;
        public SDGS SDGS;
    }

    public class SECURITYS { public List<SECURITY> SECURITY; }

    public class SECURITY
    {
        public SESSION_SUB_ELEM SECURITY_METHOD;
        public SESSION_SUB_ELEM FW_SIGNATURE;
        public SESSION_SUB_ELEM FW_CHECKSUM;
        public SESSION_SUB_ELEM VALIDITY_FOR;
    }

    public class SESSION_SUB_ELEM { public ESESSION_SUB_ELEM_TYPE TYPE; public string PrimitiveValue; }

    public class DATABLOCK_REFS { public List<ODXLINK> DATABLOCK_REF; }
    public class DATABLOCKS { public List<DATABLOCK> DATABLOCK; }

    public class DATABLOCK
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public ODXLINK FLASHDATA_REF;
        public SEGMENTS SEGMENTS;
        public OWN_IDENTS OWN_IDENTS;
        public SDGS SDGS;
    }

    public class SEGMENTS { public List<SEGMENT> SEGMENT; }

    public class SEGMENT
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public BinaryData SOURCE_START_ADDRESS;
        public SEGMENT_ChoiceA SEGMENT_ChoiceA;
    }

    public class SEGMENT_ChoiceA { public uint? UNCOMPRESSED_SIZE; }

    public class OWN_IDENTS { public List<OWN_IDENT> OWN_IDENT; }

    public class OWN_IDENT
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public IDENT_VALUE IDENT_VALUE;
    }

    public class IDENT_VALUE { public EIDENT_VALUE_TYPE TYPE; public string PrimitiveValue; }

    public class FLASHDATAS { public List<IFLASHDATA> FLASHDATA; }

    public interface IFLASHDATA { }

    public abstract class FLASHDATA : IFLASHDATA
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public DATAFORMAT DATAFORMAT;
        public ENCRYPT_COMPRESS_METHOD ENCRYPT_COMPRESS_METHOD;
    }

    public class DATAFORMAT { public EDATAFORMAT_SELECTION SELECTION; }
    public class ENCRYPT_COMPRESS_METHOD { public EENCRYPT_COMPRESS_METHOD_TYPE TYPE; public string PrimitiveValue; }

    public abstract class INTERN_FLASHDATA : FLASHDATA { public string DATA; }
    public abstract class EXTERN_FLASHDATA : FLASHDATA { public DATAFILE DATAFILE; }

    /// <summary>The 2.0.1 schema's classes of the two kinds, chosen by xsi:type.</summary>
    public class INTERN_FLASHDATA_v201 : INTERN_FLASHDATA { }
    public class EXTERN_FLASHDATA_v201 : EXTERN_FLASHDATA { }

    public class ECU_MEM_CONNECTORS { public List<ECU_MEM_CONNECTOR> ECU_MEM_CONNECTOR; }

    public class ECU_MEM_CONNECTOR
    {
        public string ID;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public SESSION_DESCS SESSION_DESCS;
        public IDENT_DESCS IDENT_DESCS;
        public ODXLINK ECU_MEM_REF;
        public LAYER_REFS LAYER_REFS;
    }

    public class SESSION_DESCS { public List<SESSION_DESC> SESSION_DESC; }

    public class SESSION_DESC
    {
        public EDIRECTION DIRECTION;
        public string SHORT_NAME;
        public LONG_NAME LONG_NAME;
        public SNREF SESSION_SNREF;
        public SNREF DIAG_COMM_SNREF;
    }

    public class IDENT_DESCS { public List<IDENT_DESC> IDENT_DESC; }

    public class IDENT_DESC
    {
        public SNREF DIAG_COMM_SNREF;
        public SNREF IDENT_IF_SNREF;
        public SNREF OUT_PARAM_IF_SNREF;
    }

    public class LAYER_REFS { public List<ODXLINK> LAYER_REF; }
    #endregion
}
