/*
 * Static accessor helpers that take an untyped object, cast it to one odxLib schema type and
 * return a single member of it, mostly as object. The types covered include table rows, links,
 * environment data descriptions, base variants, parameters, coded and physical constants, length
 * and table keys, table structures, internal constraints, and computation methods and scales. A
 * few helpers convert strings to numbers, join strings, read a reflection member name, hash a
 * string, query a TBaseVariants collection or forward to LoadEnvData. The class keeps no fields of
 * its own, so no call depends on an earlier one. An argument of the wrong runtime type fails its
 * cast with InvalidCastException, and a null argument reaching a member read throws
 * NullReferenceException.
 */
using LiquidTechnologies.Runtime.Net10;
using System;


using System.Reflection;

using System.Xml.Schema;


namespace NormeRen
{
    public partial class uLoadDiagLayerContainer
    {
        /// <summary>
        /// Reads the ID of a table row. Every helper here carries NoInlining, which stops the JIT
        /// from inlining it, so each helper stays a separate frame in stack traces and profiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRowId(object o)
        {
            // The cast through object is checked at run time: any type other than TABLE_ROW throws
            // InvalidCastException here. A null argument passes the cast and then throws
            // NullReferenceException when ID is read.
            return ((odxLib.TABLE_ROW)o).ID;
        }
        /// <summary>
        /// Reads a table row's SHORT_NAME, under the same cast rules as GetTableRowId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRowShortName(object o)
        {
            return ((odxLib.TABLE_ROW)o).SHORT_NAME;
        }
        /// <summary>
        /// Returns the LONG_NAME object of a table row, not its text. GetLongNameText reads the
        /// text from that object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRowLongName(object o)
        {
            return ((odxLib.TABLE_ROW)o).LONG_NAME;
        }
        /// <summary>
        /// Reads the KEY member of a table row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRowKey(object o)
        {
            return ((odxLib.TABLE_ROW)o).KEY;
        }
        /// <summary>
        /// Returns a table row's STRUCTURE_REF member as it stands, without resolving it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRowStructureRef(object o)
        {
            return ((odxLib.TABLE_ROW)o).STRUCTURE_REF;
        }
        /// <summary>
        /// Reads ID_REF from an ODXLINK. GetLinkDocRef reads the DOCREF of the same link type, so
        /// both parts of a link come from this pair of helpers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLinkIdRef(object o)
        {
            return ((odxLib.ODXLINK)o).ID_REF;
        }
        /// <summary>
        /// Reads TABLE_ROW_REF from a TABLE_ChoiceA instance. The result is a link object, not a
        /// resolved TABLE_ROW.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRowRef(object o)
        {
            return ((odxLib.TABLE_ChoiceA)o).TABLE_ROW_REF;
        }
        /// <summary>
        /// Returns the ENV_DATA_DESCS collection of a dictionary spec. GetDictionaryEnvDatas reads
        /// the separate ENV_DATAS member of the same spec.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnvDataDescs(object o)
        {
            return ((odxLib.DIAG_DATA_DICTIONARY_SPEC)o).ENV_DATA_DESCS;
        }
        /// <summary>
        /// Reads the ID of an ENV_DATA_DESC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnvDataDescId(object o)
        {
            return ((odxLib.ENV_DATA_DESC)o).ID;
        }
        /// <summary>
        /// Reads the SHORT_NAME of an ENV_DATA_DESC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnvDataDescShortName(object o)
        {
            return ((odxLib.ENV_DATA_DESC)o).SHORT_NAME;
        }
        /// <summary>
        /// Returns the LONG_NAME object of an ENV_DATA_DESC; its text comes from GetLongNameText.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnvDataDescLongName(object o)
        {
            return ((odxLib.ENV_DATA_DESC)o).LONG_NAME;
        }
        /// <summary>
        /// Reads PARAM_SNREF from an ENV_DATA_DESC. GetSnrefShortName can read the short name out
        /// of the returned SNREF.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnvDataDescParamSnref(object o)
        {
            return ((odxLib.ENV_DATA_DESC)o).PARAM_SNREF;
        }
        /// <summary>
        /// Turns a LONG_NAME element into its text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLongNameText(object o)
        {
            // Unlike the many LongName getters that return the LONG_NAME object, this one returns
            // that object's PrimitiveValue. A null LONG_NAME, for example from an element that
            // omits it, throws NullReferenceException here rather than yielding an empty value.
            return ((odxLib.LONG_NAME)o).PrimitiveValue;
        }
        /// <summary>
        /// Reads SHORT_NAME from an SNREF, which is the name the reference points at, not the name
        /// of an element of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSnrefShortName(object o)
        {
            return ((odxLib.SNREF)o).SHORT_NAME;
        }
        /// <summary>
        /// Returns the ENV_DATAS member of an ENV_DATA_DESC. Its entries are ENV_DATAS_Choice
        /// objects, read by the two choice helpers that follow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnvDataDescEnvDatas(object o)
        {
            return ((odxLib.ENV_DATA_DESC)o).ENV_DATAS;
        }
        /// <summary>
        /// Reads the inline ENV_DATA member of an ENV_DATAS_Choice. GetEnvDataChoiceEnvDataRef
        /// reads the reference member of the same choice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnvDataChoiceEnvData(object o)
        {
            return ((odxLib.ENV_DATAS_Choice)o).ENV_DATA;
        }
        /// <summary>
        /// Adapter that unpacks two untyped arguments and hands them to LoadEnvData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CallLoadEnvData(object o, object s)
        {
            // The first argument is the TEnvData target and the second the ENV_DATA source.
            // Swapping them fails one of the casts with InvalidCastException before LoadEnvData
            // runs, so nothing is loaded.
            LoadEnvData((TEnvData)o, (odxLib.ENV_DATA)s);
        }
        /// <summary>
        /// Reads ENV_DATA_REF from an ENV_DATAS_Choice, the reference counterpart of
        /// GetEnvDataChoiceEnvData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnvDataChoiceEnvDataRef(object o)
        {
            return ((odxLib.ENV_DATAS_Choice)o).ENV_DATA_REF;
        }
        /// <summary>
        /// Returns the ENV_DATAS member held directly by a DIAG_DATA_DICTIONARY_SPEC, as opposed to
        /// the ENV_DATAS of an ENV_DATA_DESC read by GetEnvDataDescEnvDatas.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDictionaryEnvDatas(object o)
        {
            return ((odxLib.DIAG_DATA_DICTIONARY_SPEC)o).ENV_DATAS;
        }
        /// <summary>
        /// Reads the ID of an ENV_DATA.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnvDataId(object o)
        {
            return ((odxLib.ENV_DATA)o).ID;
        }
        /// <summary>
        /// Reads the SHORT_NAME of an ENV_DATA.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnvDataShortName(object o)
        {
            return ((odxLib.ENV_DATA)o).SHORT_NAME;
        }
        /// <summary>
        /// Returns the LONG_NAME object of an ENV_DATA.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnvDataLongName(object o)
        {
            return ((odxLib.ENV_DATA)o).LONG_NAME;
        }
        /// <summary>
        /// Returns the PARAMS member of an ENV_DATA. Its items can be read through the IPARAM
        /// helpers further down.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnvDataParams(object o)
        {
            return ((odxLib.ENV_DATA)o).PARAMS;
        }
        /// <summary>
        /// Reads the ID of a BASE_VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseVariantId(object o)
        {
            return ((odxLib.BASE_VARIANT)o).ID;
        }
        /// <summary>
        /// Asks a TBaseVariants collection whether an entry for the given string exists and returns
        /// the bool from its checkExisting method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool BaseVariantExists(object o, object s)
        {
            // The second argument must be a string or null. Any other type throws
            // InvalidCastException, while null casts to a null string and is passed on as is.
            return ((TBaseVariants)o).checkExisting((string)s);
        }
        /// <summary>
        /// Reads the SHORT_NAME of a BASE_VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseVariantShortName(object o)
        {
            return ((odxLib.BASE_VARIANT)o).SHORT_NAME;
        }
        /// <summary>
        /// Returns the LONG_NAME object of a BASE_VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseVariantLongName(object o)
        {
            return ((odxLib.BASE_VARIANT)o).LONG_NAME;
        }
        /// <summary>
        /// Returns the DESC member of a BASE_VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseVariantDesc(object o)
        {
            return ((odxLib.BASE_VARIANT)o).DESC;
        }
        /// <summary>
        /// Returns the ADMIN_DATA member of a BASE_VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseVariantAdminData(object o)
        {
            return ((odxLib.BASE_VARIANT)o).ADMIN_DATA;
        }
        /// <summary>
        /// Returns the FUNCT_CLASSS member of a BASE_VARIANT, under the property name the odxLib
        /// type declares.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseVariantFunctClasses(object o)
        {
            return ((odxLib.BASE_VARIANT)o).FUNCT_CLASSS;
        }
        /// <summary>
        /// Returns the COMPANY_DATAS member of a BASE_VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseVariantCompanyDatas(object o)
        {
            return ((odxLib.BASE_VARIANT)o).COMPANY_DATAS;
        }
        /// <summary>
        /// Returns a variant's whole DIAG_DATA_DICTIONARY_SPEC. That spec is the input that
        /// GetEnvDataDescs and GetDictionaryEnvDatas expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseVariantDictionarySpec(object o)
        {
            return ((odxLib.BASE_VARIANT)o).DIAG_DATA_DICTIONARY_SPEC;
        }
        /// <summary>
        /// Returns the DIAG_COMMS member of a BASE_VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseVariantDiagComms(object o)
        {
            return ((odxLib.BASE_VARIANT)o).DIAG_COMMS;
        }
        /// <summary>
        /// Returns the REQUESTS member of a BASE_VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseVariantRequests(object o)
        {
            return ((odxLib.BASE_VARIANT)o).REQUESTS;
        }
        /// <summary>
        /// Returns the POS_RESPONSES member of a BASE_VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseVariantPosResponses(object o)
        {
            return ((odxLib.BASE_VARIANT)o).POS_RESPONSES;
        }
        /// <summary>
        /// Returns the NEG_RESPONSES member of a BASE_VARIANT, kept apart from
        /// GLOBAL_NEG_RESPONSES, which has its own getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseVariantNegResponses(object o)
        {
            return ((odxLib.BASE_VARIANT)o).NEG_RESPONSES;
        }
        /// <summary>
        /// Returns the GLOBAL_NEG_RESPONSES member of a BASE_VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseVariantGlobalNegResponses(object o)
        {
            return ((odxLib.BASE_VARIANT)o).GLOBAL_NEG_RESPONSES;
        }
        /// <summary>
        /// Returns the COMPARAM_REFS member of a BASE_VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseVariantComparamRefs(object o)
        {
            return ((odxLib.BASE_VARIANT)o).COMPARAM_REFS;
        }
        /// <summary>
        /// Returns the IMPORT_REFS member of a BASE_VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseVariantImportRefs(object o)
        {
            return ((odxLib.BASE_VARIANT)o).IMPORT_REFS;
        }
        /// <summary>
        /// Returns the PARENT_REFS member of a BASE_VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseVariantParentRefs(object o)
        {
            return ((odxLib.BASE_VARIANT)o).PARENT_REFS;
        }
        /// <summary>
        /// Reads DOCREF from an ODXLINK, the companion of GetLinkIdRef.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLinkDocRef(object o)
        {
            return ((odxLib.ODXLINK)o).DOCREF;
        }
        /// <summary>
        /// Reads SEMANTIC from any object implementing IPARAM.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParamSemantic(object o)
        {
            // The cast targets the IPARAM interface, not a class, so every parameter class
            // implementing it is accepted. Only objects that do not implement it throw.
            return ((odxLib.IPARAM)o).SEMANTIC;
        }
        /// <summary>
        /// Reads SHORT_NAME through the IPARAM interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParamShortName(object o)
        {
            return ((odxLib.IPARAM)o).SHORT_NAME;
        }
        /// <summary>
        /// Returns the LONG_NAME object through the IPARAM interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParamLongName(object o)
        {
            return ((odxLib.IPARAM)o).LONG_NAME;
        }
        /// <summary>
        /// Returns the Name of a System.Reflection MemberInfo. Because every member kind derives
        /// from MemberInfo, field, property, method and Type objects are all accepted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMemberName(object o)
        {
            return ((MemberInfo)o).Name;
        }
        /// <summary>
        /// Returns the uint that StringHashHelper.ComputeStringHash produces for the string. The
        /// argument must be a string or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static uint ComputeHash(object o)
        {
            return StringHashHelper.ComputeStringHash((string)o);
        }
        /// <summary>
        /// Reads the SHORT_NAME of a CODED_CONST.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCodedConstShortName(object o)
        {
            return ((odxLib.CODED_CONST)o).SHORT_NAME;
        }
        /// <summary>
        /// Returns the LONG_NAME object of a CODED_CONST.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCodedConstLongName(object o)
        {
            return ((odxLib.CODED_CONST)o).LONG_NAME;
        }
        /// <summary>
        /// Reads the SEMANTIC of a CODED_CONST.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCodedConstSemantic(object o)
        {
            return ((odxLib.CODED_CONST)o).SEMANTIC;
        }
        /// <summary>
        /// Returns CODED_VALUE unconverted. A numeric use of it goes through ToInt32 or ToUInt32.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCodedConstCodedValue(object o)
        {
            return ((odxLib.CODED_CONST)o).CODED_VALUE;
        }
        /// <summary>
        /// Parses a string into an int through Convert.ToInt32, which reads decimal digits under
        /// the current culture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt32(object o)
        {
            // For example, "42" gives 42 and null gives 0. "abc" throws FormatException, and
            // "3000000000" throws OverflowException because it exceeds int.MaxValue.
            return System.Convert.ToInt32((string)o);
        }
        /// <summary>
        /// Returns the DIAG_CODED_TYPE of a CODED_CONST.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCodedConstDiagCodedType(object o)
        {
            return ((odxLib.CODED_CONST)o).DIAG_CODED_TYPE;
        }
        /// <summary>
        /// Reads the SHORT_NAME of a VALUE.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetValueShortName(object o)
        {
            return ((odxLib.VALUE)o).SHORT_NAME;
        }
        /// <summary>
        /// Returns the LONG_NAME object of a VALUE.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetValueLongName(object o)
        {
            return ((odxLib.VALUE)o).LONG_NAME;
        }
        /// <summary>
        /// Reads the SEMANTIC of a VALUE.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetValueSemantic(object o)
        {
            return ((odxLib.VALUE)o).SEMANTIC;
        }
        /// <summary>
        /// Returns VALUE_Type_Seq_Choice, the object that the DOP_REF and DOP_SNREF getters below
        /// expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetValueChoice(object o)
        {
            return ((odxLib.VALUE)o).VALUE_Type_Seq_Choice;
        }
        /// <summary>
        /// Reads DOP_REF from a VALUE_Type_Seq_Choice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetValueChoiceDopRef(object o)
        {
            return ((odxLib.VALUE_Type_Seq_Choice)o).DOP_REF;
        }
        /// <summary>
        /// Reads DOP_SNREF from the same choice type, the short-name counterpart of DOP_REF.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetValueChoiceDopSnref(object o)
        {
            return ((odxLib.VALUE_Type_Seq_Choice)o).DOP_SNREF;
        }
        /// <summary>
        /// Reads the SHORT_NAME of a RESERVED.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReservedShortName(object o)
        {
            return ((odxLib.RESERVED)o).SHORT_NAME;
        }
        /// <summary>
        /// Returns the LONG_NAME object of a RESERVED.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReservedLongName(object o)
        {
            return ((odxLib.RESERVED)o).LONG_NAME;
        }
        /// <summary>
        /// Reads the SEMANTIC of a RESERVED.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReservedSemantic(object o)
        {
            return ((odxLib.RESERVED)o).SEMANTIC;
        }
        /// <summary>
        /// Returns the DIAG_CODED_TYPE of a RESERVED.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReservedDiagCodedType(object o)
        {
            return ((odxLib.RESERVED)o).DIAG_CODED_TYPE;
        }
        /// <summary>
        /// Returns a RESERVED's BIT_LENGTH as a uint, not boxed into object as the other getters'
        /// results are.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static uint GetReservedBitLength(object o)
        {
            return ((odxLib.RESERVED)o).BIT_LENGTH;
        }
        /// <summary>
        /// Reads the SHORT_NAME of a PHYS_CONST.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPhysConstShortName(object o)
        {
            return ((odxLib.PHYS_CONST)o).SHORT_NAME;
        }
        /// <summary>
        /// Returns the LONG_NAME object of a PHYS_CONST.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPhysConstLongName(object o)
        {
            return ((odxLib.PHYS_CONST)o).LONG_NAME;
        }
        /// <summary>
        /// Reads the SEMANTIC of a PHYS_CONST.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPhysConstSemantic(object o)
        {
            return ((odxLib.PHYS_CONST)o).SEMANTIC;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPhysConstValue(object o)
        {
            return ((odxLib.PHYS_CONST)o).PHYS_CONSTANT_VALUE;
        }
        /// <summary>
        /// Returns PHYS_CONST_Type_Seq_Choice, which is the input of the two PHYS_CONST DOP getters
        /// below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPhysConstChoice(object o)
        {
            return ((odxLib.PHYS_CONST)o).PHYS_CONST_Type_Seq_Choice;
        }
        /// <summary>
        /// Reads DOP_REF from a PHYS_CONST_Type_Seq_Choice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPhysConstChoiceDopRef(object o)
        {
            return ((odxLib.PHYS_CONST_Type_Seq_Choice)o).DOP_REF;
        }
        /// <summary>
        /// Reads DOP_SNREF from a PHYS_CONST_Type_Seq_Choice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPhysConstChoiceDopSnref(object o)
        {
            return ((odxLib.PHYS_CONST_Type_Seq_Choice)o).DOP_SNREF;
        }
        /// <summary>
        /// Reads the SHORT_NAME of a LENGTH_KEY.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLengthKeyShortName(object o)
        {
            return ((odxLib.LENGTH_KEY)o).SHORT_NAME;
        }
        /// <summary>
        /// Returns the LONG_NAME object of a LENGTH_KEY.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLengthKeyLongName(object o)
        {
            return ((odxLib.LENGTH_KEY)o).LONG_NAME;
        }
        /// <summary>
        /// Reads the SEMANTIC of a LENGTH_KEY.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLengthKeySemantic(object o)
        {
            return ((odxLib.LENGTH_KEY)o).SEMANTIC;
        }
        /// <summary>
        /// Returns LENGTH_KEYData from a LENGTH_KEY. The ID, DOP_REF and DOP_SNREF getters that
        /// follow expect a LENGTH_KEY_Type object instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLengthKeyData(object o)
        {
            return ((odxLib.LENGTH_KEY)o).LENGTH_KEYData;
        }
        /// <summary>
        /// Reads the ID of a LENGTH_KEY_Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLengthKeyTypeId(object o)
        {
            return ((odxLib.LENGTH_KEY_Type)o).ID;
        }
        /// <summary>
        /// Reads DOP_REF from a LENGTH_KEY_Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLengthKeyTypeDopRef(object o)
        {
            return ((odxLib.LENGTH_KEY_Type)o).DOP_REF;
        }
        /// <summary>
        /// Reads DOP_SNREF from a LENGTH_KEY_Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLengthKeyTypeDopSnref(object o)
        {
            return ((odxLib.LENGTH_KEY_Type)o).DOP_SNREF;
        }
        /// <summary>
        /// Reads the SHORT_NAME of a MATCHING_REQUEST_PARAM.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMatchingRequestParamShortName(object o)
        {
            return ((odxLib.MATCHING_REQUEST_PARAM)o).SHORT_NAME;
        }
        /// <summary>
        /// Returns the LONG_NAME object of a MATCHING_REQUEST_PARAM.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMatchingRequestParamLongName(object o)
        {
            return ((odxLib.MATCHING_REQUEST_PARAM)o).LONG_NAME;
        }
        /// <summary>
        /// Reads the SEMANTIC of a MATCHING_REQUEST_PARAM.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMatchingRequestParamSemantic(object o)
        {
            return ((odxLib.MATCHING_REQUEST_PARAM)o).SEMANTIC;
        }
        /// <summary>
        /// Returns BYTE_LENGTH as an unsigned uint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static uint GetMatchingRequestParamByteLength(object o)
        {
            return ((odxLib.MATCHING_REQUEST_PARAM)o).BYTE_LENGTH;
        }
        /// <summary>
        /// Returns REQUEST_BYTE_POS as a signed int, unlike the uint BYTE_LENGTH. Callers combining
        /// the two must convert one of them before mixing them in arithmetic.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMatchingRequestParamRequestBytePos(object o)
        {
            return ((odxLib.MATCHING_REQUEST_PARAM)o).REQUEST_BYTE_POS;
        }
        /// <summary>
        /// Reads the SHORT_NAME of a TABLE_KEY.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableKeyShortName(object o)
        {
            return ((odxLib.TABLE_KEY)o).SHORT_NAME;
        }
        /// <summary>
        /// Returns the LONG_NAME object of a TABLE_KEY.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableKeyLongName(object o)
        {
            return ((odxLib.TABLE_KEY)o).LONG_NAME;
        }
        /// <summary>
        /// Reads the SEMANTIC of a TABLE_KEY.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableKeySemantic(object o)
        {
            return ((odxLib.TABLE_KEY)o).SEMANTIC;
        }
        /// <summary>
        /// Returns TABLE_KEYData. The TABLE_KEY_Type getters below read ID and TABLE_REF from a
        /// TABLE_KEY_Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableKeyData(object o)
        {
            return ((odxLib.TABLE_KEY)o).TABLE_KEYData;
        }
        /// <summary>
        /// Reads the ID of a TABLE_KEY_Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableKeyTypeId(object o)
        {
            return ((odxLib.TABLE_KEY_Type)o).ID;
        }
        /// <summary>
        /// Reads TABLE_REF from a TABLE_KEY_Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableKeyTypeTableRef(object o)
        {
            return ((odxLib.TABLE_KEY_Type)o).TABLE_REF;
        }
        /// <summary>
        /// Reads the SHORT_NAME of a TABLE_STRUCT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableStructShortName(object o)
        {
            return ((odxLib.TABLE_STRUCT)o).SHORT_NAME;
        }
        /// <summary>
        /// Returns the LONG_NAME object of a TABLE_STRUCT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableStructLongName(object o)
        {
            return ((odxLib.TABLE_STRUCT)o).LONG_NAME;
        }
        /// <summary>
        /// Reads the SEMANTIC of a TABLE_STRUCT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableStructSemantic(object o)
        {
            return ((odxLib.TABLE_STRUCT)o).SEMANTIC;
        }
        /// <summary>
        /// Reads TABLE_KEY_REF from a TABLE_STRUCT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableStructTableKeyRef(object o)
        {
            return ((odxLib.TABLE_STRUCT)o).TABLE_KEY_REF;
        }
        /// <summary>
        /// Joins three strings in argument order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat3(object o, object s, object u)
        {
            // C# string concatenation treats null as empty, so Concat3("a", null, "c") returns
            // "ac" and three nulls return "". A non-string argument throws InvalidCastException.
            return (string)o + (string)s + (string)u;
        }
        /// <summary>
        /// Returns LOWER_LIMIT of an INTERNAL_CONSTR as an object. GetInternalConstrUpperLimit
        /// reads the matching upper bound.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInternalConstrLowerLimit(object o)
        {
            return ((odxLib.INTERNAL_CONSTR)o).LOWER_LIMIT;
        }
        /// <summary>
        /// Returns UPPER_LIMIT of an INTERNAL_CONSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInternalConstrUpperLimit(object o)
        {
            return ((odxLib.INTERNAL_CONSTR)o).UPPER_LIMIT;
        }
        /// <summary>
        /// Parses a string as a double under the invariant culture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToDouble(object o)
        {
            // InvariantCulture makes "1.5" parse as 1.5 on every machine, whatever the local
            // decimal separator. A null string returns 0, and text that is not a number throws
            // FormatException.
            return System.Convert.ToDouble((string)o, System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Returns the CATEGORY of a COMPU_METHOD as the COMPU_CATEGORY enum, not boxed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static odxLib.Enumerations.COMPU_CATEGORY GetCompuMethodCategory(object o)
        {
            return ((odxLib.COMPU_METHOD)o).CATEGORY;
        }
        /// <summary>
        /// First step of the path from a COMPU_METHOD to its scales: method,
        /// COMPU_INTERNAL_TO_PHYS, its choice object, then COMPU_SCALES.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompuInternalToPhys(object o)
        {
            return ((odxLib.COMPU_METHOD)o).COMPU_INTERNAL_TO_PHYS;
        }
        /// <summary>
        /// Second step of that path, reading the COMPU_INTERNAL_TO_PHYS_Choice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompuInternalToPhysChoice(object o)
        {
            return ((odxLib.COMPU_INTERNAL_TO_PHYS)o).COMPU_INTERNAL_TO_PHYS_Choice;
        }
        /// <summary>
        /// Last step of that path, reading the COMPU_SCALES from the choice object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompuScales(object o)
        {
            return ((odxLib.COMPU_INTERNAL_TO_PHYS_Choice)o).COMPU_SCALES;
        }
        /// <summary>
        /// Reads a COMPU_SCALE's choice object. That object leads either to COMPU_RATIONAL_COEFFS
        /// or to COMPU_CONST through the getters below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompuScaleChoice(object o)
        {
            return ((odxLib.COMPU_SCALE)o).COMPU_SCALE_Choice;
        }
        /// <summary>
        /// Reads COMPU_RATIONAL_COEFFS from a COMPU_SCALE_Choice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompuRationalCoeffs(object o)
        {
            return ((odxLib.COMPU_SCALE_Choice)o).COMPU_RATIONAL_COEFFS;
        }
        /// <summary>
        /// Reads COMPU_NUMERATOR from a COMPU_RATIONAL_COEFFS.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompuNumerator(object o)
        {
            return ((odxLib.COMPU_RATIONAL_COEFFS)o).COMPU_NUMERATOR;
        }
        /// <summary>
        /// Reads COMPU_DENOMINATOR from a COMPU_RATIONAL_COEFFS.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompuDenominator(object o)
        {
            return ((odxLib.COMPU_RATIONAL_COEFFS)o).COMPU_DENOMINATOR;
        }
        /// <summary>
        /// Returns LOWER_LIMIT of a single COMPU_SCALE, separate from the INTERNAL_CONSTR limits
        /// above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompuScaleLowerLimit(object o)
        {
            return ((odxLib.COMPU_SCALE)o).LOWER_LIMIT;
        }
        /// <summary>
        /// Joins two strings in order, with null treated as empty, so Concat2(null, "x") returns
        /// "x".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat2(object o, object s)
        {
            return (string)o + (string)s;
        }
        /// <summary>
        /// Parses a string as a uint in the base given by the second argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static uint ToUInt32(object o, int s)
        {
            // The base must be 2, 8, 10 or 16, otherwise Convert throws ArgumentException. For
            // example ("FF", 16) gives 255, a "0x" prefix is accepted in base 16, and a null
            // string gives 0.
            return System.Convert.ToUInt32((string)o, s);
        }
        /// <summary>
        /// Returns UPPER_LIMIT of a COMPU_SCALE, the counterpart of GetCompuScaleLowerLimit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompuScaleUpperLimit(object o)
        {
            return ((odxLib.COMPU_SCALE)o).UPPER_LIMIT;
        }
        /// <summary>
        /// Reads COMPU_CONST from a COMPU_SCALE_Choice, the alternative to COMPU_RATIONAL_COEFFS.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompuConst(object o)
        {
            return ((odxLib.COMPU_SCALE_Choice)o).COMPU_CONST;
        }
        /// <summary>
        /// Reads the VT member of a COMPU_CONST. Its text comes out through GetVtPrimitiveValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompuConstVt(object o)
        {
            return ((odxLib.COMPU_CONST)o).VT;
        }
        /// <summary>
        /// Returns a VT's PrimitiveValue, its text content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVtPrimitiveValue(object o)
        {
            return ((odxLib.VT)o).PrimitiveValue;
        }
        /// <summary>
        /// Returns the BASE_DATA_TYPE of a STANDARD_LENGTH_TYPE as the DATA_TYPE enum, not boxed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static odxLib.Enumerations.DATA_TYPE GetBaseDataType(object o)
        {
            return ((odxLib.STANDARD_LENGTH_TYPE)o).BASE_DATA_TYPE;
        }
    }
}
