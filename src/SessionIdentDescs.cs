/*
 * Two plain records of short-name references, with no logic. Any unset EDIRECTION field defaults
 * to md_Write, the zero value.
 */
namespace NormeRen
{
    public enum EDIRECTION { md_Write, md_Read };
    public class TSessionDesc  
    {    
        public EDIRECTION FDirection;
        public string FShortName; 
        public string FLongName; 
        public string FSessionSNRef;
        public string FDiagCommSNRef;
    }

    public class TIdentDesc
    {           
        public string FDiag_Comm_SNRef;
        public string FIdent_If_SNRef;
        public string FOut_Param_If_SNRef;
    }
}
