/*
 * Holds company data as records, each company with an ID, names and a team member list, inside one
 * outer list; both constructors create their list empty, so items can be added without a null
 * check.
 */
using System.Collections.Generic;

namespace NormeRen
{
    public class TTeamMember
    {
        public string FID;
        public string FShortName;
        public string FLongName;
    }

    public class TCompanyData
    {
        public string FID;
        public string FShortName;
        public string FLongName;
        public List<TTeamMember> FTeamMembers;

        public TCompanyData()
        {
            FTeamMembers = new List<TTeamMember>();
        }
    }

    public class TCompanyDatas
    {
        public List<TCompanyData> FCompanyDataList;

        public TCompanyDatas()
        {
            FCompanyDataList = new List<TCompanyData>();
        }
    }
}
