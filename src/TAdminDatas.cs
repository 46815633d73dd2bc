/*
 * Plain data holders for administrative data: a language string and a list of document revisions,
 * each revision carrying its own list of change and reason pairs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NormeRen
{
    public class TModification
    {
        public String FChange;
        public String FReason;

        public TModification()
            : base()
        {
        }
    }

    public class TDocRevision
    {
        public String FTeamMemberRef;
        public String FRevisionLabel;
        public String FState;
        public String FDate;
        public String FTool;
        public List<TModification> FModifications;

        public TDocRevision()
            : base()
        {
            // Created here so callers can add modifications to a new revision without a null
            // check.
            FModifications = new List<TModification>();
        }
    }

    public class TAdminDatas
    {
        public String FLanguage;
        public List<TDocRevision> FDocRevisions;

        public bool checkExisting(String AID)
        {
            return false;
        }

        public TAdminDatas()
            : base()
        {
            // A new instance starts with an empty revision list and an empty language instead of
            // nulls.
            FDocRevisions = new List<TDocRevision>();
            FLanguage = "";
        }
    }
}
