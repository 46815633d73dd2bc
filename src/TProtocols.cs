/*
 * Keeps the protocol layers of a database as TDiagServicePackage objects, finds them by ID and
 * starts the inheritance sync from them; it also gives TParentRef and TFunctionalGroups a Clear
 * method.
 */
using System;
using System.Collections.Generic;

namespace NormeRen
{
    public class TProtocols
    {
        public List<TDiagServicePackage> FProtocolList;

        /// <summary>
        /// Linear scan with string ==, so the match is exact and case-sensitive; an ID present
        /// twice still just gives true.
        /// </summary>
        public bool checkExisting(String AID)
        {
            for (int i = 0; i < FProtocolList.Count; i++)
            {
                if (FProtocolList[i].FID == AID)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Protocols head the layer hierarchy, so each syncs with no parent and its FReal* lists
        /// are its own lists.
        /// </summary>
        public void SyncData()
        {
            for (int i = 0; i < FProtocolList.Count; i++)
            {
                FProtocolList[i].SyncInheritedInfo(null);
            }
        }

        public TProtocols()
        {
            FProtocolList = new List<TDiagServicePackage>();
        }
    }

    public partial class TParentRef
    {
        public void Clear()
        {
            FIDRef = "";
            FDocRef = "";
            FDocType = EDocTypes.Undef;
            FXSIType = "";
        }
    }

    public partial class TFunctionalGroups
    {
        public void Clear()
        {
            FFunctionalGroupList.Clear();
        }
    }
}
