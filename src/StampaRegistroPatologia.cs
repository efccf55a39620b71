using System.Collections.Generic;
using System.Linq;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Stampa del Registro Patologia con il codice regionale del medico: le colonne
    /// dell'esportazione in testo e in Excel (il codice ASL resta vuoto).
    /// </summary>
    public class StampaRegistroPatologia : StampaMaschera
    {
        public StampaRegistroPatologia(List<RegistroPatologia> registro, string codiceRegionale) : base("Registro Patologia - Codice Medico " + codiceRegionale)
        {
            documento.FontSize = 9;
            AggiungiTabella(new[] { "Codice Paziente", "Codice Medico", "Codice ASL", "Data Visita", "Sesso", "Età", "RCV Carta Cuore ISS", "Diabete", "Fumo", "PAS 1a", "Colesterolo Totale", "Tratt. Antipertensivo", "PAS 2a", "Colesterolo HDL", "RCV Individuale Cuore ISS", "Trigliceridemia", "Colesterolo LDL" },
                (registro ?? new List<RegistroPatologia>()).Select(p => new[] { p.CodicePaziente, codiceRegionale, string.Empty, p.DataVisitaString, p.Sesso, p.EtaString, p.RCVCartaString, p.Diabete, p.Fumo, p.PASString, p.ColesteroloTotaleString, p.TerapiaIpertensiva.ToString(), p.PAS2String, p.ColesteroloHDLString, p.RCVIndividualeString, p.TrigliceridemiaString, p.ColesteroloLDLString }));
        }
    }
}
