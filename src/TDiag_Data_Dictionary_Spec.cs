/*
 * Groups the data dictionary sections of a diagnostic description, with one container object per
 * kind of definition plus an inherited marker string.
 */
using System;
using System.Windows.Forms;

namespace NormeRen
{
    public class TDiag_Data_Dictionary_Spec
    {
        public TDataObjectProps FDataObjectProps;
        public TDataStructures FDataStructs;
        public TUnitSpecs FUnitSpecs;
        public TTables FTables;
        public TDTC_DOPS FDTC_DOPs;
        public TEndOfPDUFields FEndOfPDUFields;
        public TMuxs FMuxs;
        public TDynamicLengthFields FDynamicLengthFields;
        public TEnvDatas FEnvDatas;
        public TEnvDataDescs FEnvDataDescs;
        public String FInherited;

        public TDiag_Data_Dictionary_Spec()
            : base()
        {
            // Every section container is created up front, so code that reads or fills any section
            // of a new instance finds an empty container instead of null; FInherited starts as an
            // empty string.
            FDataStructs = new TDataStructures();
            FDataObjectProps = new TDataObjectProps();
            FEnvDatas = new TEnvDatas();
            FInherited = "";
            FUnitSpecs = new TUnitSpecs();
            FTables = new TTables();
            FDTC_DOPs = new TDTC_DOPS();
            FEndOfPDUFields = new TEndOfPDUFields();
            FMuxs = new TMuxs();
            FDynamicLengthFields = new TDynamicLengthFields();
            FEnvDataDescs = new TEnvDataDescs();
        }
    }
}
