/*
 * Holds ECU variant packages, looks one up by identifier and pushes inherited data from a base
 * variant into every package.
 */
using System.Collections.Generic;

namespace NormeRen
{
    public class TECUVariants
    {
        public List<TDiagServicePackage> FECUVariantList;

        public bool checkExisting(string AID)
        {
            for (int i = 0; i < FECUVariantList.Count; i++)
            {
                // Ordinal, case-sensitive match that returns on the first hit, so an empty list
                // gives false.
                if (FECUVariantList[i].FID == AID)
                    return true;
            }

            return false;
        }

        public void SyncData(TBaseVariants AParentDataObject)
        {
            TDiagServicePackage parentDataObject;

            //不为空
            if (AParentDataObject != null && AParentDataObject.FBaseVariantList.Count > 0)
                parentDataObject = AParentDataObject.FBaseVariantList[0];
            else
                parentDataObject = null;
            
            for(int i=0;i<FECUVariantList.Count;i++)
            {
                FECUVariantList[i].SyncInheritedInfo(parentDataObject);
            }
        }

        public TECUVariants()
        {
            FECUVariantList = new List<TDiagServicePackage>();
        }
    }
}
