/*
 * Plain data holders for ECU memory segments. A TECU_Mems list holds TECU_MEM entries, and each
 * entry owns one TMem whose lists of sessions, data blocks and flash data start empty.
 * Constructors create every nested list and the TEncrypeCompressMethod object, so callers can add
 * items straight away, while the string fields stay null until set.
 */
using System;
using System.Windows.Forms;
using OdxLibrary;
using System.Collections.Generic;


namespace NormeRen
{
    public class TFlashData
    {
        public String FID;
        public String FXSIType;
        public String FShortName;
        public String FLongName;
        public EDATAFORMAT_SELECTION FDataFormat_Selction;
        public TEncrypeCompressMethod FEncryptCopmpressMethod;
        public string FData;
        public string FExternFileName;
        public TFlashData()
        {
            // Only this member is created eagerly; FDataFormat_Selction keeps its enum default and
            // the strings stay null.
            FEncryptCopmpressMethod = new TEncrypeCompressMethod();
        }
    }

    public class TMem
    {
        public List<TSession> FSessions;
        public List<TDataBlock> FDataBlocks;
        public List<TFlashData> FFlashDatas;
        public TMem()
        {
            FSessions = new List<TSession>();
            FDataBlocks = new List<TDataBlock>();
            FFlashDatas = new List<TFlashData>();
        }
    }

    public class TECU_MEM  //These are memory segments in the ECU. Each segment is referenced within Connected ECU sections.
    {
        public String FID;
        public String FShortName;
        public String FLongName;
        public TMem MEM;
        public TECU_MEM()
        {
            MEM = new TMem();
        }
    }

    public class TECU_Mems
    {
        public List<TECU_MEM> FECUMemList;
        /// <summary>
        /// Linear scan using ordinal, case-sensitive string equality; returns true at the first FID
        /// match, false for an empty list, and a null AID matches only an entry whose FID is null.
        /// </summary>
        public bool CheckExisting(string AID)
        {
            for (int i = 0; i < FECUMemList.Count; i++)
            {
                if (FECUMemList[i].FID == AID) return true;
            }
            return false;
        }
        public TECU_Mems()
        {
            FECUMemList = new List<TECU_MEM>();
        }
    }
}
