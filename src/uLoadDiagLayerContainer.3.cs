using LiquidTechnologies.Runtime;
using odxLib;
using odxLib.Enumerations;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Newtonsoft.Json;



namespace NormeRen
{
  public partial class uLoadDiagLayerContainer
  {
    [MethodImpl (MethodImplOptions.NoInlining)]
    public static void LoadEnvData (TEnvData tedt, odxLib.ENV_DATA edt)
    {
      // Beginning
      tedt.FID = edt.ID;
      tedt.FShortName = edt.SHORT_NAME;
      // A missing LONG-NAME becomes an empty string, while ID and SHORT-NAME are copied as they
      // are, null included.
      tedt.FLongName = edt.LONG_NAME != null ? edt.LONG_NAME.PrimitiveValue : string.Empty;
      // Params are appended to FParams in document order, after any entries already present; each
      // new TDiagPara is added before LoadDiagPara fills it.
      for (int zz = 0; zz < edt.PARAMS.PARAM.Count (); zz++)
        {
          TDiagPara TmpTDiagPara = new TDiagPara ();
          // Add the object to the List
          tedt.FParams.Add (TmpTDiagPara);
          // Call in-line function
          LoadParams (TmpTDiagPara, edt.PARAMS.PARAM [zz]);
        }
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    public static void LoadBaseVariants (TBaseVariants ADstBaseVariantsObj, odxLib.BASE_VARIANTS ABaseVariants)
    {
      // Base Variant
      for (int zz = 0; zz < ABaseVariants.BASE_VARIANT.Count (); zz++)
        {
          odxLib.BASE_VARIANT bv = ABaseVariants.BASE_VARIANT [zz];

          // A base variant whose ID is already in the list is skipped; the variants after it in
          // the file are still loaded.
          if (ADstBaseVariantsObj.checkExisting (bv.ID))
            {
              // Test for double occurencies of BaseVariant ID
              continue;
            }

          // The package is built from the base variant's parts by gen_new_TDiagServicePackage,
          // as for functional groups and ECU variants; a base variant has no COMPARAM-SPEC link.
          ADstBaseVariantsObj.FBaseVariantList.Add (
              gen_new_TDiagServicePackage (
                                       bv.ID,                                         // FID
                                       bv.SHORT_NAME,                                 // "FShortName",
                                       bv.DESC,                                       // "FDesc",
                                       bv.LONG_NAME != null ? bv.LONG_NAME.PrimitiveValue : "",  // "FLongName",
                                       bv.ADMIN_DATA,                                 // "FOdxObject.ADMIN-DATA",
                                       bv.COMPANY_DATAS,                              // "FOdxObject.COMPANY-DATAS",
                                       bv.FUNCT_CLASSS,  // "FOdxObject.FUNCT-CLASSS",
                                       bv.PARENT_REFS,  // "FOdxObject.PARENT-REFS"),
                                       bv.DIAG_DATA_DICTIONARY_SPEC,                  // "FOdxObject.DIAG-DATA-DICTIONARY-SPEC",
                                       bv.DIAG_COMMS,                                 // "FOdxObject.DIAG-COMMS",
                                       bv.REQUESTS,                                   // "FOdxObject.REQUESTS",
                                       bv.POS_RESPONSES,                              // "FOdxObject.POS-RESPONSES",
                                       bv.NEG_RESPONSES,                              // "FOdxObject.NEG-RESPONSES",
                                       bv.GLOBAL_NEG_RESPONSES,                       // "FOdxObject.GLOBAL-NEG-RESPONSES",
                                       bv.COMPARAM_REFS,                              // "FOdxObject.COMPARAM-REFS",
                                       null,
                                       bv.IMPORT_REFS)                                // "FOdxObject.IMPORT-REFS"
              );
        }
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
    public static void LoadDocRef (TDocRefDef ADocRef, odxLib.ODXLINK ASrcRef)
    {
      // With no source link the target keeps whatever FDocRef, FDocType and FIdRef it already
      // held.
      if (ASrcRef == null)
        {
          return;
        }
      // A missing DOCREF is stored as an empty string, so FDocRef is never null after a non-null
      // source link.
      ADocRef.FDocRef = (ASrcRef.DOCREF != null) ? ASrcRef.DOCREF : string.Empty;
      // DOCTYPE is a nullable enum; when absent the reference is marked Undef rather than left at
      // its previous value.
      if (ASrcRef.DOCTYPE != null)
        {
          ADocRef.FDocType = ASrcRef.DOCTYPE.Value;
        }
      else
        {
          ADocRef.FDocType = EDocTypes.Undef;
        }
      ADocRef.FIdRef = ASrcRef.ID_REF;
    }
  }
}
