using System.Xml.Linq;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Stampa dei risultati dell'audit (CreaRisultatiAuditXML): un indicatore per riga.
    /// </summary>
    public class StampaAudit : StampaMaschera
    {
        public StampaAudit(XDocument risultatiAudit) : base(risultatiAudit)
        {
            Title = "Stampa Audit";
        }
    }
}
