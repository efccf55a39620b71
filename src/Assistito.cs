/*
 * Turns one XML element into a read-only Assistito record, and supplies comparers that decide when
 * two such records count as the same. The Assistito constructor copies each child element into a
 * private field. A missing or unreadable element becomes empty text, false, NaN or
 * DateTime.MinValue. After construction nothing writes the fields, since every property has only a
 * getter. Most numbers are exposed twice: as a raw double, and as a *String property that shows
 * blank text in place of NaN. The comparers test equality either on CodiceFiscale, Nome and
 * Cognome together, or on Autore alone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Xml.Linq;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Treats two Assistito records as equal when CodiceFiscale, Nome and Cognome all match under
    /// ordinal, case-sensitive string comparison. Distinct or a HashSet built with this comparer
    /// therefore keeps one record per such triple. Neither argument may be null, because Equals
    /// reads their properties without checking.
    /// </summary>
    public class AssistitiComparer : IEqualityComparer<Assistito>
    {
        public bool Equals(Assistito x, Assistito y)
        {
            if (x.CodiceFiscale == y.CodiceFiscale && x.Nome == y.Nome && x.Cognome == y.Cognome)
                return true;
            else return false;
        }

        /// <summary>
        /// Assistito does not override ToString, so the text hashed here is the runtime type name.
        /// Every Assistito of one runtime type gets the same hash. That keeps equal records hashing
        /// alike and leaves all the actual grouping to Equals.
        /// </summary>
        public int GetHashCode(Assistito obj)
        {
            return obj.ToString().GetHashCode();
        }
    }

    /// <summary>
    /// Applies the same three-field equality as AssistitiComparer to AssistitoConFarmaci records.
    /// Both arguments must be non-null.
    /// </summary>
    public class AssistitiConFarmaciComparer : IEqualityComparer<AssistitoConFarmaci>
    {
        public bool Equals(AssistitoConFarmaci x, AssistitoConFarmaci y)
        {
            if (x.CodiceFiscale == y.CodiceFiscale && x.Nome == y.Nome && x.Cognome == y.Cognome)
                return true;
            else return false;
        }

        /// <summary>
        /// The hash comes from the record's ToString text. Two records that are equal under Equals
        /// must give the same ToString text for a hash-based collection to put them together.
        /// </summary>
        public int GetHashCode(AssistitoConFarmaci obj)
        {
            return obj.ToString().GetHashCode();
        }
    }

    /// <summary>
    /// Groups Assistito records by Autore only and ignores every other field. Distinct with this
    /// comparer keeps the first record met for each distinct Autore value.
    /// </summary>
    public class AutoreComparer : IEqualityComparer<Assistito>
    {
        public bool Equals(Assistito x, Assistito y)
        {
            if (x.Autore == y.Autore)
                return true;
            else return false;
        }

        /// <summary>
        /// Uses the same type-name hash as AssistitiComparer, which stays consistent with an Equals
        /// that compares only Autore.
        /// </summary>
        public int GetHashCode(Assistito obj)
        {
            return obj.ToString().GetHashCode();
        }
    }

    public class Assistito
    {
        private string patologia;
        private string cognome;
        private string nome;
        /// <summary>
        /// NaN marks a missing or unparseable value in this and every other double field below. The
        /// *String properties test for that marker.
        /// </summary>
        private double eta;
        private string sesso;
        /// <summary>
        /// These five flags are stored as text: "True" or "False" as produced by bool.ToString, or
        /// empty when the element is missing or not a valid bool. An absent element therefore stays
        /// distinguishable from an explicit false.
        /// </summary>
        private string diabete;
        private string pregressoInfarto;
        private string dislipidemiaFamiliare;
        private string iperlipidemiaFarmacologica;
        private string iperlipidemiaIRC;
        /// <summary>
        /// Unlike the string flags above, these bool fields turn a missing or invalid element into
        /// false.
        /// </summary>
        private bool precedentiEventiCardiovascolari;
        private bool fumo;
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
        private string calcoloRCVCartaCuoreISS;
        private double calcoloRCVIndividualeCuoreISS;
        private string livelloRCVPreTrattamento;
        /// <summary>
        /// DateTime.MinValue marks a missing or unparseable date, and DataVisitaString tests for
        /// it.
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
        /// Reads every field from the children of xElement, each matched by a local name with no
        /// namespace; other children are ignored. The whole body sits in a catch-all. If a
        /// statement throws, for instance because xElement is null, the fields assigned before it
        /// keep their values. The rest stay at runtime defaults: null strings, 0 rather than NaN
        /// for doubles, false, and DateTime.MinValue. A 0 then shows as "0" in the *String
        /// properties, and a null string makes DislipidemiaFamiliareBool throw.
        /// </summary>
        public Assistito(XElement xElement)
        {
            try
            {
                // Scratch target for the bool.TryParse out parameter. Its value is never read,
                // since each flag is converted again with Convert.ToBoolean.
                bool isBool = false;
                // Text fields take the element's Value, which joins all descendant text, and fall
                // back to an empty string when the element is absent.
                this.nome = xElement.Element("Nome") != null ? xElement.Element("Nome").Value : string.Empty;
                this.cognome = xElement.Element("Cognome") != null ? xElement.Element("Cognome").Value : string.Empty;
                // Numeric fields follow one pattern: a comma is swapped for a dot before
                // parsing with the invariant culture, so "72.5" and "72,5" are both read as
                // seventy-two and a half on any machine. A missing element or text that
                // fails to parse leaves the field at NaN, which the matching *String property
                // turns into blank text.
                this.eta = xElement.Element("Eta") != null && double.TryParse(xElement.Element("Eta").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.eta) == true ? Convert.ToDouble(xElement.Element("Eta").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                // Sesso is upper-cased with the current culture, so "m" is stored as "M".
                this.sesso = xElement.Element("Sesso") != null ? xElement.Element("Sesso").Value.ToUpper() : string.Empty;
                // bool.TryParse accepts "true" or "false" in any case, with surrounding spaces,
                // and the value is stored back as "True" or "False". For example, " TRUE " becomes
                // "True", while "1" becomes empty text.
                this.diabete = xElement.Element("Diabete") != null && bool.TryParse(xElement.Element("Diabete").Value, out isBool) == true ? Convert.ToBoolean(xElement.Element("Diabete").Value).ToString() : string.Empty;
                this.pregressoInfarto = xElement.Element("PregressoInfarto") != null && bool.TryParse(xElement.Element("PregressoInfarto").Value, out isBool) == true ? Convert.ToBoolean(xElement.Element("PregressoInfarto").Value).ToString() : string.Empty;
                this.dislipidemiaFamiliare = xElement.Element("DislipidemiaFamiliare") != null && bool.TryParse(xElement.Element("DislipidemiaFamiliare").Value, out isBool) == true ? Convert.ToBoolean(xElement.Element("DislipidemiaFamiliare").Value).ToString() : string.Empty;
                this.iperlipidemiaFarmacologica = xElement.Element("IperlipidemiaFarmacologica") != null && bool.TryParse(xElement.Element("IperlipidemiaFarmacologica").Value, out isBool) == true ? Convert.ToBoolean(xElement.Element("IperlipidemiaFarmacologica").Value).ToString() : string.Empty;
                this.iperlipidemiaIRC = xElement.Element("IperlipidemiaIRC") != null && bool.TryParse(xElement.Element("IperlipidemiaIRC").Value, out isBool) == true ? Convert.ToBoolean(xElement.Element("IperlipidemiaIRC").Value).ToString() : string.Empty;
                // Missing or invalid text gives false here, exactly like an explicit false.
                this.precedentiEventiCardiovascolari = xElement.Element("PrecedentiEventiCardiovascolari") != null && bool.TryParse(xElement.Element("PrecedentiEventiCardiovascolari").Value, out isBool) == true ? Convert.ToBoolean(xElement.Element("PrecedentiEventiCardiovascolari").Value) : false;
                this.fumo = xElement.Element("Fumo") != null && bool.TryParse(xElement.Element("Fumo").Value, out isBool) == true ? Convert.ToBoolean(xElement.Element("Fumo").Value) : false;
                // Each numeric line first lets TryParse write into the field through its out
                // argument. The ternary's result then overwrites it: the same number on success,
                // NaN on failure.
                this.pas = xElement.Element("PASistolicaPrimaMisurazione") != null && double.TryParse(xElement.Element("PASistolicaPrimaMisurazione").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.pas) == true ? Convert.ToDouble(xElement.Element("PASistolicaPrimaMisurazione").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                this.pad = xElement.Element("PADiastolicaPrimaMisurazione") != null && double.TryParse(xElement.Element("PADiastolicaPrimaMisurazione").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.pad) == true ? Convert.ToDouble(xElement.Element("PADiastolicaPrimaMisurazione").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                this.pas2 = xElement.Element("PASistolicaSecondaMisurazione") != null && double.TryParse(xElement.Element("PASistolicaSecondaMisurazione").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.pas2) == true ? Convert.ToDouble(xElement.Element("PASistolicaSecondaMisurazione").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                this.pad2 = xElement.Element("PADiastolicaSecondaMisurazione") != null && double.TryParse(xElement.Element("PADiastolicaSecondaMisurazione").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.pad2) == true ? Convert.ToDouble(xElement.Element("PADiastolicaSecondaMisurazione").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                this.bmi = xElement.Element("BMI") != null && double.TryParse(xElement.Element("BMI").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.bmi) == true ? Convert.ToDouble(xElement.Element("BMI").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                this.colesteroloTotale = xElement.Element("ColesteroloTotale") != null && double.TryParse(xElement.Element("ColesteroloTotale").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.colesteroloTotale) == true ? Convert.ToDouble(xElement.Element("ColesteroloTotale").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                this.colesteroloHDL = xElement.Element("ColesteroloHDL") != null && double.TryParse(xElement.Element("ColesteroloHDL").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.colesteroloHDL) == true ? Convert.ToDouble(xElement.Element("ColesteroloHDL").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                this.trigliceridemia = xElement.Element("Trigliceridemia") != null && double.TryParse(xElement.Element("Trigliceridemia").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.trigliceridemia) == true ? Convert.ToDouble(xElement.Element("Trigliceridemia").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                this.colesteroloLDL = xElement.Element("ColesteroloLDL") != null && double.TryParse(xElement.Element("ColesteroloLDL").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.colesteroloLDL) == true ? Convert.ToDouble(xElement.Element("ColesteroloLDL").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                this.livelloLDLPreTrattamento = xElement.Element("LivelloLDLPreTrattamento") != null && double.TryParse(xElement.Element("LivelloLDLPreTrattamento").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.livelloLDLPreTrattamento) == true ? Convert.ToDouble(xElement.Element("LivelloLDLPreTrattamento").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                this.circonferenzaAddome = xElement.Element("CirconferenzaAddome") != null && double.TryParse(xElement.Element("CirconferenzaAddome").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.circonferenzaAddome) == true ? Convert.ToDouble(xElement.Element("CirconferenzaAddome").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                // CalcoloRCVCartaCuoreISS is kept as text exactly as found.
                // CalcoloRCVIndividualeCuoreISS on the next line goes through the numeric pattern
                // instead.
                this.calcoloRCVCartaCuoreISS = xElement.Element("CalcoloRCVCartaCuoreISS") != null ? xElement.Element("CalcoloRCVCartaCuoreISS").Value : string.Empty;
                this.calcoloRCVIndividualeCuoreISS = xElement.Element("CalcoloRCVIndividualeCuoreISS") != null && double.TryParse(xElement.Element("CalcoloRCVIndividualeCuoreISS").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.calcoloRCVIndividualeCuoreISS) == true ? Convert.ToDouble(xElement.Element("CalcoloRCVIndividualeCuoreISS").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                // Only BASSO, MEDIO, ALTO and MOLTO ALTO are accepted, compared after
                // upper-casing, but the stored text keeps its original case. "Alto" is kept as
                // "Alto", while "alto " with a trailing space, or any other word, becomes empty
                // text.
                this.livelloRCVPreTrattamento = xElement.Element("LivelloRCVPreTrattamento") != null && (xElement.Element("LivelloRCVPreTrattamento").Value.ToUpper() == "BASSO" || xElement.Element("LivelloRCVPreTrattamento").Value.ToUpper() == "MEDIO" || xElement.Element("LivelloRCVPreTrattamento").Value.ToUpper() == "ALTO" || xElement.Element("LivelloRCVPreTrattamento").Value.ToUpper() == "MOLTO ALTO") ? xElement.Element("LivelloRCVPreTrattamento").Value : string.Empty;
                // Both TryParse and Parse use the current culture. The same text can therefore
                // give different dates, or fail, on machines with different regional settings; a
                // failure leaves DateTime.MinValue.
                this.dataVisita = xElement.Element("DataVisita") != null && DateTime.TryParse(xElement.Element("DataVisita").Value, out this.dataVisita) == true ? DateTime.Parse(xElement.Element("DataVisita").Value) : DateTime.MinValue;
                this.codicePaziente = xElement.Element("CodicePaziente") != null ? xElement.Element("CodicePaziente").Value : string.Empty;
                this.targetLDL = xElement.Element("TargetLDL") != null && double.TryParse(xElement.Element("TargetLDL").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.targetLDL) == true ? Convert.ToDouble(xElement.Element("TargetLDL").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                this.riduzioneLDLTarget = xElement.Element("RiduzioneLDLTarget") != null && double.TryParse(xElement.Element("RiduzioneLDLTarget").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.riduzioneLDLTarget) == true ? Convert.ToDouble(xElement.Element("RiduzioneLDLTarget").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                // Coronopatia is read from the EventiCVNota13 element, not from PregressoInfarto;
                // PregressoInfarto feeds the PregressoInfartoEventiCVNota13 property.
                this.coronopatia = xElement.Element("EventiCVNota13") != null && bool.TryParse(xElement.Element("EventiCVNota13").Value, out isBool) == true ? Convert.ToBoolean(xElement.Element("EventiCVNota13").Value) : false;
                this.terapiaAntipertensiva = xElement.Element("TerapiaAntipertensivaInCorso") != null && bool.TryParse(xElement.Element("TerapiaAntipertensivaInCorso").Value, out isBool) == true ? Convert.ToBoolean(xElement.Element("TerapiaAntipertensivaInCorso").Value) : false;
                this.terapiaIpocolesterolemizzante = xElement.Element("TerapiaIpocolesterolemizzante") != null && bool.TryParse(xElement.Element("TerapiaIpocolesterolemizzante").Value, out isBool) == true ? Convert.ToBoolean(xElement.Element("TerapiaIpocolesterolemizzante").Value) : false;
                this.autore = xElement.Element("Autore") != null ? xElement.Element("Autore").Value : string.Empty;
                this.codiceFiscale = xElement.Element("CodiceFiscale") != null ? xElement.Element("CodiceFiscale").Value : string.Empty;
                this.altezza = xElement.Element("Altezza") != null && double.TryParse(xElement.Element("Altezza").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.altezza) == true ? Convert.ToDouble(xElement.Element("Altezza").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                this.peso = xElement.Element("Peso") != null && double.TryParse(xElement.Element("Peso").Value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out this.peso) == true ? Convert.ToDouble(xElement.Element("Peso").Value.Replace(",", "."), CultureInfo.InvariantCulture) : double.NaN;
                this.report = xElement.Element("Report") != null ? xElement.Element("Report").Value : string.Empty;
                // Patologia is not read from the XML. Every record whose constructor gets this far
                // receives "Dislipidemia".
                this.patologia = "Dislipidemia";
                // consensoInformato is filled from the ConsensoGestioneIntegrata element, so the
                // field name does not match the XML name.
                this.consensoInformato = xElement.Element("ConsensoGestioneIntegrata") != null ? xElement.Element("ConsensoGestioneIntegrata").Value : string.Empty;
                this.note = xElement.Element("Note") != null ? xElement.Element("Note").Value : string.Empty;
                this.insorgenzaDislipidemie = xElement.Element("InsorgenzaDislipidemie") != null ? xElement.Element("InsorgenzaDislipidemie").Value : string.Empty;
                this.telefono = xElement.Element("Telefono") != null ? xElement.Element("Telefono").Value : string.Empty;
                // terapiaInCorso is filled from the NomePrescrizione element.
                this.terapiaInCorso = xElement.Element("NomePrescrizione") != null ? xElement.Element("NomePrescrizione").Value : string.Empty;
                // The three FarmacoConsigliato slots are independent of each other. An absent slot
                // is empty text, not null, once this line has run.
                this.farmacoConsigliato1 = xElement.Element("FarmacoConsigliato1") != null ? xElement.Element("FarmacoConsigliato1").Value : string.Empty;
                this.farmacoConsigliato2 = xElement.Element("FarmacoConsigliato2") != null ? xElement.Element("FarmacoConsigliato2").Value : string.Empty;
                this.farmacoConsigliato3 = xElement.Element("FarmacoConsigliato3") != null ? xElement.Element("FarmacoConsigliato3").Value : string.Empty;
                this.motivazionePrescrittiva = xElement.Element("MotivazionePrescrittiva") != null ? xElement.Element("MotivazionePrescrittiva").Value : string.Empty;
                this.tipoPrescrizione = xElement.Element("TipoPrescrizione") != null ? xElement.Element("TipoPrescrizione").Value : string.Empty;
            }
            catch
            {
                // The exception is dropped and construction completes normally, so the caller
                // receives an object either way. Fields after the failing statement keep the
                // defaults described on the constructor.
                ;
            }
        }
        public string Patologia { get => this.patologia; }
        public string Cognome { get => this.cognome; }
        public string Nome { get => this.nome; }
        public double Età { get => this.eta; }
        public string EtaString
        {
            get
            {
                // Double.CompareTo treats NaN as equal to NaN and returns 0, whereas NaN == NaN is
                // false, so this test does catch the NaN marker. Every *String property below uses
                // the same test. Other values are formatted with the current culture, so 72.5
                // shows as "72,5" under an Italian locale.
                return (this.eta.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.eta);
            }
        }
        public string Sesso { get => this.sesso; }
        public string Diabete { get => this.diabete; }
        /// <summary>
        /// Returns the PregressoInfarto flag text; the EventiCVNota13 element goes into Coronopatia
        /// instead.
        /// </summary>
        public string PregressoInfartoEventiCVNota13 { get => this.pregressoInfarto; }
        public string DislipidemiaFamiliare { get => this.dislipidemiaFamiliare; }
        public bool DislipidemiaFamiliareBool
        {
            get
            {
                // True only when the stored text is "true" in any case and converts to true. The
                // check before Convert.ToBoolean keeps empty text from throwing, so a missing
                // element gives false. A null field, possible only if the constructor stopped
                // early, throws at ToLower.
                return ((this.dislipidemiaFamiliare.ToLower() == "true" || this.dislipidemiaFamiliare.ToLower() == "false") && Convert.ToBoolean(this.dislipidemiaFamiliare)) ? true : false;
            }
        }
        public string IperlipidemiaFarmacologica { get => this.iperlipidemiaFarmacologica; }
        public string IperlipidemiaIRC { get => this.iperlipidemiaIRC; }
        public bool PrecedentiEventiCardiovascolari { get => this.precedentiEventiCardiovascolari; }
        /// <summary>
        /// EventiCV is a second name for PrecedentiEventiCardiovascolari, as Fumatore is for Fumo
        /// below. Each pair reads one field, so the two always agree.
        /// </summary>
        public bool EventiCV { get => this.precedentiEventiCardiovascolari; }
        public bool Fumatore { get => this.fumo; }
        public bool Fumo { get => this.fumo; }
        public double PAS { get => this.pas; }
        public string PASString
        {
            get
            {
                return (this.pas.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.pas);
            }
        }
        public double PAD { get => this.pad; }
        public string PADString
        {
            get
            {
                return (this.pad.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.pad);
            }
        }
        /// <summary>
        /// PAS2 and PAD2 hold the values from the second-reading elements and follow the same
        /// NaN-to-blank rule as PAS and PAD.
        /// </summary>
        public double PAS2 { get => this.pas2; }
        public string PAS2String
        {
            get
            {
                return (this.pas2.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.pas2);
            }
        }
        public double PAD2 { get => this.pad2; }
        public string PAD2String
        {
            get
            {
                return (this.pad2.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.pad2);
            }
        }
        /// <summary>
        /// BMI is the value read from the XML; nothing in this class derives it from Altezza and
        /// Peso.
        /// </summary>
        public double BMI { get => this.bmi; }
        public string BMIString
        {
            get
            {
                return (this.bmi.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.bmi);
            }
        }
        public double ColesteroloTotale { get => this.colesteroloTotale; }
        public string ColesteroloTotaleString
        {
            get
            {
                return (this.colesteroloTotale.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.colesteroloTotale);
            }
        }
        public double ColesteroloHDL { get => this.colesteroloHDL; }
        public string ColesteroloHDLString
        {
            get
            {
                return (this.colesteroloHDL.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.colesteroloHDL);
            }
        }
        public double Trigliceridemia { get => this.trigliceridemia; }
        public string TrigliceridemiaString
        {
            get
            {
                return (this.trigliceridemia.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.trigliceridemia);
            }
        }
        public double ColesteroloLDL { get => this.colesteroloLDL; }
        /// <summary>
        /// CLDL is another name for ColesteroloLDL. CLDLPreTrattamento and CLDLPre below both
        /// return livelloLDLPreTrattamento.
        /// </summary>
        public double CLDL { get => this.colesteroloLDL; }
        public string ColesteroloLDLString
        {
            get
            {
                return (this.colesteroloLDL.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.colesteroloLDL);
            }
        }
        public double CLDLPreTrattamento { get => this.livelloLDLPreTrattamento; }
        public double CLDLPre { get => this.livelloLDLPreTrattamento; }
        public string CLDLPreTrattamentoString
        {
            get
            {
                return (this.livelloLDLPreTrattamento.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.livelloLDLPreTrattamento);
            }
        }
        public double CirconferenzaAddome { get => this.circonferenzaAddome; }
        public string CirconferenzaAddomeString
        {
            get
            {
                return (this.circonferenzaAddome.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.circonferenzaAddome);
            }
        }
        public string RCVCarta { get => this.calcoloRCVCartaCuoreISS; }
        /// <summary>
        /// RCVCarta and RCVCartaString return the same text. There is no NaN case here; a missing
        /// element gives empty text.
        /// </summary>
        public string RCVCartaString { get => this.calcoloRCVCartaCuoreISS; }
        public double RCVIndividuale { get => this.calcoloRCVIndividualeCuoreISS; }
        public string RCVIndividualeString
        {
            get
            {
                return (this.calcoloRCVIndividualeCuoreISS.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.calcoloRCVIndividualeCuoreISS);
            }
        }
        public string RCVPreTrattamento { get => this.livelloRCVPreTrattamento; }
        /// <summary>
        /// RCVPre repeats RCVPreTrattamento. Both are either empty or one of the four accepted
        /// level words in its original case.
        /// </summary>
        public string RCVPre { get => this.livelloRCVPreTrattamento; }
        public DateTime DataVisita { get => this.dataVisita; }
        public string DataVisitaString
        {
            get
            {
                // Blank for the DateTime.MinValue marker, otherwise the short date pattern of the
                // current culture.
                return (this.dataVisita == DateTime.MinValue) ? string.Empty : this.dataVisita.ToShortDateString();
            }
        }
        public string CodicePaziente { get => this.codicePaziente; }
        public double TargetLDL { get => this.targetLDL; }
        public string TargetLDLString
        {
            get
            {
                return (this.targetLDL.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.targetLDL);
            }
        }
        /// <summary>
        /// RidCLDLTarget comes from the RiduzioneLDLTarget element as stored. It is not computed
        /// from TargetLDL or the LDL values.
        /// </summary>
        public double RidCLDLTarget { get => this.riduzioneLDLTarget; }
        public string RidCLDLTargetString
        {
            get
            {
                return (this.riduzioneLDLTarget.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.riduzioneLDLTarget);
            }
        }
        public bool Coronopatia { get => this.coronopatia; }
        /// <summary>
        /// Never empty: a missing element has already become false, so this returns "False".
        /// </summary>
        public string CoronopatiaString { get => this.coronopatia.ToString(); }
        /// <summary>
        /// TerapiaIpertensiva returns the flag read from TerapiaAntipertensivaInCorso.
        /// </summary>
        public bool TerapiaIpertensiva { get => this.terapiaAntipertensiva; }
        public bool TerapiaIpocolesterolemizzante { get => this.terapiaIpocolesterolemizzante; }
        public string Autore { get => this.autore; }
        public string CodiceFiscale { get => this.codiceFiscale; }
        /// <summary>
        /// Altezza and Peso are exposed as read, with no unit conversion.
        /// </summary>
        public double Altezza { get => this.altezza; }
        public string AltezzaString
        {
            get
            {
                return (this.altezza.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.altezza);
            }
        }
        public double Peso { get => this.peso; }
        public string PesoString
        {
            get
            {
                return (this.peso.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(this.peso);
            }
        }
        public string Report { get => this.report; }
        public string ConsensoInformato { get => this.consensoInformato; }
        public string Note { get => this.note; }
        public string InsorgenzaDislipidemie { get => this.insorgenzaDislipidemie; }
        public string Telefono { get => this.telefono; }
        /// <summary>
        /// TerapiaInCorso returns the NomePrescrizione element text read in the constructor.
        /// </summary>
        public string TerapiaInCorso { get => this.terapiaInCorso; }
        public string FarmacoConsigliato1 { get => this.farmacoConsigliato1; }
        public string FarmacoConsigliato2 { get => this.farmacoConsigliato2; }
        public string FarmacoConsigliato3 { get => this.farmacoConsigliato3; }
        public string MotivazionePrescrittiva { get => this.motivazionePrescrittiva; }
        public string TipoPrescrizione { get => this.tipoPrescrizione; }
    }
}
