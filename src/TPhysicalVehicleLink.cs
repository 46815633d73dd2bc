/*
 * Data holder for a physical vehicle link whose identifier, type and names default to empty
 * strings, with connector pin references starting as an empty list.
 */
using System;
using System.Collections.Generic;

namespace NormeRen
{
    public class TPhysicalVehicleLink
    {
        public string FID = String.Empty; //原始数据唯一标识
        public string FType = String.Empty; //类型
        public string FShortName = String.Empty;
        public string FLongName = String.Empty;
        public List<string> FVehicleConnectorPinRefs; // with DOCREF Attribute VEHICLE_CONNECTOR-PIN // 0...*

        public TPhysicalVehicleLink()
        {
            FVehicleConnectorPinRefs = new List<string>();
        }

    }
}
