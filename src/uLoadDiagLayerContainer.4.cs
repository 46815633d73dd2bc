/*
 * Fills a diagnostic-parameter object in place from one ODX parameter element, choosing the branch
 * by the runtime class name of that element. The generic short name, long name and semantic are
 * read first through the IPARAM accessors. Each supported class then reads them again through its
 * own accessors and records its TPARATYPE, byte and bit positions, and any data-object reference
 * or coded type through LoadDocRef and LoadDiagCodedType. Fields that a branch does not assign
 * keep whatever values ATpdObj already held. Any unrecognised class name throws
 * LtInvalidValueException.
 */
using odxLib;
using System;
using LiquidTechnologies.Runtime;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace NormeRen
{
   public partial class uLoadDiagLayerContainer
	{
		/// <summary>
		/// Nothing is returned; ATpdObj and the objects it holds (FDOPRef, FCodedType) are the
		/// output.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadParams(TDiagPara ATpdObj, IPARAM AParam)
		{
			// Reused in each branch, first for the byte position and then for the bit position.
			uint? position;

			// These generic values are overwritten by every supported branch, but they remain in
			// ATpdObj if the default branch throws.
			ATpdObj.FSemantic = (string)GetParamSemantic(AParam);
			ATpdObj.FShortName = (string)GetParamShortName(AParam);
			// A missing long name becomes an empty string rather than null. The accessor is called
			// a second time to read the text.
			if (GetParamLongName(AParam) == null)
			{
				ATpdObj.FLongName = "";
			}
			else
			{
				ATpdObj.FLongName = (string)GetLongNameText(GetParamLongName(AParam));
			}
			// FID is cleared for every parameter, so it ends empty unless the LENGTH_KEY or
			// TABLE_KEY branch assigns it.
			ATpdObj.FID = "";

			Type clientType = AParam.GetType();
			// Type.Name is the simple class name without a namespace, and the switch compares it
			// exactly. An element of a derived class with a different name falls through to the
			// default branch and throws.
			string clientText = clientType.Name;

			switch (clientText)
			{
				case "VALUE":
				{
					VALUE value = (VALUE)AParam;
					ATpdObj.FXSIType = TPARATYPE.VALUE;
					ATpdObj.FShortName = (string)GetValueShortName(value);
					if (GetValueLongName(value) == null)
					{
						ATpdObj.FLongName = "";
					}
					else
					{
						ATpdObj.FLongName = (string)GetLongNameText(GetValueLongName(value));
					}
					ATpdObj.FSemantic = (string)GetValueSemantic(value);

					// A present BYTE_POSITION is stored as fixed; for example, 3 gives
					// FBytePosition 3 and FDynamicBytePosition false.
					position = value.BYTE_POSITION;
					if (position.HasValue)
					{
						ATpdObj.FBytePosition = position.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						// An absent byte position is stored as uint.MaxValue (4294967295) with the
						// dynamic flag set, so the two fields must be read together.
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}

					// An absent bit position becomes 0 and has no separate flag, so an explicit 0
					// cannot be told apart from a missing one.
					position = value.BIT_POSITION;
					if (position.HasValue)
					{
						ATpdObj.FBitPosition = position.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0u;
					}

					if (GetValueChoice(value) != null)
					{
						// FDOPRef takes the DOP-REF; without one it stays as it was.
						LoadDocRef(ATpdObj.FDOPRef, (ODXLINK)GetValueChoiceDopRef(GetValueChoice(value)));
					}
					// This lookup runs even when the choice is null, so GetValueChoiceDopSnref
					// receives null in that case and its result decides the short-name reference.
					if (GetValueChoiceDopSnref(GetValueChoice(value)) == null)
					{
						// FDopSNRef gets an empty string when there is no short-name reference,
						// never null.
						ATpdObj.FDopSNRef = "";
					}
					else
					{
						ATpdObj.FDopSNRef = (string)GetSnrefShortName(GetValueChoiceDopSnref(GetValueChoice(value)));
					}
					break;
				}

				case "LENGTH_KEY":
				{
					LENGTH_KEY length_key = (LENGTH_KEY)AParam;
					ATpdObj.FXSIType = TPARATYPE.LENGTH_KEY;
					ATpdObj.FShortName = (string)GetLengthKeyShortName(length_key);
					if (GetLengthKeyLongName(length_key) == null)
					{
						ATpdObj.FLongName = "";
					}
					else
					{
						ATpdObj.FLongName = (string)GetLongNameText(GetLengthKeyLongName(length_key));
					}
					ATpdObj.FSemantic = (string)GetLengthKeySemantic(length_key);
					// The key's ID is read before the null test below, so the key data must exist.
					ATpdObj.FID = (string)GetLengthKeyTypeId(GetLengthKeyData(length_key));

					position = length_key.BYTE_POSITION;
					if (position.HasValue)
					{
						ATpdObj.FBytePosition = position.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}

					position = length_key.BIT_POSITION;
					if (position.HasValue)
					{
						ATpdObj.FBitPosition = position.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0u;
					}

					if (GetLengthKeyData(length_key) != null)
					{
						// As in the VALUE branch, FDOPRef is changed only when key data exists.
						// The short-name lookup below runs in either case.
						LoadDocRef(ATpdObj.FDOPRef, (ODXLINK)GetLengthKeyTypeDopRef(GetLengthKeyData(length_key)));
					}
					if (GetLengthKeyTypeDopSnref(GetLengthKeyData(length_key)) == null)
					{
						ATpdObj.FDopSNRef = "";
					}
					else
					{
						ATpdObj.FDopSNRef = (string)GetSnrefShortName(GetLengthKeyTypeDopSnref(GetLengthKeyData(length_key)));
					}
					break;
				}

				case "RESERVED":
				{
					RESERVED reserved = (RESERVED)AParam;
					ATpdObj.FXSIType = TPARATYPE.RESERVED;
					ATpdObj.FShortName = (string)GetReservedShortName(reserved);
					if (GetReservedLongName(reserved) == null)
					{
						ATpdObj.FLongName = "";
					}
					else
					{
						ATpdObj.FLongName = (string)GetLongNameText(GetReservedLongName(reserved));
					}
					ATpdObj.FSemantic = (string)GetReservedSemantic(reserved);

					position = reserved.BYTE_POSITION;
					if (position.HasValue)
					{
						ATpdObj.FBytePosition = position.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}

					position = reserved.BIT_POSITION;
					if (position.HasValue)
					{
						ATpdObj.FBitPosition = position.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0u;
					}

					// LoadDiagCodedType fills the existing FCodedType object rather than replacing
					// it. A RESERVED parameter sets no DOP reference, so FDOPRef and FDopSNRef
					// keep their earlier values.
					LoadDiagCodedType(ATpdObj.FCodedType, (IDIAG_CODED_TYPE)GetReservedDiagCodedType(reserved));
					GetReservedBitLength(reserved);
					break;
				}

				case "TABLE_KEY":
				{
					TABLE_KEY table_key = (TABLE_KEY)AParam;
					ATpdObj.FXSIType = TPARATYPE.TABLE_KEY;
					ATpdObj.FShortName = (string)GetTableKeyShortName(table_key);
					if (GetTableKeyLongName(table_key) == null)
					{
						ATpdObj.FLongName = "";
					}
					else
					{
						ATpdObj.FLongName = (string)GetLongNameText(GetTableKeyLongName(table_key));
					}
					ATpdObj.FSemantic = (string)GetTableKeySemantic(table_key);

					position = table_key.BYTE_POSITION;
					if (position.HasValue)
					{
						ATpdObj.FBytePosition = position.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}

					position = table_key.BIT_POSITION;
					if (position.HasValue)
					{
						ATpdObj.FBitPosition = position.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0u;
					}

					if (GetTableKeyData(table_key) != null)
					{
						// For TABLE_KEY, FID and the reference are taken only when the key data
						// exists; otherwise FID stays empty as set above.
						ATpdObj.FID = (string)GetTableKeyTypeId(GetTableKeyData(table_key));
						// For a table key, FDOPRef receives the table reference read from the key
						// data.
						LoadDocRef(ATpdObj.FDOPRef, (ODXLINK)GetTableKeyTypeTableRef(GetTableKeyData(table_key)));
					}
					// Table keys and table structs never carry a short-name DOP reference, so
					// FDopSNRef is always cleared here.
					ATpdObj.FDopSNRef = "";
					break;
				}

				case "TABLE_STRUCT":
				{
					TABLE_STRUCT table_struct = (TABLE_STRUCT)AParam;
					ATpdObj.FXSIType = TPARATYPE.TABLE_STRUCT;
					ATpdObj.FShortName = (string)GetTableStructShortName(table_struct);
					if (GetTableStructLongName(table_struct) == null)
					{
						ATpdObj.FLongName = "";
					}
					else
					{
						ATpdObj.FLongName = (string)GetLongNameText(GetTableStructLongName(table_struct));
					}
					ATpdObj.FSemantic = (string)GetTableStructSemantic(table_struct);

					position = table_struct.BYTE_POSITION;
					if (position.HasValue)
					{
						ATpdObj.FBytePosition = position.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}

					position = table_struct.BIT_POSITION;
					if (position.HasValue)
					{
						ATpdObj.FBitPosition = position.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0u;
					}

					if (GetTableStructTableKeyRef(table_struct) != null)
					{
						// FDOPRef holds the referenced table key here, not a data object. If there
						// is no reference, FDOPRef keeps its earlier value.
						LoadDocRef(ATpdObj.FDOPRef, (ODXLINK)GetTableStructTableKeyRef(table_struct));
					}
					ATpdObj.FDopSNRef = "";
					break;
				}

				case "MATCHING_REQUEST_PARAM":
				{
					MATCHING_REQUEST_PARAM request_param = (MATCHING_REQUEST_PARAM)AParam;
					// This branch sets no DOP reference, coded type or coded value, so those
					// fields keep what ATpdObj held before.
					ATpdObj.FXSIType = TPARATYPE.MACHINE_REQUEST_PARAM;
					ATpdObj.FShortName = (string)GetMatchingRequestParamShortName(request_param);
					if (GetMatchingRequestParamLongName(request_param) == null)
					{
						ATpdObj.FLongName = "";
					}
					else
					{
						ATpdObj.FLongName = (string)GetLongNameText(GetMatchingRequestParamLongName(request_param));
					}
					ATpdObj.FSemantic = (string)GetMatchingRequestParamSemantic(request_param);

					position = request_param.BYTE_POSITION;
					if (position.HasValue)
					{
						ATpdObj.FBytePosition = position.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}

					// Only this branch assigns FByteLength and FReqBytePos. They are copied as
					// returned by the accessors, with no null handling here.
					ATpdObj.FByteLength = GetMatchingRequestParamByteLength(request_param);
					ATpdObj.FReqBytePos = GetMatchingRequestParamRequestBytePos(request_param);

					position = request_param.BIT_POSITION;
					if (position.HasValue)
					{
						ATpdObj.FBitPosition = position.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0u;
					}
					break;
				}

				case "PHYS_CONST":
				{
					PHYS_CONST longname = (PHYS_CONST)AParam;
					ATpdObj.FXSIType = TPARATYPE.PHYS_CONST;
					ATpdObj.FShortName = (string)GetPhysConstShortName(longname);
					if (GetPhysConstLongName(longname) == null)
					{
						ATpdObj.FLongName = "";
					}
					else
					{
						ATpdObj.FLongName = (string)GetLongNameText(GetPhysConstLongName(longname));
					}
					ATpdObj.FSemantic = (string)GetPhysConstSemantic(longname);

					position = longname.BYTE_POSITION;
					if (position.HasValue)
					{
						ATpdObj.FBytePosition = position.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}

					position = longname.BIT_POSITION;
					if (position.HasValue)
					{
						ATpdObj.FBitPosition = position.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0u;
					}

					if (GetPhysConstValue(longname) == null)
					{
						// A missing constant value is stored as an empty string, so
						// FPhysConstraintValue is never left null by this branch.
						ATpdObj.FPhysConstraintValue = "";
					}
					else
					{
						ATpdObj.FPhysConstraintValue = (string)GetPhysConstValue(longname);
					}

					// Like VALUE, a physical constant loads FDOPRef only when the choice exists,
					// and resolves FDopSNRef from the same choice afterwards.
					if (GetPhysConstChoice(longname) != null)
					{
						LoadDocRef(ATpdObj.FDOPRef, (ODXLINK)GetPhysConstChoiceDopRef(GetPhysConstChoice(longname)));
					}
					if (GetPhysConstChoiceDopSnref(GetPhysConstChoice(longname)) == null)
					{
						ATpdObj.FDopSNRef = "";
					}
					else
					{
						ATpdObj.FDopSNRef = (string)GetSnrefShortName(GetPhysConstChoiceDopSnref(GetPhysConstChoice(longname)));
					}
					break;
				}

				case "CODED_CONST":
				{
					CODED_CONST codedConst = (CODED_CONST)AParam;
					ATpdObj.FXSIType = TPARATYPE.CODED_CONST;
					ATpdObj.FShortName = (string)GetCodedConstShortName(codedConst);
					if (GetCodedConstLongName(codedConst) == null)
					{
						ATpdObj.FLongName = "";
					}
					else
					{
						ATpdObj.FLongName = (string)GetLongNameText(GetCodedConstLongName(codedConst));
					}
					ATpdObj.FSemantic = (string)GetCodedConstSemantic(codedConst);
					// FCodedValue is assigned only for CODED_CONST parameters, after the coded
					// value is converted with ToInt32.
					ATpdObj.FCodedValue = ToInt32(GetCodedConstCodedValue(codedConst));

					position = codedConst.BYTE_POSITION;
					if (position.HasValue)
					{
						ATpdObj.FBytePosition = position.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}

					position = codedConst.BIT_POSITION;
					if (position.HasValue)
					{
						ATpdObj.FBitPosition = position.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0u;
					}

					// The coded constant's coded type is loaded into FCodedType in place, as in
					// the RESERVED branch. FDOPRef and FDopSNRef are left unchanged.
					LoadDiagCodedType(ATpdObj.FCodedType, (IDIAG_CODED_TYPE)GetCodedConstDiagCodedType(codedConst));
					break;
				}

				default:
					// The message names the class that was not matched. The generic names, the
					// semantic and the cleared FID have already been written to ATpdObj at this
					// point.
					throw new LtInvalidValueException("Unsupported parameter type " + clientText + ".");
			}
		}
	}
}
