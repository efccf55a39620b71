/*
 * Builds a read-only patient record from one XML element. The constructor copies each child
 * element's text into a private field. Flags become "True"/"False"/empty strings or plain bools,
 * measurements become doubles with NaN for missing or unreadable values, and the Farmaci children
 * become a list of Farmaco objects. Getters then expose the fields, several of them under two
 * names. Each NaN-capable double has a companion String property that shows NaN as an empty
 * string. The whole parse runs inside one try block with an empty catch, so a failure midway
 * leaves the later fields at their default values and raises nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// There are no setters, so the constructor fixes every value. Only the farmaci list can change
    /// afterwards, through its public field or the Farmaci property.
    /// </summary>
    public class AssistitoConFarmaci
    {
        #region campi private

        private string cognome;
        private string nome;
        private double eta;
        private string sesso;
        /// <summary>
        /// This field and the next four hold a flag as text: "True", "False", or an empty string
        /// when the element is absent or not a boolean. This keeps three states apart.
        /// </summary>
        private string diabete;
        private string pregressoInfarto;
        private string dislipidemiaFamiliare;
        private string iperlipidemiaFarmacologica;
        private string iperlipidemiaIRC;
        /// <summary>
        /// This bool and the other bool fields turn a missing or unreadable element into false.
        /// </summary>
        private bool precedentiEventiCardiovascolari;
        private bool fumo;
        /// <summary>
        /// Every double field holds NaN when its element is missing or unparsable. It holds 0
        /// instead if the constructor's catch stopped the parse before reaching it.
        /// </summary>
        private double pas;
        private double pad;
        private double pas2;
        private double pad2;
        private double bmi;
        private double colesteroloTotale;
        private double colesteroloHDL;
        private double trigliceridemia;
        private double colesteroloLDL;
        private double livelloLDLPreTrattamento;
        private double circonferenzaAddome;
        /// <summary>
        /// The chart-based risk is kept as raw text, unlike the individual score below, so it has
        /// no NaN handling.
        /// </summary>
        private string calcoloRCVCartaCuoreISS;
        private double calcoloRCVIndividualeCuoreISS;
        /// <summary>
        /// Holds one of the four accepted risk levels in its original casing, or an empty string.
        /// </summary>
        private string livelloRCVPreTrattamento;
        /// <summary>
        /// DateTime.MinValue marks a missing or unreadable visit date.
        /// </summary>
        private DateTime dataVisita;
        private string codicePaziente;
        private double targetLDL;
        private double riduzioneLDLTarget;
        private bool coronopatia;
        private bool terapiaAntipertensiva;
        private bool terapiaIpocolesterolemizzante;
        private string autore;
        private string codiceFiscale;
        private double altezza;
        private double peso;
        private string report;
        private string patologia;
        private string consensoInformato;
        private string note;
        private string insorgenzaDislipidemie;
        private string telefono;
        private string terapiaInCorso;
        private string farmacoConsigliato1;
        private string farmacoConsigliato2;
        private string farmacoConsigliato3;
        private string motivazionePrescrittiva;
        private string tipoPrescrizione;
        /// <summary>
        /// This list is public and mutable, so callers share, and can replace, the same list that
        /// Farmaci returns.
        /// </summary>
        public List<Farmaco> farmaci;

        #endregion


        /// <summary>
        /// Expects a patient element whose children carry the values by name. Absent children give
        /// empty, NaN, false or MinValue defaults and raise no error.
        /// </summary>
        public AssistitoConFarmaci(XElement xElement)
        {
            // The empty catch swallows any exception, such as one from a null xElement or a
            // missing Farmaci element. Fields assigned before the throw keep their values. The
            // rest stay at CLR defaults (null strings, 0 doubles, false), which differ from the
            // NaN and empty markers used for missing data.
            try
            {
                // isBoolean only receives the discarded TryParse result. Each flag is parsed again
                // with bool.Parse once TryParse has succeeded.
                bool isBoolean = false;
                // Text fields are copied as they are, including any surrounding whitespace. An
                // absent element yields an empty string, never null.
                nome = xElement.Element("Nome") != null ? xElement.Element("Nome").Value : string.Empty;
                cognome = xElement.Element("Cognome") != null ? xElement.Element("Cognome").Value : string.Empty;
                // A comma is replaced with a dot before parsing with the invariant culture.
                // So "72.5" and "72,5" both parse as 72.5 on any machine. The same
                // pattern applies to every numeric field below.
                eta = xElement.Element("Eta") != null && Double.TryParse(xElement.Element("Eta").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out eta) ? Double.Parse(xElement.Element("Eta").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                // Upper-cased with the current culture, so "m" is stored as "M".
                sesso = xElement.Element("Sesso") != null ? xElement.Element("Sesso").Value.ToUpper() : string.Empty;
                // bool.TryParse ignores case and surrounding whitespace, so " true " is stored as
                // "True" and "yes" as an empty string.
                diabete = xElement.Element("Diabete") != null && bool.TryParse(xElement.Element("Diabete").Value, out isBoolean) ? bool.Parse(xElement.Element("Diabete").Value).ToString() : string.Empty;
                pregressoInfarto = xElement.Element("PregressoInfarto") != null && bool.TryParse(xElement.Element("PregressoInfarto").Value, out isBoolean) ? bool.Parse(xElement.Element("PregressoInfarto").Value).ToString() : string.Empty;
                dislipidemiaFamiliare = xElement.Element("DislipidemiaFamiliare") != null && bool.TryParse(xElement.Element("DislipidemiaFamiliare").Value, out isBoolean) ? bool.Parse(xElement.Element("DislipidemiaFamiliare").Value).ToString() : string.Empty;
                iperlipidemiaFarmacologica = xElement.Element("IperlipidemiaFarmacologica") != null && bool.TryParse(xElement.Element("IperlipidemiaFarmacologica").Value, out isBoolean) ? bool.Parse(xElement.Element("IperlipidemiaFarmacologica").Value).ToString() : string.Empty;
                iperlipidemiaIRC = xElement.Element("IperlipidemiaIRC") != null && bool.TryParse(xElement.Element("IperlipidemiaIRC").Value, out isBoolean) ? bool.Parse(xElement.Element("IperlipidemiaIRC").Value).ToString() : string.Empty;
                // Unlike the string flags above, a missing or unreadable value here becomes false,
                // so absence and a stored false can't be told apart.
                precedentiEventiCardiovascolari = xElement.Element("PrecedentiEventiCardiovascolari") != null && bool.TryParse(xElement.Element("PrecedentiEventiCardiovascolari").Value, out isBoolean) ? bool.Parse(xElement.Element("PrecedentiEventiCardiovascolari").Value) : false;
                fumo = xElement.Element("Fumo") != null && bool.TryParse(xElement.Element("Fumo").Value, out isBoolean) ? bool.Parse(xElement.Element("Fumo").Value) : false;
                // The field itself is the TryParse out target and is then overwritten by the
                // ternary. NumberStyles.Float allows a sign, a decimal point and an exponent but
                // no group separators. So "1.234,5" becomes "1.234.5" after the replace and yields
                // NaN, while "120" yields 120.
                pas = xElement.Element("PASistolicaPrimaMisurazione") != null && Double.TryParse(xElement.Element("PASistolicaPrimaMisurazione").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out pas) ? Double.Parse(xElement.Element("PASistolicaPrimaMisurazione").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                pad = xElement.Element("PADiastolicaPrimaMisurazione") != null && Double.TryParse(xElement.Element("PADiastolicaPrimaMisurazione").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out pad) ? Double.Parse(xElement.Element("PADiastolicaPrimaMisurazione").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                pas2 = xElement.Element("PASistolicaSecondaMisurazione") != null && Double.TryParse(xElement.Element("PASistolicaSecondaMisurazione").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out pas2) ? Double.Parse(xElement.Element("PASistolicaSecondaMisurazione").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                pad2 = xElement.Element("PADiastolicaSecondaMisurazione") != null && Double.TryParse(xElement.Element("PADiastolicaSecondaMisurazione").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out pad2) ? Double.Parse(xElement.Element("PADiastolicaSecondaMisurazione").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                bmi = xElement.Element("BMI") != null && Double.TryParse(xElement.Element("BMI").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out bmi) ? Double.Parse(xElement.Element("BMI").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                colesteroloTotale = xElement.Element("ColesteroloTotale") != null && Double.TryParse(xElement.Element("ColesteroloTotale").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out colesteroloTotale) ? Double.Parse(xElement.Element("ColesteroloTotale").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                colesteroloHDL = xElement.Element("ColesteroloHDL") != null && Double.TryParse(xElement.Element("ColesteroloHDL").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out colesteroloHDL) ? Double.Parse(xElement.Element("ColesteroloHDL").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                trigliceridemia = xElement.Element("Trigliceridemia") != null && Double.TryParse(xElement.Element("Trigliceridemia").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out trigliceridemia) ? Double.Parse(xElement.Element("Trigliceridemia").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                colesteroloLDL = xElement.Element("ColesteroloLDL") != null && Double.TryParse(xElement.Element("ColesteroloLDL").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out colesteroloLDL) ? Double.Parse(xElement.Element("ColesteroloLDL").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                livelloLDLPreTrattamento = xElement.Element("LivelloLDLPreTrattamento") != null && Double.TryParse(xElement.Element("LivelloLDLPreTrattamento").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out livelloLDLPreTrattamento) ? Double.Parse(xElement.Element("LivelloLDLPreTrattamento").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                circonferenzaAddome = xElement.Element("CirconferenzaAddome") != null && Double.TryParse(xElement.Element("CirconferenzaAddome").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out circonferenzaAddome) ? Double.Parse(xElement.Element("CirconferenzaAddome").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                // The chart risk is taken as text with no numeric check.
                calcoloRCVCartaCuoreISS = xElement.Element("CalcoloRCVCartaCuoreISS") != null ? xElement.Element("CalcoloRCVCartaCuoreISS").Value : string.Empty;
                // The individual risk is numeric, so "4,7" is stored as 4.7.
                calcoloRCVIndividualeCuoreISS = xElement.Element("CalcoloRCVIndividualeCuoreISS") != null && Double.TryParse(xElement.Element("CalcoloRCVIndividualeCuoreISS").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out calcoloRCVIndividualeCuoreISS) ? Double.Parse(xElement.Element("CalcoloRCVIndividualeCuoreISS").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                // The level is compared case-insensitively against the four values but stored as
                // written. "alto" is kept as "alto", while "Molto  alto" with two spaces fails
                // every comparison and becomes empty.
                livelloRCVPreTrattamento = xElement.Element("LivelloRCVPreTrattamento") != null && (xElement.Element("LivelloRCVPreTrattamento").Value.ToUpper() == "BASSO" || xElement.Element("LivelloRCVPreTrattamento").Value.ToUpper() == "MEDIO" || xElement.Element("LivelloRCVPreTrattamento").Value.ToUpper() == "ALTO" || xElement.Element("LivelloRCVPreTrattamento").Value.ToUpper() == "MOLTO ALTO") ? xElement.Element("LivelloRCVPreTrattamento").Value : string.Empty;
                // DateTime.TryParse and Parse use the current culture, so the same text can read
                // as a different day on machines with a different day/month order.
                dataVisita = xElement.Element("DataVisita") != null && DateTime.TryParse(xElement.Element("DataVisita").Value, out dataVisita) ? DateTime.Parse(xElement.Element("DataVisita").Value) : DateTime.MinValue;
                codicePaziente = xElement.Element("CodicePaziente") != null ? xElement.Element("CodicePaziente").Value : string.Empty;
                targetLDL = xElement.Element("TargetLDL") != null && Double.TryParse(xElement.Element("TargetLDL").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out targetLDL) ? Double.Parse(xElement.Element("TargetLDL").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                riduzioneLDLTarget = xElement.Element("RiduzioneLDLTarget") != null && Double.TryParse(xElement.Element("RiduzioneLDLTarget").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out riduzioneLDLTarget) ? Double.Parse(xElement.Element("RiduzioneLDLTarget").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                // coronopatia is read from the EventiCVNota13 element and is unrelated to
                // pregressoInfarto, even though a getter below joins the two names.
                coronopatia = xElement.Element("EventiCVNota13") != null && bool.TryParse(xElement.Element("EventiCVNota13").Value, out isBoolean) ? bool.Parse(xElement.Element("EventiCVNota13").Value) : false;
                // The TerapiaAntipertensivaInCorso element feeds terapiaAntipertensiva, which the
                // TerapiaIpertensiva getter exposes.
                terapiaAntipertensiva = xElement.Element("TerapiaAntipertensivaInCorso") != null && bool.TryParse(xElement.Element("TerapiaAntipertensivaInCorso").Value, out isBoolean) ? bool.Parse(xElement.Element("TerapiaAntipertensivaInCorso").Value) : false;
                terapiaIpocolesterolemizzante = xElement.Element("TerapiaIpocolesterolemizzante") != null && bool.TryParse(xElement.Element("TerapiaIpocolesterolemizzante").Value, out isBoolean) ? bool.Parse(xElement.Element("TerapiaIpocolesterolemizzante").Value) : false;
                autore = xElement.Element("Autore") != null ? xElement.Element("Autore").Value : string.Empty;
                codiceFiscale = xElement.Element("CodiceFiscale") != null ? xElement.Element("CodiceFiscale").Value : string.Empty;
                altezza = xElement.Element("Altezza") != null && Double.TryParse(xElement.Element("Altezza").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out altezza) ? Double.Parse(xElement.Element("Altezza").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                peso = xElement.Element("Peso") != null && Double.TryParse(xElement.Element("Peso").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out peso) ? Double.Parse(xElement.Element("Peso").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture) : Double.NaN;
                report = xElement.Element("Report") != null ? xElement.Element("Report").Value : string.Empty;
                // A fixed value, not read from the XML.
                patologia = "Dislipidemia";
                // Here the element name differs from the field name: the consent comes from
                // ConsensoGestioneIntegrata.
                consensoInformato = xElement.Element("ConsensoGestioneIntegrata") != null ? xElement.Element("ConsensoGestioneIntegrata").Value : string.Empty;
                note = xElement.Element("Note") != null ? xElement.Element("Note").Value : string.Empty;
                insorgenzaDislipidemie = xElement.Element("InsorgenzaDislipidemie") != null ? xElement.Element("InsorgenzaDislipidemie").Value : string.Empty;
                telefono = xElement.Element("Telefono") != null ? xElement.Element("Telefono").Value : string.Empty;
                // terapiaInCorso is read from the NomePrescrizione element.
                terapiaInCorso = xElement.Element("NomePrescrizione") != null ? xElement.Element("NomePrescrizione").Value : string.Empty;
                farmacoConsigliato1 = xElement.Element("FarmacoConsigliato1") != null ? xElement.Element("FarmacoConsigliato1").Value : string.Empty;
                farmacoConsigliato2 = xElement.Element("FarmacoConsigliato2") != null ? xElement.Element("FarmacoConsigliato2").Value : string.Empty;
                farmacoConsigliato3 = xElement.Element("FarmacoConsigliato3") != null ? xElement.Element("FarmacoConsigliato3").Value : string.Empty;
                motivazionePrescrittiva = xElement.Element("MotivazionePrescrittiva") != null ? xElement.Element("MotivazionePrescrittiva").Value : string.Empty;
                tipoPrescrizione = xElement.Element("TipoPrescrizione") != null ? xElement.Element("TipoPrescrizione").Value : string.Empty;

                // ToList runs every Farmaco constructor now, inside the try. An empty Farmaci
                // element gives an empty list. A missing one makes the Elements call throw, so
                // farmaci stays null.
                farmaci = (from farmaco in xElement.Element("Farmaci").Elements("Farmaco") select new Farmaco(farmaco)).ToList();                
            }
            catch { }
        }


        /// <summary>
        /// Holds "Dislipidemia" after a parse that got that far, and null if the constructor threw
        /// before assigning it.
        /// </summary>
        public string Patologia
        {
            get { return patologia; }
        }


        public string Cognome
        {
            get { return cognome; }
        }


        public string Nome
        {
            get { return nome; }
        }

        
        /// <summary>
        /// NaN when the age was missing or unreadable; EtaString gives the display form.
        /// </summary>
        public double Età
        {
            get { return eta; }
        }


        /// <summary>
        /// Double.CompareTo treats NaN as equal to NaN, so this test catches the missing marker
        /// where eta == Double.NaN would always be false. Convert.ToString formats with the current
        /// culture, so 72.5 prints as "72,5" under an Italian culture even though parsing used the
        /// invariant one. Every String getter below follows the same rule.
        /// </summary>
        public string EtaString
        {
            get
            {
                if (eta.CompareTo(Double.NaN) == 0)
                    return string.Empty;
                return Convert.ToString(eta);
            }
        }


        public string Sesso
        {
            get { return sesso; }
        }


        public string Diabete
        {
            get { return diabete; }
        }


        /// <summary>
        /// Returns the PregressoInfarto text flag, not the EventiCVNota13 value that Coronopatia
        /// holds.
        /// </summary>
        public string PregressoInfartoEventiCVNota13
        {
            get { return pregressoInfarto; }
        }


        public string DislipidemiaFamiliare
        {
            get { return dislipidemiaFamiliare; }
        }        

 
        /// <summary>
        /// Maps "True" to true, and both "False" and the empty marker to false. It expects a
        /// non-null field, which holds once the constructor has passed its DislipidemiaFamiliare
        /// line.
        /// </summary>
        public bool DislipidemiaFamiliareBool
        {
            get { return dislipidemiaFamiliare.ToLower() == "true" || dislipidemiaFamiliare.ToLower() == "false"  ? Convert.ToBoolean(dislipidemiaFamiliare) : false; }
        }

        
        public string IperlipidemiaFarmacologica
        {
            get { return iperlipidemiaFarmacologica; }
        }


        public string IperlipidemiaIRC
        {
            get { return iperlipidemiaIRC; }
        }


        public bool PrecedentiEventiCardiovascolari
        {
            get { return precedentiEventiCardiovascolari; }
        }


        /// <summary>
        /// The same field as PrecedentiEventiCardiovascolari under another name.
        /// </summary>
        public bool EventiCV
        {
            get { return precedentiEventiCardiovascolari; }
        }


        /// <summary>
        /// Fumatore and Fumo both return fumo.
        /// </summary>
        public bool Fumatore
        {
            get { return fumo; }
        }


        public bool Fumo
        {
            get { return fumo; }
        }


        public double PAS
        {
            get { return pas; }
        }


        /// <summary>
        /// Same NaN-to-empty rule as EtaString; a 0 left by an interrupted parse prints as "0".
        /// </summary>
        public string PASString
        {
            get
            {
                if (pas.CompareTo(Double.NaN) == 0)
                    return string.Empty;
                return Convert.ToString(pas);
            }
        }


        public double PAD
        {
            get { return pad; }
        }


        public string PADString
        {
            get 
            {
                if (pad.CompareTo(Double.NaN) == 0)
                    return string.Empty;
                return Convert.ToString(pad);
            }
        }


        public double PAS2
        {
            get { return pas2; }
        }


        public string PAS2String
        {
            get
            {
                if (pas2.CompareTo(Double.NaN) == 0)
                    return string.Empty;
                return Convert.ToString(pas2);
            }
        }


        public double PAD2
        {
            get { return pad2; }
        }


        public string PAD2String
        {
            get
            {
                if (pad2.CompareTo(Double.NaN) == 0)
                    return string.Empty;
                return Convert.ToString(pad2);
            }
        }


        public double BMI
        {
            get { return bmi; }
        }


        public string BMIString
        {
            get
            {
                if (bmi.CompareTo(Double.NaN) == 0)
                    return string.Empty;
                return Convert.ToString(bmi);
            }
        }


        public double ColesteroloTotale
        {
            get { return colesteroloTotale; }
        }


        public string ColesteroloTotaleString
        {
            get
            {
                if (colesteroloTotale.CompareTo(Double.NaN) == 0)
                    return string.Empty;
                return Convert.ToString(colesteroloTotale);
            }
        }


        public double ColesteroloHDL
        {
            get { return colesteroloHDL; }
        }


        public string ColesteroloHDLString
        {
            get
            {
                if (colesteroloHDL.CompareTo(Double.NaN) == 0)
                    return string.Empty;
                return Convert.ToString(colesteroloHDL);
            }
        }


        public double Trigliceridemia
        {
            get { return trigliceridemia; }
        }


        public string TrigliceridemiaString
        {
            get
            {
                if (trigliceridemia.CompareTo(Double.NaN) == 0)
                    return string.Empty;
                return Convert.ToString(trigliceridemia);
            }
        }


        public double ColesteroloLDL
        {
            get { return colesteroloLDL; }
        }


        /// <summary>
        /// An alias of ColesteroloLDL.
        /// </summary>
        public double CLDL
        {
            get { return colesteroloLDL; }
        }


        public string ColesteroloLDLString
        {
            get
            {
                if (colesteroloLDL.CompareTo(Double.NaN) == 0)
                    return string.Empty;
                return Convert.ToString(colesteroloLDL);
            }
        }


        /// <summary>
        /// CLDLPreTrattamento and CLDLPre both return the pre-treatment LDL.
        /// </summary>
        public double CLDLPreTrattamento
        {
            get { return livelloLDLPreTrattamento; }
        }

  
        public double CLDLPre
        {
            get { return livelloLDLPreTrattamento; }
        }


        public string CLDLPreTrattamentoString
        {
            get
            {
                if (livelloLDLPreTrattamento.CompareTo(Double.NaN) == 0)
                    return string.Empty;
                return Convert.ToString(livelloLDLPreTrattamento);
            }
        }


        public double CirconferenzaAddome
        {
            get { return circonferenzaAddome; }
        }


        public string CirconferenzaAddomeString
        {
            get
            {
                if (circonferenzaAddome.CompareTo(Double.NaN) == 0)
                    return string.Empty;
                return Convert.ToString(circonferenzaAddome);
            }
        }


        /// <summary>
        /// RCVCarta and RCVCartaString return the same raw text; no NaN check applies because the
        /// value is stored as a string.
        /// </summary>
        public string RCVCarta
        {
            get { return calcoloRCVCartaCuoreISS; }
        }


        public string RCVCartaString
        {
            get { return calcoloRCVCartaCuoreISS; }
        }

        
        public double RCVIndividuale
        {
            get { return calcoloRCVIndividualeCuoreISS; }
        }


        /// <summary>
        /// The individual score gets the same NaN-to-empty conversion as the other numeric strings.
        /// </summary>
        public string RCVIndividualeString
        {
            get
            {
                if (calcoloRCVIndividualeCuoreISS.CompareTo(Double.NaN) == 0)
                    return string.Empty;
                return Convert.ToString(calcoloRCVIndividualeCuoreISS);
            }
        }


        /// <summary>
        /// RCVPreTrattamento and RCVPre return the same validated level.
        /// </summary>
        public string RCVPreTrattamento
        {
            get { return livelloRCVPreTrattamento; }
        }

  
        public string RCVPre
        {
            get { return livelloRCVPreTrattamento; }
        }
        

        public DateTime DataVisita
        {
            get { return dataVisita; }
        }


        /// <summary>
        /// MinValue, the missing-date marker, shows as empty; otherwise ToShortDateString formats
        /// with the current culture. A constructor that threw before the date line also leaves
        /// MinValue, since that is DateTime's default.
        /// </summary>
        public string DataVisitaString
        {
            get
            {
                if (dataVisita == DateTime.MinValue)
                    return string.Empty;
                return dataVisita.ToShortDateString();
            }
        }


        public string CodicePaziente
        {
            get { return codicePaziente; }
        }


        public double TargetLDL
        {
            get
            {
                return targetLDL;
            }
        }

        /// <summary>
        /// Empty when the target LDL was missing or unreadable.
        /// </summary>
        public string TargetLDLString
        {
            get
            {
                if (targetLDL.CompareTo(Double.NaN) == 0)
                    return string.Empty;
                return Convert.ToString(targetLDL);
            }
        }


        /// <summary>
        /// Reads riduzioneLDLTarget, taken from the RiduzioneLDLTarget element.
        /// </summary>
        public double RidCLDLTarget
        {
            get { return riduzioneLDLTarget; }
        }


        public string RidCLDLTargetString
        {
            get
            {
                if (riduzioneLDLTarget.CompareTo(Double.NaN) == 0)
                    return string.Empty;
                return Convert.ToString(riduzioneLDLTarget);
            }
        }


        public bool Coronopatia
        {
            get { return coronopatia; }
        }


        /// <summary>
        /// Always "True" or "False", never empty, because coronopatia is a bool.
        /// </summary>
        public string CoronopatiaString
        {
            get { return coronopatia.ToString(); }
        }


        /// <summary>
        /// Backed by terapiaAntipertensiva.
        /// </summary>
        public bool TerapiaIpertensiva
        {
            get { return terapiaAntipertensiva; }
        }


        public bool TerapiaIpocolesterolemizzante
        {
            get { return terapiaIpocolesterolemizzante; }
        }


        public string Autore
        {
            get { return autore; }
        }


        public string CodiceFiscale
    {
        get { return codiceFiscale; }
    }


        public double Altezza
    {
        get { return altezza; }
    }


        /// <summary>
        /// AltezzaString and PesoString follow the same NaN-to-empty rule.
        /// </summary>
        public string AltezzaString
        {
            get 
            {
                if (altezza.CompareTo(Double.NaN) == 0)
                    return string.Empty;
                return Convert.ToString(altezza);
            }
        }


        public double Peso
    {
        get { return peso; }
    }


        public string PesoString
        {
            get
            {
                if (peso.CompareTo(Double.NaN) == 0)
                    return string.Empty; ;
                return Convert.ToString(peso);
            }
        }


        public string Report
    {
        get { return report; }
    }


        /// <summary>
        /// Holds the text of the ConsensoGestioneIntegrata element.
        /// </summary>
        public string ConsensoInformato
        {
            get { return consensoInformato; }
        }


        public string Note
        {
            get { return note; }
        }


        public string InsorgenzaDislipidemie
        {
            get { return insorgenzaDislipidemie; }
        }


        public string Telefono
        {
            get { return telefono; }
        }


        /// <summary>
        /// Holds the text of the NomePrescrizione element.
        /// </summary>
        public string TerapiaInCorso
        {
            get { return terapiaInCorso; }
        }


        /// <summary>
        /// These three slots are plain text, each empty when its element is absent, and independent
        /// of the Farmaci list.
        /// </summary>
        public string FarmacoConsigliato1
        {
            get { return farmacoConsigliato1; }
        }


        public string FarmacoConsigliato2
        {
            get { return farmacoConsigliato2; }
        }


        public string FarmacoConsigliato3
        {
            get { return farmacoConsigliato3; }
        }


        public string MotivazionePrescrittiva
        {
            get { return motivazionePrescrittiva; }
        }


        public string TipoPrescrizione
        {
            get { return tipoPrescrizione; }
        }

        /// <summary>
        /// Returns the farmaci field itself, so changes made through either one reach the same
        /// list.
        /// </summary>
        public List<Farmaco> Farmaci
    {
        get { return farmaci; }
    }
    }
}
