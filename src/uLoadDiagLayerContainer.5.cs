using Newtonsoft.Json;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NormeRen.uCommonObjects;
using NormeRen.uCommonProjectsAndCommonObjects;
using NormeRen.uCommonProjectsAndCommonObjects.uEnumerations;

namespace NormeRen
{
  public partial class uLoadDiagLayerContainer
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadConstraint(TInternalConstr ADstConstr, odxLib.INTERNAL_CONSTR ASrcConstr)
    {
      // Both limits must be present; if either is missing, nothing is written and the destination
      // keeps its previous limits.
      if ((ASrcConstr != null) && (ASrcConstr.LOWER_LIMIT != null) && (ASrcConstr.UPPER_LIMIT != null))
      {
        ADstConstr.FLowerLimit = ASrcConstr.LOWER_LIMIT.V.ToString().ToDouble();
        ADstConstr.FUpperLimit = ASrcConstr.UPPER_LIMIT.V.ToString().ToDouble();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadCompuMethod(TCompuMethod ADstCompMethod, odxLib.COMPU_METHOD ASrcCompMethod, EBaseDataType ABaseDataType)
    {
      TCompuScale PhyIntTmp;
      TCompuScale PhyIntAsciiTmp;
      odxLib.COMPU_RATIONAL_COEFFS lCoeffs;
      int i;
      odxLib.COMPU_SCALE lCScale;

      // The category chooses the branch below; any category other than the three handled adds
      // nothing to FCompuInternlToPhys.
      ADstCompMethod.FCategory = ASrcCompMethod.ToCompType();

      switch (ADstCompMethod.FCategory)
      {
        case TCompType.LINEAR:
          // These identity values (offset 0, factor 1, denominator 1) stay in place when the
          // source has no COMPU_SCALE list.
          PhyIntTmp = new TCompuScale();
          PhyIntTmp.FDenominator = 1;
          PhyIntTmp.FOffset = 0;
          PhyIntTmp.FFactor = 1;
          if (ASrcCompMethod.COMPU_INTERNAL_TO_PHYS.COMPU_INTERNAL_TO_PHYS_Choice.COMPU_SCALES.COMPU_SCALE != null)
          {
            // Only the first scale is read for LINEAR. Numerator V[0] is the offset and V[1] the
            // factor; for example numerator [5, 0.1] with denominator [2] gives offset 5, factor
            // 0.1, denominator 2.
            lCoeffs = ASrcCompMethod.COMPU_INTERNAL_TO_PHYS.COMPU_INTERNAL_TO_PHYS_Choice.COMPU_SCALES.COMPU_SCALE[0].COMPU_SCALE_Choice.COMPU_RATIONAL_COEFFS;
            PhyIntTmp.FOffset = ((odxLib.COMPU_NUMERATOR)lCoeffs.COMPU_NUMERATOR).V[0].ToString().ToDouble();
            // A numerator with a single value sets only the offset and keeps the factor at 1.
            if (((odxLib.COMPU_NUMERATOR)lCoeffs.COMPU_NUMERATOR).V.Count > 1)
              PhyIntTmp.FFactor = ((odxLib.COMPU_NUMERATOR)lCoeffs.COMPU_NUMERATOR).V[1].ToString().ToDouble();
            else
              PhyIntTmp.FFactor = 1;

            if (lCoeffs.COMPU_DENOMINATOR != null)
              PhyIntTmp.FDenominator = ((odxLib.COMPU_DENOMINATOR)lCoeffs.COMPU_DENOMINATOR).V[0].ToString().ToDouble();
            else
              PhyIntTmp.FDenominator = 1;
          }

          // LINEAR always adds exactly one scale, whether or not the source had any.
          ADstCompMethod.FCompuInternlToPhys.Add(PhyIntTmp);
          break;

        case TCompType.TEXT_TABLE:
          i = 0;
          // TEXT_TABLE adds one TCompuScale per source scale, in source order.
          while (i < ASrcCompMethod.COMPU_INTERNAL_TO_PHYS.COMPU_INTERNAL_TO_PHYS_Choice.COMPU_SCALES.COMPU_SCALE.Count)
          {
            PhyIntAsciiTmp = new TCompuScale();
            lCScale = ASrcCompMethod.COMPU_INTERNAL_TO_PHYS.COMPU_INTERNAL_TO_PHYS_Choice.COMPU_SCALES.COMPU_SCALE[i];
            // For byte-field and string base types the limits are hexadecimal text; for example
            // "1A" becomes 26. Text that is not valid hex throws here, because this branch has no
            // try/catch.
            if ((ABaseDataType == EBaseDataType.A_BYTEFILED) ||
                (ABaseDataType == EBaseDataType.A_ASCIISTRING) ||
                (ABaseDataType == EBaseDataType.A_UNICODE2STRING) ||
                (ABaseDataType == EBaseDataType.A_UTF8STRING))
            {
              PhyIntAsciiTmp.FLowerLimit = Convert.ToUInt64(lCScale.LOWER_LIMIT.V.ToString(), 16);
              if (lCScale.UPPER_LIMIT != null)
                PhyIntAsciiTmp.FUpperLimit = Convert.ToUInt64(lCScale.UPPER_LIMIT.V.ToString(), 16);
            }
            else
            {
              // Numeric limits that fail to parse fall back to 0, so one bad entry does not stop
              // the whole table from loading.
              try
              {
                PhyIntAsciiTmp.FLowerLimit = lCScale.LOWER_LIMIT.V.ToString().ToDouble();
              }
              catch
              {
                PhyIntAsciiTmp.FLowerLimit = 0;
              }

              // If there is no upper limit, FUpperLimit keeps the TCompuScale default.
              if (lCScale.UPPER_LIMIT != null)
              {
                try
                {
                  PhyIntAsciiTmp.FUpperLimit = lCScale.UPPER_LIMIT.V.ToString().ToDouble();
                }
                catch
                {
                  PhyIntAsciiTmp.FUpperLimit = 0;
                }
              }
            }

            // Every scale must carry a COMPU_CONST with a VT; a scale without one throws here.
            PhyIntAsciiTmp.FCompuConst = lCScale.COMPU_SCALE_Choice.COMPU_CONST.VT.PrimitiveValue;

            // Entries are appended, so calling this twice on the same destination doubles the
            // list.
            ADstCompMethod.FCompuInternlToPhys.Add(PhyIntAsciiTmp);
            i++;
          }

          break;

        // SCALE_LINEAR gives every range its own limits and coefficients. Unlike TEXT_TABLE, a
        // limit that fails to parse is not caught here.
        case TCompType.SCALE_LINEAR:
          i = 0;
          while (i < ASrcCompMethod.COMPU_INTERNAL_TO_PHYS.COMPU_INTERNAL_TO_PHYS_Choice.COMPU_SCALES.COMPU_SCALE.Count)
          {
            PhyIntTmp = new TCompuScale();
            lCScale = ASrcCompMethod.COMPU_INTERNAL_TO_PHYS.COMPU_INTERNAL_TO_PHYS_Choice.COMPU_SCALES.COMPU_SCALE[i];
            if ((ABaseDataType == EBaseDataType.A_BYTEFILED) ||
                (ABaseDataType == EBaseDataType.A_ASCIISTRING) ||
                (ABaseDataType == EBaseDataType.A_UNICODE2STRING) ||
                (ABaseDataType == EBaseDataType.A_UTF8STRING))
            {
              PhyIntTmp.FLowerLimit = Convert.ToUInt64(lCScale.LOWER_LIMIT.V.ToString(), 16);
              if (lCScale.UPPER_LIMIT != null)
                PhyIntTmp.FUpperLimit = Convert.ToUInt64(lCScale.UPPER_LIMIT.V.ToString(), 16);
            }
            else
            {
              PhyIntTmp.FLowerLimit = lCScale.LOWER_LIMIT.V.ToString().ToDouble();
              if (lCScale.UPPER_LIMIT != null)
                PhyIntTmp.FUpperLimit = lCScale.UPPER_LIMIT.V.ToString().ToDouble();
            }

            // This reads the same scale as lCScale, by index.
            lCoeffs = ASrcCompMethod.COMPU_INTERNAL_TO_PHYS.COMPU_INTERNAL_TO_PHYS_Choice.COMPU_SCALES.COMPU_SCALE[i].COMPU_SCALE_Choice.COMPU_RATIONAL_COEFFS;
            // V[1] is read without checking the count, so a numerator with fewer than two values
            // throws here; LINEAR instead defaults the factor to 1.
            PhyIntTmp.FFactor = ((odxLib.COMPU_NUMERATOR)lCoeffs.COMPU_NUMERATOR).V[1].ToString().ToDouble();
            PhyIntTmp.FOffset = ((odxLib.COMPU_NUMERATOR)lCoeffs.COMPU_NUMERATOR).V[0].ToString().ToDouble();
            // A missing denominator means 1, the same rule as in LINEAR.
            if (lCoeffs.COMPU_DENOMINATOR != null)
              PhyIntTmp.FDenominator = ((odxLib.COMPU_DENOMINATOR)lCoeffs.COMPU_DENOMINATOR).V[0].ToString().ToDouble();
            else
              PhyIntTmp.FDenominator = 1;

            ADstCompMethod.FCompuInternlToPhys.Add(PhyIntTmp);
            i = i + 1;
          }

          break;
      }
    }

    /// <summary>
    /// Fills ADiagCodedTypeObject from one of four ODX coded-type classes and records which one it
    /// was in FXSIType. Every branch defaults a missing encoding to FENCODING.NONE and a missing
    /// byte order to Motorola (true).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadDiagCodedType(TDiagCodedType ADiagCodedTypeObject, odxLib.IDIAG_CODED_TYPE ADiagCodedType)
    {
      string lXSIType;
      odxLib.STANDARD_LENGTH_TYPE lStandardLengthType;
      odxLib.MIN_MAX_LENGTH_TYPE lMinMaxLengthType;
      UInt32? lMaxLengthVal;
      Boolean? lIsMotorolaVal;
      Boolean? lIsHighLowByteOrderVal;
      odxLib.PARAM_LENGTH_INFO_TYPE lParamLengthInfoType;
      odxLib.LEADING_LENGTH_INFO_TYPE lLeadingLengthInfo;
      odxLib.Enumerations.ENCODING? lEncoding;

      // A null source leaves the destination fully untouched, including FXSIType.
      if (ADiagCodedType == null)
        return;

      // GetType().ToString() gives the full runtime type name. It must equal one of the uCONSTANTS
      // names exactly, so a derived class falls through to UNKNOWN.
      lXSIType = ADiagCodedType.GetType().ToString();
      if (lXSIType == uCONSTANTS.LStandardLengthType)
      {
        ADiagCodedTypeObject.FXSIType = EDIAGCODEDTYPE.STANDARD_LENGTH_TYPE;
        lStandardLengthType = (odxLib.STANDARD_LENGTH_TYPE)ADiagCodedType;
        if (lStandardLengthType.BASE_TYPE_ENCODING != null)
          ADiagCodedTypeObject.FBaseTypeEncoding = (odxLib.Enumerations.ENCODING)lStandardLengthType.BASE_TYPE_ENCODING;
        else
          ADiagCodedTypeObject.FBaseTypeEncoding = FENCODING.NONE;

        ADiagCodedTypeObject.FBaseDataType = lStandardLengthType.BASE_DATA_TYPE.ToDBaseDataType();

        // The bit length comes from the ODX value; the cast to int assumes it fits.
        ADiagCodedTypeObject.FBitLength = (int)lStandardLengthType.BIT_LENGTH;

        lIsHighLowByteOrderVal = lStandardLengthType.IS_HIGHLOW_BYTE_ORDER;
        if (lIsHighLowByteOrderVal.HasValue)
          ADiagCodedTypeObject.FIsMotorola = (Boolean)lIsHighLowByteOrderVal;
        else
          ADiagCodedTypeObject.FIsMotorola = true;

        // BIT_MASK is copied only when present; otherwise any earlier mask stays.
        if (lStandardLengthType.BIT_MASK != null)
          ADiagCodedTypeObject.FBitMask = (string)lStandardLengthType.BIT_MASK;
      }
      else 
      if (lXSIType == uCONSTANTS.LMinMaxLengthType)
      {
        ADiagCodedTypeObject.FXSIType = EDIAGCODEDTYPE.MIN_MAX_LENGTH_TYPE;
        lMinMaxLengthType = (odxLib.MIN_MAX_LENGTH_TYPE)ADiagCodedType;
        if (lMinMaxLengthType.BASE_TYPE_ENCODING != null)
          ADiagCodedTypeObject.FBaseTypeEncoding = (odxLib.Enumerations.ENCODING)lMinMaxLengthType.BASE_TYPE_ENCODING;
        else
          ADiagCodedTypeObject.FBaseTypeEncoding = FENCODING.NONE;

        ADiagCodedTypeObject.FBaseDataType = lMinMaxLengthType.BASE_DATA_TYPE.ToDBaseDataType();

        ADiagCodedTypeObject.FMinLength = (int)lMinMaxLengthType.MIN_LENGTH;

        // When MAX_LENGTH is absent, the maximum equals the minimum; for example MIN_LENGTH 4 with
        // no maximum gives 4..4, a fixed length.
        lMaxLengthVal = lMinMaxLengthType.MAX_LENGTH;
        if (lMaxLengthVal.HasValue)
          ADiagCodedTypeObject.FMaxLength = (int)lMaxLengthVal;
        else
          ADiagCodedTypeObject.FMaxLength = ADiagCodedTypeObject.FMinLength;

        lIsMotorolaVal = lMinMaxLengthType.IS_HIGHLOW_BYTE_ORDER;
        if (lIsMotorolaVal.HasValue)
          ADiagCodedTypeObject.FIsMotorola = (Boolean)lIsMotorolaVal;
        else
          ADiagCodedTypeObject.FIsMotorola = true;
      }
      else 
      if (lXSIType == uCONSTANTS.LParamLengthInfoType)
      {
        ADiagCodedTypeObject.FXSIType = EDIAGCODEDTYPE.PARAM_LENGTH_INFO_TYPE;
        lParamLengthInfoType = (odxLib.PARAM_LENGTH_INFO_TYPE)ADiagCodedType;
        if (lParamLengthInfoType.BASE_TYPE_ENCODING != null)
          ADiagCodedTypeObject.FBaseTypeEncoding = (odxLib.Enumerations.ENCODING)lParamLengthInfoType.BASE_TYPE_ENCODING;
        else
          ADiagCodedTypeObject.FBaseTypeEncoding = FENCODING.NONE;

        ADiagCodedTypeObject.FBaseDataType = lParamLengthInfoType.BASE_DATA_TYPE.ToDBaseDataType();

        lIsHighLowByteOrderVal = lParamLengthInfoType.IS_HIGHLOW_BYTE_ORDER;
        if (lIsHighLowByteOrderVal.HasValue)
          ADiagCodedTypeObject.FIsMotorola = (Boolean)lIsHighLowByteOrderVal;
        else 
          ADiagCodedTypeObject.FIsMotorola = true;

        // The reference is written into the existing FLengthKeyRef object through LoadDocRef; when
        // absent, that object is not touched.
        if (lParamLengthInfoType.LENGTH_KEY_REF != null)
          LoadDocRef(ADiagCodedTypeObject.FLengthKeyRef, lParamLengthInfoType.LENGTH_KEY_REF);
      }
      else 
      if (lXSIType == uCONSTANTS.LLeadingLengthInfoType)
      {
        ADiagCodedTypeObject.FXSIType = EDIAGCODEDTYPE.LEADING_LENGTH_INFO_TYPE;
        lLeadingLengthInfo = (odxLib.LEADING_LENGTH_INFO_TYPE)ADiagCodedType;

        // Here the encoding is read as a nullable value and checked with HasValue, where the other
        // branches compare it with null.
        lEncoding = lLeadingLengthInfo.BASE_TYPE_ENCODING;
        if (lEncoding.HasValue)
          ADiagCodedTypeObject.FBaseTypeEncoding = (odxLib.Enumerations.ENCODING)lLeadingLengthInfo.BASE_TYPE_ENCODING;
        else
          ADiagCodedTypeObject.FBaseTypeEncoding = FENCODING.NONE;

        ADiagCodedTypeObject.FBaseDataType = lLeadingLengthInfo.BASE_DATA_TYPE.ToDBaseDataType();

        ADiagCodedTypeObject.FBitLength = (int)lLeadingLengthInfo.BIT_LENGTH;

        lIsHighLowByteOrderVal = lLeadingLengthInfo.IS_HIGHLOW_BYTE_ORDER;
        if (lIsHighLowByteOrderVal.HasValue)
          ADiagCodedTypeObject.FIsMotorola = (Boolean)lIsHighLowByteOrderVal;
        else
          ADiagCodedTypeObject.FIsMotorola = true;
      }
      else 
      {
        // For an unrecognised type only FXSIType is set; encoding, data type, lengths and byte
        // order keep their previous values.
        ADiagCodedTypeObject.FXSIType = EDIAGCODEDTYPE.UNKNOWN_DIAGCODEDTYPE;
      }
    }
  }
}
