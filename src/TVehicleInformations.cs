/*
 * Holds the vehicle information entries in a list that the constructor creates empty.
 */
using System.Collections.Generic;

namespace NormeRen
{
    public class TVehicleInformations
    {
        public List<TVehicleInformation> FVehicleInformationList;

        public TVehicleInformations()
        {
            FVehicleInformationList = new List<TVehicleInformation>();
        }
    }
}
