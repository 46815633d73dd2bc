/*
 * Holds a list of diagnostic service packages, can look one up by ID, and pushes inherited
 * information from a parent collection into every entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NormeRen
{
    public class TBaseVariants
    {
        public List<TDiagServicePackage> FBaseVariantList;

        /// <summary>
        /// Linear search using case-sensitive string equality; returns true at the first entry
        /// whose FID matches, and false for an empty list or no match.
        /// </summary>
        public bool checkExisting(String AID)
        {
            int i;

            for (i = 0; i <= FBaseVariantList.Count - 1; i++)
            {
                if (FBaseVariantList[i].FID == AID)
                {
                    return true;
                }
            }
            return false;
        }

        public void SyncData(TFunctionalGroups AParentDataObject)
        {
            int i;
            TDiagServicePackage parent;

            // Only the first functional group serves as parent; a null argument or an empty group
            // list leaves parent null, and every entry is still synced with that null.
            parent = null;
            if (AParentDataObject != null)
                if (AParentDataObject.FFunctionalGroupList.Count > 0)
                    parent = AParentDataObject.FFunctionalGroupList[0];
                else
                    parent = null;

            for (i = 0; i <= FBaseVariantList.Count - 1; i++)
            {
                FBaseVariantList[i].SyncInheritedInfo(parent);
            }
        }

        public TBaseVariants()
            : base()
        {
            FBaseVariantList = new List<TDiagServicePackage>();
        }

    }
}
