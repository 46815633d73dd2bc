/*
 * Groups one vehicle's names with reference strings and its connector, logical link and physical
 * link objects; every list starts empty, while both names start null.
 */
using System.Collections.Generic;

namespace NormeRen
{
    public class TVehicleInformation
    {
        public string FShortName;
        public string FLongName;
        public List<string> FInformationComponentRefs = new List<string>(); // Types: VEHICLE-CONNECTOR-REF, LOGICAL-LINK-REF, PHYSICAL-VEHICLE-LINK-REF 
        public List<TVehicleConnector> FVehicleConnectors = new List<TVehicleConnector>();
        public List<TLogicalLink> FLogicalLinks = new List<TLogicalLink>();
        public List<TPhysicalVehicleLink> FPhysicalVehicleLinks = new List<TPhysicalVehicleLink>();

    }
}
