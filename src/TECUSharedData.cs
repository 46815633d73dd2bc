/*
 * Describes one shared ECU data block: identity strings plus administrative, company and data
 * dictionary sections.
 */
using System;
using System.Windows.Forms;

namespace NormeRen
{
    public class TECUSharedData
    {
        public String FID;
        public String FShortName;
        public String FLongName;

        public TAdminDatas FAdminDatas;
        public TCompanyDatas FCompanyDatas;
        public TDiag_Data_Dictionary_Spec FDiagDataDictionarySpec;

        public TECUSharedData()
            : base()
        {
            // Only the sections are created here; FID and both name fields stay null until
            // assigned.
            FCompanyDatas = new TCompanyDatas();
            FAdminDatas = new TAdminDatas();
            FDiagDataDictionarySpec = new TDiag_Data_Dictionary_Spec();
        }
    }
}
