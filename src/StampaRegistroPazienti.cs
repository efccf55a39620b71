using System.Collections.Generic;
using System.Linq;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Stampa del Registro Pazienti: le colonne dell'esportazione in testo e in Excel.
    /// </summary>
    public class StampaRegistroPazienti : StampaMaschera
    {
        public StampaRegistroPazienti(List<RegistroPatologia> registro) : base("Registro Pazienti")
        {
            AggiungiTabella(new[] { "Patologia", "Cognome", "Nome", "Codice Fiscale", "Codice Paziente", "Età", "Sesso" },
                (registro ?? new List<RegistroPatologia>()).Select(p => new[] { "Dislipidemia", p.Cognome, p.Nome, p.CodiceFiscale, p.CodicePaziente, p.EtaString, p.Sesso }));
        }
    }
}
