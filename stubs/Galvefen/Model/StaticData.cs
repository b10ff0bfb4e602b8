// Stand-in for Galvefen.Model.DataManager.StaticData: reference-data rows (announcements, deal purposes and
// strategies, service batches, module actions...). Besides the columns the code reads, each row has the
// columns its queries filter on.
namespace Galvefen.Model.DataManager.StaticData
{
    public class YmAnnouncement
    {
        public decimal AnnouncementId { get; set; }
        public string TerminalType { get; set; }
        public string ExpiryDate { get; set; }
        public bool isRead { get; set; }
    }

    public class YmMarkAsReadAnn
    {
        public string Account { get; set; }
        public decimal AnnouncementId { get; set; }
        public string LastUpdateTime { get; set; }
    }

    public class YmAtsuserMdulActions
    {
        public string ModuleShortname { get; set; }
        public string ModuleActionShortname { get; set; }
    }

    public class Dealpurpose
    {
        public string Location { get; set; }
    }

    public class Dealstrategy
    {
        public string AtsgroupShortname { get; set; }
        public string Location { get; set; }
        public string AuditCurrent { get; set; }
        public string AuditIshistory { get; set; }
        public string AuditAction { get; set; }
    }

    public class Servicebatch
    {
        public string Servicename { get; set; }
        public string Processname { get; set; }
        public string Location { get; set; }
        public string Parameter { get; set; }
        public string Controlstatus { get; set; }
    }

    public class CcyTbl
    {
    }

    public class CcypairTbl
    {
    }

    public class DdlnDefTbl
    {
    }

    public class Maturityclasses
    {
    }

    public class SysMsgEntity
    {
    }
}
