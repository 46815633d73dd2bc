/*
 * Defines a reference to a parent document and a collection of service packages. The collection
 * can check whether an ID is present and push inherited data from a protocol collection down into
 * every package it holds.
 */
using System;
using System.Collections.Generic;

namespace NormeRen
{
    public partial class TParentRef
    {
        public string FIDRef;
        public string FDocRef;
        public EDocTypes FDocType;

        public String FXSIType;

        public TParentRef()
        {
            Clear();
        }
    }

    public partial class TFunctionalGroups
    {
        public List<TDiagServicePackage> FFunctionalGroupList;

        /// <summary>
        /// Linear scan with case-sensitive string equality on FID, returning at the first match, so
        /// a duplicate ID is still reported as simply present.
        /// </summary>
        public bool checkExisting(String AID)
        {
            int i;
            for (i = 0; i < FFunctionalGroupList.Count; i++)
            {
                if (FFunctionalGroupList[i].FID == AID)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only the first protocol in the list acts as parent. A null argument or an empty list
        /// passes null instead, and SyncInheritedInfo is still called on every package.
        /// </summary>
        public void SyncData(TProtocols AParentDataObject)
        {
            TDiagServicePackage objTemp = null;
            int i;
            if (AParentDataObject != null)
            {
                if (AParentDataObject.FProtocolList.Count > 0)
                {
                    objTemp = AParentDataObject.FProtocolList[0];
                }
            }
            else
            {
                objTemp = null;
            }
            for (i = 0; i < FFunctionalGroupList.Count; i++)
            {
                FFunctionalGroupList[i].SyncInheritedInfo(objTemp);
            }
        }

        public TFunctionalGroups()
        {
            FFunctionalGroupList = new List<TDiagServicePackage>();
            Clear();
        }
    }
}
