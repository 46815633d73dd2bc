using System;
using System.IO;
using System.Xml;
using odxLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NormeRen.Tests
{
    public static class TestData
    {
        public static readonly string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        public static string TempFile(string AName, string AText)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, AName);
            File.WriteAllText(path, AText);
            return path;
        }
    }

    public class OdxBindingTests
    {
        [Fact]
        public void FromXmlFile_fills_the_tree_by_element_names_and_xsi_types()
        {
            ODX odx = (ODX)ClassFactory.FromXmlFile(Path.Combine(TestData.Folder, "diaglayers.odx"));

            Assert.Equal("2.0.1", odx.MODEL_VERSION);
            Assert.Equal("DIAG-LAYER-CONTAINER", odx.ChoiceSelectedElement);
            PROTOCOL protocol = odx.DIAG_LAYER_CONTAINER.PROTOCOLS.PROTOCOL[0];
            Assert.Equal("UDS on CAN", protocol.LONG_NAME.PrimitiveValue);
            CODED_CONST sid = Assert.IsType<CODED_CONST>(protocol.REQUESTS.REQUEST[0].params_.PARAM[0]);
            Assert.Equal("16", sid.CODED_VALUE);
            Assert.Equal(8u, Assert.IsType<STANDARD_LENGTH_TYPE>(sid.DIAG_CODED_TYPE).BIT_LENGTH);
            Assert.IsType<MATCHING_REQUEST_PARAM>(protocol.POS_RESPONSES.POS_RESPONSE[0].params_.PARAM[1]);
            Assert.Equal(EDocTypes.Undef, protocol.COMPARAM_SPEC_REF.DOCTYPE);

            DIAG_COMMS comms = odx.DIAG_LAYER_CONTAINER.BASE_VARIANTS.BASE_VARIANT[0].DIAG_COMMS;
            Assert.Equal(2, comms.DIAG_COMMS_Choice.Count);
            DIAG_SERVICE erase = comms.DIAG_COMMS_Choice[1].DIAG_COMMS_Choice_Choice.DIAG_SERVICE;
            Assert.Equal("DS_Erase", erase.ID);
            Assert.Equal(FDDRESSING.PHYSICAL, erase.ADDRESSING);

            ODX flash = (ODX)ClassFactory.FromXmlFile(Path.Combine(TestData.Folder, "flash.odx"));
            MEM mem = flash.FLASH.ECU_MEMS.ECU_MEM[0].MEM;
            Assert.IsType<EXTERN_FLASHDATA_v201>(mem.FLASHDATAS.FLASHDATA[1]);
            Assert.Equal("8000", mem.DATABLOCKS.DATABLOCK[0].SEGMENTS.SEGMENT[0].SOURCE_START_ADDRESS.HexEncoded);
            Assert.Equal(EDIRECTION.md_Write, flash.FLASH.ECU_MEM_CONNECTORS.ECU_MEM_CONNECTOR[0].SESSION_DESCS.SESSION_DESC[0].DIRECTION);
        }

        [Fact]
        public void FromXmlFile_rejects_malformed_xml_and_unknown_enumeration_texts()
        {
            Assert.Throws<XmlException>(() => ClassFactory.FromXmlFile(TestData.TempFile("bad.odx", "<ODX><FLASH ID=\"x\">")));
            string badEnum = "<ODX><COMPARAM-SPEC><COMPARAMS><COMPARAM CPTYPE=\"SOMETIMES\"/></COMPARAMS></COMPARAM-SPEC></ODX>";
            Assert.Throws<FormatException>(() => ClassFactory.FromXmlFile(TestData.TempFile("enum.odx", badEnum)));
        }
    }
}
