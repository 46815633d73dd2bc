/*
 * Drives the loader's conversion routines directly on hand-built ODX model objects, and on one
 * sample file, to pin down how source elements map into the converter's own types. Small builders
 * create a fresh target and a minimal source, so each assertion sees only what one loader call
 * produced. The tests cover parameter kinds, computation scales and number parsing, repeated IDs
 * across loads, and how a request's parameters yield its PDU, service ID and service category.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using LiquidTechnologies.Runtime;
using NormeRen.uCommonProjectsAndCommonObjects.uEnumerations;
using odxLib;
using odxLib.Enumerations;
using Xunit;

namespace NormeRen.Tests
{
    public class LoaderRuleTests
    {
        /// <summary>
        /// Each call starts from a new TDiagPara, so fields set for one parameter kind cannot leak
        /// into the next.
        /// </summary>
        private static TDiagPara Load(IPARAM AParam)
        {
            TDiagPara para = new TDiagPara();
            uLoadDiagLayerContainer.LoadParams(para, AParam);
            return para;
        }

        private static ODXLINK Link(string AIdRef)
        {
            return new ODXLINK { ID_REF = AIdRef };
        }

        [Fact]
        public void LoadParams_copies_each_param_kind()
        {
            // CODED_VALUE arrives as text and is parsed to the number 34; giving BYTE_POSITION
            // makes the position fixed.
            TDiagPara coded = Load(new CODED_CONST { SHORT_NAME = "SID", SEMANTIC = "SERVICE-ID", CODED_VALUE = "34", BYTE_POSITION = 0,
                DIAG_CODED_TYPE = new STANDARD_LENGTH_TYPE { BIT_LENGTH = 8, BASE_DATA_TYPE = DATA_TYPE.A_UINT32 } });
            Assert.Equal(TPARATYPE.CODED_CONST, coded.FXSIType);
            Assert.Equal(34, coded.FCodedValue);
            Assert.Equal(8, coded.FCodedType.FBitLength);
            Assert.False(coded.FDynamicBytePosition);

            // With no BYTE_POSITION the position is marked dynamic and FBytePosition holds
            // uint.MaxValue.
            TDiagPara value = Load(new VALUE { SHORT_NAME = "Vin", VALUE_Type_Seq_Choice = new VALUE_Type_Seq_Choice { DOP_REF = Link("DOP_Vin") } });
            Assert.Equal("DOP_Vin", value.FDOPRef.FIdRef);
            Assert.True(value.FDynamicBytePosition);
            Assert.Equal(uint.MaxValue, value.FBytePosition);

            // A DOP given by short name lands in FDopSNRef instead of FDOPRef.
            TDiagPara bySnRef = Load(new PHYS_CONST { PHYS_CONSTANT_VALUE = "5", PHYS_CONST_Type_Seq_Choice = new PHYS_CONST_Type_Seq_Choice { DOP_SNREF = new SNREF { SHORT_NAME = "Speed" } } });
            Assert.Equal("5", bySnRef.FPhysConstraintValue);
            Assert.Equal("Speed", bySnRef.FDopSNRef);

            TDiagPara lengthKey = Load(new LENGTH_KEY { LENGTH_KEYData = new LENGTH_KEY_Type { ID = "LK_1", DOP_REF = Link("DOP_Len") } });
            Assert.Equal("LK_1", lengthKey.FID);
            Assert.Equal("DOP_Len", lengthKey.FDOPRef.FIdRef);

            // A table key's TABLE_REF is stored in FDOPRef, the field a length key uses for its
            // DOP_REF, and a TABLE_STRUCT's TABLE_KEY_REF goes there too.
            TDiagPara tableKey = Load(new TABLE_KEY { TABLE_KEYData = new TABLE_KEY_Type { ID = "TK_1", TABLE_REF = Link("TAB_1") } });
            Assert.Equal("TK_1", tableKey.FID);
            Assert.Equal("TAB_1", tableKey.FDOPRef.FIdRef);
            Assert.Equal("TK_1", Load(new TABLE_STRUCT { TABLE_KEY_REF = Link("TK_1") }).FDOPRef.FIdRef);

            TDiagPara matching = Load(new MATCHING_REQUEST_PARAM { BYTE_LENGTH = 2, REQUEST_BYTE_POS = 1, BIT_POSITION = 3 });
            // The matching request kind maps to MACHINE_REQUEST_PARAM, spelled as the enum has it.
            Assert.Equal(TPARATYPE.MACHINE_REQUEST_PARAM, matching.FXSIType);
            Assert.Equal(2u, matching.FByteLength);
            Assert.Equal(3u, matching.FBitPosition);

            Assert.Equal(TPARATYPE.RESERVED, Load(new RESERVED { BIT_LENGTH = 8 }).FXSIType);
        }

        [Fact]
        public void LoadParams_rejects_a_param_kind_it_does_not_know()
        {
            // The plain PARAM base type is not one of the handled kinds, so the loader throws and
            // names the type in the message instead of returning an empty parameter.
            LtInvalidValueException error = Assert.Throws<LtInvalidValueException>(() => Load(new PARAM { SHORT_NAME = "Sys" }));
            Assert.Contains("PARAM", error.Message);
        }

        private static COMPU_METHOD Method(COMPU_CATEGORY ACategory, params COMPU_SCALE[] AScales)
        {
            return new COMPU_METHOD
            {
                CATEGORY = ACategory,
                COMPU_INTERNAL_TO_PHYS = new COMPU_INTERNAL_TO_PHYS { COMPU_INTERNAL_TO_PHYS_Choice = new COMPU_INTERNAL_TO_PHYS_Choice { COMPU_SCALES = new COMPU_SCALES { COMPU_SCALE = new List<COMPU_SCALE>(AScales) } } },
            };
        }

        /// <summary>
        /// A null AText leaves COMPU_CONST unset and an empty ANumerator leaves
        /// COMPU_RATIONAL_COEFFS unset, so one builder serves text and rational scales. The first
        /// numerator value becomes the offset and the second the factor.
        /// </summary>
        private static COMPU_SCALE Scale(string ALower, string AUpper, string AText, params string[] ANumerator)
        {
            return new COMPU_SCALE
            {
                LOWER_LIMIT = new LIMIT { V = ALower },
                UPPER_LIMIT = new LIMIT { V = AUpper },
                COMPU_SCALE_Choice = new COMPU_SCALE_Choice
                {
                    COMPU_CONST = AText == null ? null : new COMPU_CONST { VT = new VT { PrimitiveValue = AText } },
                    COMPU_RATIONAL_COEFFS = ANumerator.Length == 0 ? null : new COMPU_RATIONAL_COEFFS { COMPU_NUMERATOR = new COMPU_NUMERATOR { V = new List<string>(ANumerator) } },
                },
            };
        }

        private static TCompuMethod LoadCompu(COMPU_METHOD AMethod, EBaseDataType ABaseDataType)
        {
            TCompuMethod method = new TCompuMethod();
            uLoadDiagLayerContainer.LoadCompuMethod(method, AMethod, ABaseDataType);
            return method;
        }

        [Fact]
        public void LoadCompuMethod_builds_the_scales_of_each_category()
        {
            // A numerator with only the offset 5 leaves factor and denominator at 1.
            TCompuScale linear = Assert.Single(LoadCompu(Method(COMPU_CATEGORY.LINEAR, Scale(null, null, null, "5")), EBaseDataType.A_UINT32).FCompuInternlToPhys);
            Assert.Equal(5, linear.FOffset);
            Assert.Equal(1, linear.FFactor);
            Assert.Equal(1, linear.FDenominator);

            // For a byte-field base type the limits are read as hex, so "1F" becomes 31.
            TCompuMethod text = LoadCompu(Method(COMPU_CATEGORY.TEXTTABLE, Scale("1F", "20", "Hex")), EBaseDataType.A_BYTEFILED);
            Assert.Equal(31, text.FCompuInternlToPhys[0].FLowerLimit);
            Assert.Equal("Hex", text.FCompuInternlToPhys[0].FCompuConst);
            Assert.Equal(TCompType.TEXT_TABLE, text.FCategory);
            // An unparsable limit becomes 0 instead of throwing.
            TCompuScale badLimit = LoadCompu(Method(COMPU_CATEGORY.TEXTTABLE, Scale("x", "1", "Bad")), EBaseDataType.A_UINT32).FCompuInternlToPhys[0];
            Assert.Equal(0, badLimit.FLowerLimit);

            // The limits and coefficients are invariant text, whatever the machine's culture.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // In de-DE the dot is a group separator, so a culture-sensitive parse of "0.5" would
            // give 5; getting 0.5 back shows the loader parses this text with the invariant
            // culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            TCompuMethod scaled;
            try
            {
                scaled = LoadCompu(Method(COMPU_CATEGORY.SCALE_LINEAR, Scale("0", "9", null, "0", "2"), Scale("10", "99", null, "3", "0.5")), EBaseDataType.A_UINT32);
            }
            finally
            {
                // Restoring in finally keeps later tests on this thread from running under de-DE
                // even when the load throws.
                CultureInfo.CurrentCulture = culture;
            }
            // Each COMPU_SCALE becomes one entry in source order, so the second entry has lower
            // limit 10 and factor 0.5.
            Assert.Equal(2, scaled.FCompuInternlToPhys.Count);
            Assert.Equal(0.5, scaled.FCompuInternlToPhys[1].FFactor);
            Assert.Equal(10, scaled.FCompuInternlToPhys[1].FLowerLimit);

            // A method with no COMPU_INTERNAL_TO_PHYS yields an empty scale list, not an
            // exception.
            Assert.Empty(LoadCompu(new COMPU_METHOD { CATEGORY = COMPU_CATEGORY.IDENTICAL }, EBaseDataType.A_UINT32).FCompuInternlToPhys);
        }

        [Fact]
        public void Loading_keeps_one_entry_per_id_and_goes_on_past_a_repeated_one()
        {
            uOdx odx = null;
            string file = Path.Combine(TestData.Folder, "diaglayers.odx");
            // The first call fills odx from null and the second loads the same file into it again.
            // Each section checked below still holds one entry, so an entry whose ID is already
            // present is skipped.
            odxFactory.LoadODXFile(ref odx, file, true);
            odxFactory.LoadODXFile(ref odx, file, false);

            TDiagLayerContainer container = odx.FOdxJsonDataObject.FDiagLayerContainer;
            Assert.Single(container.FProtocols.FProtocolList);
            Assert.Single(container.FFunctionalGroups.FFunctionalGroupList);
            Assert.Single(container.FBaseVariants.FBaseVariantList);
            Assert.Single(container.FECUVariants.FECUVariantList);
            // FG_Powertrain is already in the list and is skipped, while FG_Body after it is still
            // appended, so a repeated ID does not stop the loop; base and ECU variants behave the
            // same.
            uLoadDiagLayerContainer.LoadFunctionalGroups(container.FFunctionalGroups, new FUNCTIONAL_GROUPS { FUNCTIONAL_GROUP = new List<FUNCTIONAL_GROUP> { new FUNCTIONAL_GROUP { ID = "FG_Powertrain" }, new FUNCTIONAL_GROUP { ID = "FG_Body" } } });
            Assert.Equal(new[] { "FG_Powertrain", "FG_Body" }, container.FFunctionalGroups.FFunctionalGroupList.Select(l => l.FID));
            uLoadDiagLayerContainer.LoadBaseVariants(container.FBaseVariants, new BASE_VARIANTS { BASE_VARIANT = new List<BASE_VARIANT> { new BASE_VARIANT { ID = "BV_Engine" }, new BASE_VARIANT { ID = "BV_Body" } } });
            Assert.Equal(new[] { "BV_Engine", "BV_Body" }, container.FBaseVariants.FBaseVariantList.Select(l => l.FID));
            uLoadDiagLayerContainer.LoadECUVariants(container.FECUVariants, new ECU_VARIANTS { ECU_VARIANT = new List<ECU_VARIANT> { new ECU_VARIANT { ID = "EV_Engine_V2" }, new ECU_VARIANT { ID = "EV_Body" } } });
            Assert.Equal(new[] { "EV_Engine_V2", "EV_Body" }, container.FECUVariants.FECUVariantList.Select(l => l.FID));
            Assert.Single(container.FECUSharedDatas.FECUSharedDataList);
            Assert.Single(container.FCompanyDatas.FCompanyDataList);
            Assert.Single(container.FAdminDatas.FDocRevisions);

            TDataObjectProps dops = new TDataObjectProps();
            ODX source = (ODX)ClassFactory.FromXmlFile(file);
            DIAG_DATA_DICTIONARY_SPEC spec = source.DIAG_LAYER_CONTAINER.BASE_VARIANTS.BASE_VARIANT[0].DIAG_DATA_DICTIONARY_SPEC;
            uLoadDiagLayerContainer.LoadDataObjectProps(dops, spec.DATA_OBJECT_PROPS);
            // The spec holds two DOPs, and the second pass over it adds none, leaving the count at
            // 2.
            uLoadDiagLayerContainer.LoadDataObjectProps(dops, spec.DATA_OBJECT_PROPS);
            Assert.Equal(2, dops.FDataObjectPropList.Count);
            TUnitSpecs units = new TUnitSpecs();
            uLoadDiagLayerContainer.LoadUnitSpec(units, spec.UNIT_SPEC);
            // Unit specs follow the same rule: two loads leave one entry.
            uLoadDiagLayerContainer.LoadUnitSpec(units, spec.UNIT_SPEC);
            Assert.Single(units.FUnitSpecList);
        }

        [Fact]
        public void Request_pdu_service_id_and_service_type()
        {
            TGeneralReqAndRes request = new TGeneralReqAndRes();
            request.FParams.Add(new TDiagPara { FXSIType = TPARATYPE.VALUE });
            // Only this param carries the SERVICE-ID semantic, so GetServiceID reads 0x22 from it,
            // and a request with no params gives 0.
            request.FParams.Add(new TDiagPara { FXSIType = TPARATYPE.CODED_CONST, FSemantic = "SERVICE-ID", FCodedValue = 0x22 });
            request.FParams.Add(new TDiagPara { FXSIType = TPARATYPE.CODED_CONST, FCodedValue = 0xF190 });

            // The PDU begins with the service ID byte 22 and ends with the coded value F190.
            Assert.Equal("220000F190", request.GetRequestPDU());
            Assert.Equal(0x22, request.GetServiceID());
            Assert.Equal(0, new TGeneralReqAndRes().GetServiceID());
            // The category is chosen from the service ID alone, and one ID is checked per
            // category.
            Assert.Equal(TDiagServiceType.TD_DATA_TRANSMISSION, TDiagServicePackage.GetServieType(0x22));
            Assert.Equal(TDiagServiceType.TD_DIAG_AND_COM_MANAGEMENT, TDiagServicePackage.GetServieType(0x10));
            Assert.Equal(TDiagServiceType.TD_STORED_DATA_TRANSMISSION, TDiagServicePackage.GetServieType(0x19));
            Assert.Equal(TDiagServiceType.TD_IO_CONTROL, TDiagServicePackage.GetServieType(0x2F));
            Assert.Equal(TDiagServiceType.TD_REMOTE_ROUTINE, TDiagServicePackage.GetServieType(0x31));
            Assert.Equal(TDiagServiceType.TD_UPLOAD_DOWNLOAD, TDiagServicePackage.GetServieType(0x36));
        }
    }
}
