/*
 * Models one diagnostic request or response as an ordered parameter list, from which it derives
 * the service ID and the PDU string; Json.NET serializes all public fields except FIsOverridden.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace NormeRen
{
    [JsonObject(MemberSerialization.OptOut)]
    public class TGeneralReqAndRes
    {
        public String FID;
        public String FShortName;
        public String FLongName;
        public List<TDiagPara> FParams;

        public int FServiceID;
        public String FInherited;
        [JsonIgnore]
        public Boolean FIsOverridden;

        public int GetServiceID()
        {
            int i;

            // Takes the coded value of the first parameter whose semantic is exactly "SERVICE-ID"
            // and converts it to int; with no such parameter the result is 0.
            for (i = 0; i <= FParams.Count - 1; i++)
            {
                if (FParams[i].FSemantic == "SERVICE-ID")
                {
                    return System.Convert.ToInt32(FParams[i].FCodedValue);
                }
            }

            return 0;
        }

        public string GetRequestPDU()
        {
            int i;
            String s;

            s = "";
            // Appends each parameter's PDU string in list order; an empty list gives an empty
            // string.
            for (i = 0; i <= FParams.Count - 1; i++)
            {
                s = s + FParams[i].GetPDUString();
            }

            return s;
        }

        public TGeneralReqAndRes()
            : base()
        {
            FParams = new List<TDiagPara>();
            FInherited = "";
        }
    }

}
