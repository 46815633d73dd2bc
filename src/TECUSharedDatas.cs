/*
 * Keeps a list of shared ECU data blocks and checks whether an ID is already in use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NormeRen
{
    public class TECUSharedDatas
    {
        public List<TECUSharedData> FECUSharedDataList;

        /// <summary>
        /// Compares IDs with case-sensitive string equality and returns at the first match; an
        /// empty list yields false.
        /// </summary>
        public bool CheckExisting(String ANewID)
        {
            int i;

            for (i = 0; i <= FECUSharedDataList.Count - 1; i++)
            {
                if (FECUSharedDataList[i].FID == ANewID)
                {
                    return true;
                }
            }

            return false;
        }

        public TECUSharedDatas()
            : base()
        {
            FECUSharedDataList = new List<TECUSharedData>();
        }
    }
}
