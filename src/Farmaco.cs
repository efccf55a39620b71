/*
 * Builds a read-only prescription record from one XML element. Each child element is read by name,
 * and a default is used when the child is absent or its text does not parse. The getters then
 * expose the values, and the prescription date is also offered as day/month/year text.
 */
using System;
using System.Xml.Linq;

namespace Quick_Dislipidemie_2 {
    public class Farmaco {
        DateTime dataPrescrizione;
        string nomePrescrizione;
        string nomePrincipioAttivo;
        string codiceATCSignificativo;
        bool farmacoContinuativo;
        string tipoConcessione;
        int quantita;
        string prezzo;

        public Farmaco( XElement xElement ) {
            // If anything throws, for example a null xElement, the empty catch swallows it. Any
            // field not yet assigned keeps its type default, so the strings can then be null.
            try {
                Boolean returnValue = false;

                // The date is kept only when TryParse, using the current culture, accepts the
                // text. A missing element or unparsable text leaves DateTime.MinValue to mean no
                // date.
                this.dataPrescrizione = xElement.Element( "data_prescrizione" ) != null && DateTime.TryParse( xElement.Element( "data_prescrizione" ).Value, out this.dataPrescrizione ) ? DateTime.Parse( xElement.Element( "data_prescrizione" ).Value ) : DateTime.MinValue;
                this.nomePrescrizione = xElement.Element( "nome_prescrizione" ) != null ? xElement.Element( "nome_prescrizione" ).Value : string.Empty;
                this.nomePrincipioAttivo = xElement.Element( "nome_principio_attivo" ) != null ? xElement.Element( "nome_principio_attivo" ).Value : string.Empty;
                this.codiceATCSignificativo = xElement.Element( "codice_atc_significativo" ) != null ? xElement.Element( "codice_atc_significativo" ).Value : string.Empty;
                // Only "true" or "false" text, in any case and with surrounding whitespace
                // allowed, sets the flag. Any other text, or a missing element, gives false.
                this.farmacoContinuativo = xElement.Element( "farmaco_continuativo" ) != null && Boolean.TryParse( xElement.Element( "farmaco_continuativo" ).Value, out returnValue ) ? Convert.ToBoolean( xElement.Element( "farmaco_continuativo" ).Value ) : false;
                this.tipoConcessione = xElement.Element( "tipo_concessione" ) != null ? xElement.Element( "tipo_concessione" ).Value : string.Empty;
                // For example, "12" gives 12. "12.5", empty text, or a number beyond Int32 range
                // gives 0.
                this.quantita = xElement.Element( "quantita" ) != null && Int32.TryParse( xElement.Element( "quantita" ).Value, out this.quantita ) ? Convert.ToInt32( xElement.Element( "quantita" ).Value ) : 0;
                this.prezzo = xElement.Element( "prezzo" ) != null ? xElement.Element( "prezzo" ).Value : string.Empty;
            }
            catch {
            }
        }

        public DateTime DataPrescrizioneDateTime {
            get { return dataPrescrizione; }
        }

        public string DataPrescrizioneString {
            // The slashes in this pattern are replaced by the current culture's date separator. A
            // missing date prints as 01/01/0001.
            get { return dataPrescrizione.ToString( "dd/MM/yyyy" ); }
        }
        public string NomePrescrizione {
            get { return nomePrescrizione; }
        }

        public string NomePrincipioAttivo {
            get { return nomePrincipioAttivo; }
        }

        public string CodiceATCSignificativo {
            get { return codiceATCSignificativo; }
        }

        public Boolean FarmacoContinuativo {
            get { return farmacoContinuativo; }
        }

        public string TipoConcessione {
            get { return tipoConcessione; }
        }

        public int Quantita {
            get { return quantita; }
        }

        public string Prezzo {
            get { return prezzo; }
        }
    }
}
