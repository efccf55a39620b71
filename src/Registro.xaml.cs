/*
 * Reads the dyslipidemia visit file from a fixed subfolder of the user's Personal folder, repairs
 * its raw text and builds a per-patient register shown in listView. The register can then be saved
 * as XML, exported as semicolon text or as an Excel XML workbook, or printed. EndInit drives the
 * loading: ClearUpXML rewrites the text through ReplaceLinefeed and CheckTags, and the parsed
 * document goes to RiempiRegistro. RiempiRegistro's list is stored in registroPazientiQuick and
 * bound to listView. Exports read that list or listView.Items. The pathology-register handlers
 * first get a regional code from chiediCodiceRegionale and stop when it comes back empty.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Xml;
using System.Xml.Linq;
using System.Linq;
using System.Text.RegularExpressions;
using CarlosAg.ExcelXmlWriter;
using System.Collections.Generic;

using Microsoft.Win32;

namespace Quick_Dislipidemie_2
{
    public partial class Registro : Window
    {
        /// <summary>
        /// Physician name taken from the root's medico attribute in EndInit. It stays empty when
        /// the attribute is missing, and in that case no register is built.
        /// </summary>
        private string medico = string.Empty;
        /// <summary>
        /// Parsed, already cleaned audit document. Only EndInit assigns it, and RiempiRegistro
        /// reads its SchedaDislipidemie records.
        /// </summary>
        XDocument registroPazienti;
        /// <summary>
        /// One entry per distinct patient, built by RiempiRegistro. It is null until EndInit loads
        /// the file and finds the medico attribute, which is why the XML save handlers return early
        /// on null. The same list object becomes the ItemsSource of listView.
        /// </summary>
        List<RegistroPatologia> registroPazientiQuick;

        /// <summary>
        /// Only loads the XAML layout; reading the file and filling the register happen in the
        /// EndInit override.
        /// </summary>
        public Registro()
        {
            InitializeComponent();
        }

        // Helper to remove duplicates from lists
        public class RegistroComparer : IEqualityComparer<Assistito>
        {
            /// <summary>
            /// Two patients count as the same only when fiscal code, first name and surname all
            /// match exactly, using ordinary case-sensitive string comparison.
            /// </summary>
            public bool Equals(Assistito x, Assistito y)
            {
                if (x.CodiceFiscale == y.CodiceFiscale && x.Nome == y.Nome && x.Cognome == y.Cognome)
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// For hashing users such as Distinct, patients equal under Equals must yield equal
            /// hashes. That holds only if Assistito.ToString is built from no fields other than the
            /// three compared above.
            /// </summary>
            public int GetHashCode(Assistito obj)
            {
                return obj.ToString().GetHashCode();
            }
        }   // End RegistroComparer

        /// <summary>
        /// Appends to registro one RegistroPatologia per distinct patient found under
        /// SchedeDislipidemie/SchedaDislipidemie. Identity fields come from the patient's latest
        /// record. Each clinical field is looked up separately across all of that patient's
        /// records, so one row can combine values from different visits.
        /// </summary>
        private void RiempiRegistro(List<RegistroPatologia> registro, XDocument schede, string medico)
        {
            // Shared out target for Double.TryParse. The queries use TryParse only as a filter and
            // never read the parsed number.
            double result = Double.NaN;

            // Sorting newest first before Distinct matters. Distinct keeps the first element of
            // each group the AssistitiComparer treats as equal, so the surviving Assistito is the
            // one with the latest DataVisita, and its identity fields and date go into the row.
            var patients = (from scheda in schede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                            select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

            // patients is a deferred query, so the XML is read and sorted when this loop starts.
            // Each lookup query below then scans every record of the document again for this one
            // patient.
            foreach (Assistito assistito in patients)
            {
                // Fields with no else branch below (RCVCarta, Diabete, Fumo, TerapiaIpertensiva,
                // Telefono, Consenso) keep whatever RegistroPatologia initialises them to when
                // none of the patient's records carries a value.
                RegistroPatologia voceRegistro = new RegistroPatologia();

                // Si riempiono le caselle del registro
                voceRegistro.Cognome = assistito.Cognome;
                voceRegistro.Nome = assistito.Nome;
                voceRegistro.CodiceFiscale = assistito.CodiceFiscale;
                voceRegistro.CodicePaziente = assistito.CodicePaziente;
                // This is the date of the latest record overall, which may differ from the visit
                // that supplied any given clinical value.
                voceRegistro.DataVisita = assistito.DataVisita;
                voceRegistro.Età = assistito.Età;
                voceRegistro.Sesso = assistito.Sesso;

                // RCV Carta Cuore
                var data_carta = from scheda in schede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                            where scheda.Element("CalcoloRCVCartaCuoreISS") != null && scheda.Element("CalcoloRCVCartaCuoreISS").Value != string.Empty && scheda.Element("CodicePaziente").Value == assistito.CodicePaziente
                            select new Assistito(scheda) into s
                            orderby s.DataVisita descending
                            select s;
                // Every block follows one pattern: keep this patient's records whose element
                // exists and is non-empty (text fields) or parses as a double under the current
                // culture (numeric fields), order newest first, take the first. Count() and
                // First() each run the query, so the records are scanned twice per field.
                if (data_carta.Count() > 0)
                {
                    voceRegistro.RCVCarta = data_carta.First().RCVCarta;
                }

                // RCV Individuale
                var data_rcv_individuale = from scheda in schede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                            where scheda.Element("CalcoloRCVIndividualeCuoreISS") != null && Double.TryParse(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value, out result) && scheda.Element("CodicePaziente").Value == assistito.CodicePaziente
                            select new Assistito(scheda) into s
                            orderby s.DataVisita descending
                            select s;
                // A value counts only if it parses as a double; a present but non-numeric value is
                // treated like a missing one and leads to NaN.
                if (data_rcv_individuale.Count() > 0)
                {
                    voceRegistro.RCVIndividuale = data_rcv_individuale.First().RCVIndividuale;

                }
                else
                {
                    // NaN stands for no usable number here and in every numeric block below.
                    voceRegistro.RCVIndividuale = Double.NaN;
                }

                // Diabete
                var data_diabete = from scheda in schede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                            where scheda.Element("Diabete") != null && scheda.Element("Diabete").Value != string.Empty && scheda.Element("CodicePaziente").Value == assistito.CodicePaziente
                            select new Assistito(scheda) into s
                            orderby s.DataVisita descending
                            select s;
                // Text fields such as Diabete are accepted as soon as they are non-empty, with no
                // check on their content.
                if (data_diabete.Count() > 0)
                {
                    voceRegistro.Diabete = data_diabete.First().Diabete;
                }

                // Fumo
                var data_fumo = from scheda in schede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                            where scheda.Element("Fumo") != null && scheda.Element("Fumo").Value != string.Empty && scheda.Element("CodicePaziente").Value == assistito.CodicePaziente
                            select new Assistito(scheda) into s
                            orderby s.DataVisita descending
                            select s;
                if (data_fumo.Count() > 0)
                {
                    // Fumo is converted with ToString, so the register stores its text form
                    // whatever type Assistito gives it.
                    voceRegistro.Fumo = data_fumo.First().Fumo.ToString();
                }

                // PA Sistolica 1
                var data_paSistolica1 = from scheda in schede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                             where scheda.Element("PASistolicaPrimaMisurazione") != null && Double.TryParse(scheda.Element("PASistolicaPrimaMisurazione").Value, out result) && scheda.Element("CodicePaziente").Value == assistito.CodicePaziente
                             select new Assistito(scheda) into s
                             orderby s.DataVisita descending
                             select s;
                // Only the first systolic reading feeds PAS; the second is looked up on its own
                // below and may come from a different visit.
                if (data_paSistolica1.Count() > 0)
                {
                    voceRegistro.PAS = data_paSistolica1.First().PAS;
                }
                else
                {
                    voceRegistro.PAS = Double.NaN;
                }

                // PA Sistolica 2
                var data_paSistolica2 = from scheda in schede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                             where scheda.Element("PASistolicaSecondaMisurazione") != null && Double.TryParse(scheda.Element("PASistolicaSecondaMisurazione").Value, out result) && scheda.Element("CodicePaziente").Value == assistito.CodicePaziente
                             select new Assistito(scheda) into s
                             orderby s.DataVisita descending
                             select s;
                // PAS2 comes from the newest record with a parseable second reading, independent
                // of which record supplied PAS.
                if (data_paSistolica2.Count() > 0)
                {
                    voceRegistro.PAS2 = data_paSistolica2.First().PAS2;
                }
                else
                {
                    voceRegistro.PAS2 = Double.NaN;
                }

                // ColesteroloTotale
                var data_colTotale = from scheda in schede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                            where scheda.Element("ColesteroloTotale") != null && Double.TryParse(scheda.Element("ColesteroloTotale").Value, out result) && scheda.Element("CodicePaziente").Value == assistito.CodicePaziente
                            select new Assistito(scheda) into s
                            orderby s.DataVisita descending
                            select s;
                // Example: an older record has ColesteroloTotale 210 and a newer one has it empty.
                // The empty text fails TryParse, so only the older record passes and the row shows
                // 210 beside the newer visit date. With no parseable value in any record the field
                // becomes NaN.
                if (data_colTotale.Count() > 0)
                {
                    voceRegistro.ColesteroloTotale = data_colTotale.First().ColesteroloTotale;
                }
                else
                {
                    voceRegistro.ColesteroloTotale = Double.NaN;
                }

                // Colesterolo LDL
                var data_colesteroloLDL = from scheda in schede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                                      where scheda.Element("ColesteroloLDL") != null && Double.TryParse(scheda.Element("ColesteroloLDL").Value, out result) && scheda.Element("CodicePaziente").Value == assistito.CodicePaziente
                                      select new Assistito(scheda) into s
                                      orderby s.DataVisita descending
                                      select s;
                // LDL, HDL and triglycerides below use the same newest-parseable rule, so each may
                // come from a different visit.
                if (data_colesteroloLDL.Count() > 0)
                {
                    voceRegistro.ColesteroloLDL = data_colesteroloLDL.First().ColesteroloLDL;
                }
                else
                {
                    voceRegistro.ColesteroloLDL = Double.NaN;
                }

                // Colesterolo HDL
                var data_colesteroloHDL = from scheda in schede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                                         where scheda.Element("ColesteroloHDL") != null && Double.TryParse(scheda.Element("ColesteroloHDL").Value, out result) && scheda.Element("CodicePaziente").Value == assistito.CodicePaziente
                                         select new Assistito(scheda) into s
                                         orderby s.DataVisita descending
                                         select s;
                if (data_colesteroloHDL.Count() > 0)
                {
                    voceRegistro.ColesteroloHDL = data_colesteroloHDL.First().ColesteroloHDL;
                }
                else
                {
                    voceRegistro.ColesteroloHDL = Double.NaN;
                }

                // Trigliceridemia
                var data_trigliceridemia = from scheda in schede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                                         where scheda.Element("Trigliceridemia") != null && Double.TryParse(scheda.Element("Trigliceridemia").Value, out result) && scheda.Element("CodicePaziente").Value == assistito.CodicePaziente
                                         select new Assistito(scheda) into s
                                         orderby s.DataVisita descending
                                         select s;
                if (data_trigliceridemia.Count() > 0)
                {
                    voceRegistro.Trigliceridemia = data_trigliceridemia.First().Trigliceridemia;
                }
                else
                {
                    voceRegistro.Trigliceridemia = Double.NaN;
                }
                
                // TerapiaAntiipertensivaInCorso
                var data_terapiaIpertensiva = from scheda in schede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                            where scheda.Element("TerapiaAntipertensivaInCorso") != null && scheda.Element("TerapiaAntipertensivaInCorso").Value != string.Empty && scheda.Element("CodicePaziente").Value == assistito.CodicePaziente
                            select new Assistito(scheda) into s
                            orderby s.DataVisita descending
                            select s;
                // The element searched is TerapiaAntipertensivaInCorso; the value copied is the
                // TerapiaIpertensiva property of the Assistito built from that same record.
                if (data_terapiaIpertensiva.Count() > 0)
                {
                    voceRegistro.TerapiaIpertensiva = data_terapiaIpertensiva.First().TerapiaIpertensiva;
                }

                // Telefono
                var data_telefono = from scheda in schede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                            where scheda.Element("Telefono") != null && scheda.Element("Telefono").Value != string.Empty && scheda.Element("CodicePaziente").Value == assistito.CodicePaziente
                            select new Assistito(scheda) into s
                            orderby s.DataVisita descending
                            select s;
                // Telefono and Consenso are filled in the row, but none of the file exports in
                // this window writes them out.
                if (data_telefono.Count() > 0)
                {
                    voceRegistro.Telefono = data_telefono.First().Telefono;
                }

                // Consenso
                var data_consenso = from scheda in schede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                            where scheda.Element("ConsensoGestioneIntegrata") != null && scheda.Element("ConsensoGestioneIntegrata").Value != string.Empty && scheda.Element("CodicePaziente").Value == assistito.CodicePaziente
                            select new Assistito(scheda) into s
                            orderby s.DataVisita descending
                            select s;
                if (data_consenso.Count() > 0)
                {
                    // Consenso takes the ConsensoInformato property of the newest record whose
                    // ConsensoGestioneIntegrata element is non-empty.
                    voceRegistro.Consenso = data_consenso.First().ConsensoInformato;
                }

                // Rows are appended in the order of the patients query, i.e. by descending latest
                // visit date.
                registro.Add(voceRegistro);
            }
        }

        /* Remove problematic patterns from file coming from previous versions
        * There are three problems:
        * 1) invalid characters (&)
        * 2) the end-line character (\n) is written as 0x0d instead of 0x0a by some operating systems
        * 3) some tags use upper case letters or numerals
        */

        // This replace function operates on the carriage returns
        private static string ReplaceLinefeed(Match m)
        {
            // Called once per match of a digit followed by a line feed (0x0a, the character the
            // "[0-9]\n" pattern matches). For "12\n5" the match is "2\n", which becomes "2,",
            // giving "12,5", so a number split across lines is rejoined with a comma as decimal
            // mark.
            char occurrence = Convert.ToChar(0x0a);
            // A comma, the same decimal separator that CheckTags produces when it rewrites dots.
            char substitute = Convert.ToChar(",");

            // Get the match string
            string x = m.ToString();

            // Replace '\n' with ','
            x = x.Replace(occurrence, substitute);

            // Return the result
            return x;
        }

        // This replace function operates on the tags
        private static string CheckTags(Match m)
        {

            // Only the out target of TryParse; CheckTags uses the parse as a yes/no test and
            // discards the number.
            double result = 0;

            // Get the match string
            string entireMatch = m.ToString();

            // Extract de different substrings
            string firstTagString;
            string interTagString;
            string lastTagString;
            string replaceString;

            try
            {
                // Splits the match into opening tag (up to the first '>'), inner text, and closing
                // tag (from the last '<' to the last '>'). For "<Peso>72.5</Peso>" that gives
                // "<Peso>", "72.5" and "</Peso>".
                firstTagString = entireMatch.Substring(0, entireMatch.IndexOf(">") + 1);
                interTagString = entireMatch.Substring(entireMatch.IndexOf(">") + 1, entireMatch.LastIndexOf("<") - entireMatch.IndexOf(">") - 1);
                lastTagString = entireMatch.Substring(entireMatch.LastIndexOf("<"), entireMatch.LastIndexOf(">") - entireMatch.LastIndexOf("<") + 1);

                // Replace accented letters with their non accented equivalent
                firstTagString = firstTagString.Replace("à", "a").Replace("è", "e").Replace("é", "e").Replace("ì", "i").Replace("ò", "o").Replace("ù", "u");
                // Accents are removed from both tags only, not from the inner text, so an opening
                // tag written <Età> becomes <Eta> and can reach the "<Eta>" case below.
                lastTagString = lastTagString.Replace("à", "a").Replace("è", "e").Replace("é", "e").Replace("ì", "i").Replace("ò", "o").Replace("ù", "u");

                // Check for particular XML tags
                switch (firstTagString)
                {
                    // Systolic pressure
                    case "<PASistolicaPrimaMisurazione>":

                        // Every numeric case works the same way: dots become commas, and if the
                        // result still does not parse under the current culture, every character
                        // but digits and commas is dropped. Example: "72.5" becomes "72,5", and
                        // "120 mmHg" fails to parse and becomes "120". Empty text is left empty.
                        if (interTagString != "")
                        {
                            interTagString = interTagString.Replace(".", ",");
                            if (!Double.TryParse(interTagString, out result))
                                interTagString = Regex.Replace(interTagString, "[^0-9,]", "");
                        }

                        break;

                    case "<PASistolicaSecondaMisurazione>":

                        if (interTagString != "")
                        {
                            interTagString = interTagString.Replace(".", ",");
                            if (!Double.TryParse(interTagString, out result))
                                interTagString = Regex.Replace(interTagString, "[^0-9,]", "");
                        }

                        break;

                    // Diastolic pressure
                    case "<PADiastolicaPrimaMisurazione>":

                        // Diastolic readings and the other measurements below are cleaned the same
                        // way even though RiempiRegistro does not read them.
                        if (interTagString != "")
                        {
                            interTagString = interTagString.Replace(".", ",");
                            if (!Double.TryParse(interTagString, out result))
                                interTagString = Regex.Replace(interTagString, "[^0-9,]", "");
                        }

                        break;

                    case "<PADiastolicaSecondaMisurazione>":

                        if (interTagString != "")
                        {
                            interTagString = interTagString.Replace(".", ",");
                            if (!Double.TryParse(interTagString, out result))
                                interTagString = Regex.Replace(interTagString, "[^0-9,]", "");
                        }

                        break;

                    // Abdominal circumference
                    case "<CirconferenzaAddome>":

                        if (interTagString != "")
                        {
                            interTagString = interTagString.Replace(".", ",");
                            if (!Double.TryParse(interTagString, out result))
                                interTagString = Regex.Replace(interTagString, "[^0-9,]", "");
                        }

                        break;

                    // HDL
                    case "<ColesteroloHDL>":

                        if (interTagString != "")
                        {
                            interTagString = interTagString.Replace(".", ",");
                            if (!Double.TryParse(interTagString, out result))
                                interTagString = Regex.Replace(interTagString, "[^0-9,]", "");
                        }

                        break;

                    // Total cholesterol
                    case "<ColesteroloTotale>":

                        if (interTagString != "")
                        {
                            interTagString = interTagString.Replace(".", ",");
                            if (!Double.TryParse(interTagString, out result))
                                interTagString = Regex.Replace(interTagString, "[^0-9,]", "");
                        }

                        break;

                    // Triglycerides
                    case "<Trigliceridemia>":

                        if (interTagString != "")
                        {
                            interTagString = interTagString.Replace(".", ",");
                            if (!Double.TryParse(interTagString, out result))
                                interTagString = Regex.Replace(interTagString, "[^0-9,]", "");
                        }

                        break;

                    // LDL pre-treatment
                    case "<LivelloLDLPreTrattamento>":

                        if (interTagString != "")
                        {
                            interTagString = interTagString.Replace(".", ",");
                            if (!Double.TryParse(interTagString, out result))
                                interTagString = Regex.Replace(interTagString, "[^0-9,]", "");
                        }

                        break;

                    // LDL target
                    case "<TargetLDL>":

                        if (interTagString != "")
                        {
                            interTagString = interTagString.Replace(".", ",");
                            if (!Double.TryParse(interTagString, out result))
                                interTagString = Regex.Replace(interTagString, "[^0-9,]", "");
                        }

                        break;

                    // LDL reduction target
                    case "<RiduzioneLDLTarget>":

                        if (interTagString != "")
                        {
                            interTagString = interTagString.Replace(".", ",");
                            if (!Double.TryParse(interTagString, out result))
                                interTagString = Regex.Replace(interTagString, "[^0-9,]", "");
                        }

                        break;

                    // Age
                    case "<Eta>":

                        // Only the unaccented form reaches this case, because the accent
                        // replacement above runs before the switch.
                        if (interTagString != "")
                        {
                            interTagString = interTagString.Replace(".", ",");
                            if (!Double.TryParse(interTagString, out result))
                                interTagString = Regex.Replace(interTagString, "[^0-9,]", "");
                        }

                        break;

                    // Weight
                    case "<Peso>":

                        if (interTagString != "")
                        {
                            interTagString = interTagString.Replace(".", ",");
                            if (!Double.TryParse(interTagString, out result))
                                interTagString = Regex.Replace(interTagString, "[^0-9,]", "");
                        }

                        break;

                    // Height
                    case "<Altezza>":

                        if (interTagString != "")
                        {
                            interTagString = interTagString.Replace(".", ",");
                            if (!Double.TryParse(interTagString, out result))
                                interTagString = Regex.Replace(interTagString, "[^0-9,]", "");
                        }

                        break;

                    // Any other opening tag keeps its inner text unchanged. This includes a listed
                    // tag that carries attributes or spaces, since the case labels compare the
                    // whole opening tag string.
                    default:
                        break;
                }

                // Return the result
                replaceString = firstTagString + interTagString + lastTagString;
            }

            catch
            {
                // Any exception while splitting or cleaning returns the match untouched, so one
                // malformed element passes through instead of stopping the whole rewrite.
                replaceString = entireMatch;
            }

            return replaceString;

        }   // End CheckTags


        /// <summary>
        /// Reads the whole file into memory and fixes it as plain text before any XML parsing,
        /// since some of these problems would make XmlReader reject the document. The order
        /// matters: '&amp;' removal, then the duplicated closing tag, then rejoining numbers split
        /// by a line feed, and only then the tag pass. That last pass uses '.*?', which cannot
        /// cross a line break and would miss values still spanning two lines.
        /// </summary>
        private static XmlReader ClearUpXML(string fileXML)
        {
            // Substitution pattern
            Regex subst = new Regex("[0-9]\n");

            // Substitution pattern
            Regex subst3 = new Regex("<([A-Z][A-Z0-9]*)[^>]*>(.*?)</([A-Z][A-Z0-9]*)[^>]*>");

            // Read the file and display it line by line.
            TextReader tr = new StreamReader(fileXML);

            // Remove all problematic characters
            string test = tr.ReadToEnd();
            // The file is closed here; from now on only the in-memory string is rewritten.
            tr.Close();
            // Every '&' is deleted, including any that begin an entity reference, because the text
            // is not parsed yet at this point.
            test = test.Replace("&", "");

            // fix a problem with quick-MA
            test = test.Replace("</TipoMisurazionePressione>\n</TipoMisurazionePressione>", "</TipoMisurazionePressione>");

            // Replace \n in integer or real numbers
            test = subst.Replace(test, new MatchEvaluator(ReplaceLinefeed));

            // Remove problematic words in XML tags. 
            test = subst3.Replace(test, new MatchEvaluator(CheckTags));

            // Create and return an Xml reader
            return XmlReader.Create(new StringReader(test));

        }   // End ClearUpXML


        /// <summary>
        /// Loads and fills the register when initialization ends, after base.EndInit. The path adds
        /// a backslash only when the Personal folder path lacks one. A missing file or a parse
        /// error is caught and shown in the status bar, leaving registroPazientiQuick null.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();

            try
            {
                // Get patients list from the XML
                registroPazienti = XDocument.Load(ClearUpXML((Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? 
                        Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\SchedeDislipidemieAudit.xml" : 
                        Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\SchedeDislipidemieAudit.xml")));

                // Set right after a successful load, before the medico check, so this message
                // stays even when the physician name then turns out to be missing.
                statusBarItem.Content = "SchedeDislipidemieAudit.xml caricato";

                // Get the name of the physician
                if (registroPazienti.Root.Attribute("medico") != null)
                {
                    // Creating the list and binding it to listView happen only in this branch;
                    // without the attribute the list view stays without data.
                    medico = registroPazienti.Root.Attribute("medico").Value; 

                    registroPazientiQuick = new List<RegistroPatologia>();
                    // listView receives the same instance the XML save handlers read, filled
                    // before it is bound.
                    RiempiRegistro(registroPazientiQuick, registroPazienti, medico);

                    listView.ItemsSource = registroPazientiQuick;
                }
                else
                {
                    MessageBox.Show("Non è presente il nominativo del medico nell'audit. Si prega di esportare nuovamente.", "Errore");
                }
            }

            catch (Exception ex)
            {
                // An exception inside RiempiRegistro lands here too, after registroPazientiQuick
                // was created, so the list can be non-null and partly filled while listView
                // remains unbound.
                statusBarItem.Content = "ERRORE: " + ex.Message;
            }
        }

        private void menuItemStampa_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.PrintDialog pd1 = new System.Windows.Controls.PrintDialog();
            // ShowDialog returns a nullable bool; .Value is true only when the user confirms, and
            // then the element named registro is sent to the printer.
            if (pd1.ShowDialog().Value)
            {
                pd1.PrintVisual(registro, "QuickDislipidemie 2");
            }

        }   // End menuItemStampa_Click

        /// <summary>
        /// Writes the basic patient register (names, fiscal code, patient code, age, sex) from
        /// registroPazientiQuick, with a fixed Patologia value in every entry. The document is
        /// assembled in memory before the save dialog opens, and nothing is written if the user
        /// cancels.
        /// </summary>
        private void menuItemSalvaRegistroXML_Click(object sender, RoutedEventArgs e)
        {
            XDocument scheda = new XDocument();
            scheda.AddFirst(new XElement("RegistroPazienti"));
            XElement root = scheda.Root;

            // A null list means EndInit never built the register, so the handler does nothing.
            if (registroPazientiQuick == null)
                return;

            foreach (RegistroPatologia paziente in registroPazientiQuick)
            {
                // Age goes out through EtaString rather than Età; the string form is the one every
                // export uses.
                root.Add(new XElement("Paziente",
                    new XElement("Patologia", "Dislipidemia"),
                    new XElement("Nome", paziente.Nome),
                    new XElement("Cognome", paziente.Cognome),
                    new XElement("CodiceFiscale", paziente.CodiceFiscale),
                    new XElement("CodicePaziente", paziente.CodicePaziente),
                    new XElement("Eta", paziente.EtaString),
                    new XElement("Sesso", paziente.Sesso)));
            }

#region Salvataggio del file

            SaveFileDialog sfd1 = new SaveFileDialog();
            sfd1.Filter = "Registro Pazienti (*.xml)|*.xml";
            sfd1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            sfd1.FileName = "RegistroPazientiDislipidemie.xml";

            if (sfd1.ShowDialog().Value)
            {
                try
                {
                    // Save failures, such as a locked or read-only file, are reported in a message
                    // box instead of propagating.
                    scheda.Save(sfd1.FileName);
                }
                catch (Exception except)
                {
                    MessageBox.Show("Non è possibile salvare il file: " + except.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            } // end if
 
#endregion

        }   // end menuItemSalvaRegistroXML_Click

        /// <summary>
        /// Exports the same basic fields as the XML register as one semicolon-separated line per
        /// patient with a trailing semicolon. Its rows come from listView.Items rather than
        /// registroPazientiQuick.
        /// </summary>
        private void menuItemEsportaInTesto_Click(object sender, RoutedEventArgs e)
        {
            // Any exception, including a failed write, is discarded without a message, unlike the
            // pathology exports further down.
            try
            {
                // Check if the program subfolder exists: if not, create it
                DirectoryInfo diCartella = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                // CreateSubdirectory returns the folder if it already exists, so repeated exports
                // do not fail here; the dialog itself still opens in the Personal folder.
                diCartella.CreateSubdirectory("belraRio\\QuickDislipidemie 2");

                SaveFileDialog sfd1 = new SaveFileDialog();
                sfd1.Filter = "Registro Pazienti (*.txt)|*.txt";
                sfd1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                sfd1.FileName = "RegistroPazientiDislipidemie.txt";

                if (sfd1.ShowDialog().Value)
                {
                    // StreamWriter writes UTF-8 by default; each line starts with the fixed label
                    // "Dislipidemia".
                    StreamWriter writer = new StreamWriter(sfd1.FileName);

                    foreach (RegistroPatologia paziente in listView.Items)
                    {
                        writer.WriteLine("Dislipidemia;" + paziente.Cognome + ";" + paziente.Nome + ";" + paziente.CodiceFiscale + ";" + paziente.CodicePaziente + ";" + paziente.EtaString + ";" + paziente.Sesso + ";");
                    }

                    writer.Close();
                }
            }

            catch (Exception) { }
        }   // End menuItemEsportaInTesto_Click

        /// <summary>
        /// Builds a one-sheet workbook with the CarlosAg ExcelXmlWriter library, holding a header
        /// row and one row per list item, and saves it under an .xls name. Any exception is
        /// swallowed silently.
        /// </summary>
        private void menuItemEsportaInExcel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Check if the program subfolder exists: if not, create it
                DirectoryInfo diCartella = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                diCartella.CreateSubdirectory("belraRio\\QuickDislipidemie 2");

                SaveFileDialog sfd1 = new SaveFileDialog();
                sfd1.Filter = "Registro Pazienti (*.xls)|*.xls";
                sfd1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                sfd1.FileName = "RegistroPazientiDislipidemie.xls";

                if (sfd1.ShowDialog().Value)
                {
                    Workbook book1 = new Workbook();

                    // Styles
                    WorksheetStyle HeaderStyle1 = book1.Styles.Add("HeaderStyle");
                    // Cells refer to styles by ID, so the "HeaderStyle" and "Default" strings in
                    // the cell constructors must match the names given to Styles.Add.
                    HeaderStyle1.Font.FontName = "Tahoma";
                    HeaderStyle1.Font.Size = 12;
                    HeaderStyle1.Font.Bold = true;
                    HeaderStyle1.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                    WorksheetStyle Style1 = book1.Styles.Add("Default");
                    Style1.Font.FontName = "Tahoma";
                    Style1.Font.Size = 10;

                    // Solo un foglio di lavoro
                    Worksheet sheet1 = book1.Worksheets.Add("Registro Paziente");
                    // Header cells and the per-patient cells below must stay in the same order, or
                    // the columns will be mislabeled.
                    WorksheetRow row1 = sheet1.Table.Rows.Add();
                    row1.Cells.Add(new WorksheetCell("Patologia", "HeaderStyle"));
                    row1.Cells.Add(new WorksheetCell("Cognome", "HeaderStyle"));
                    row1.Cells.Add(new WorksheetCell("Nome", "HeaderStyle"));
                    row1.Cells.Add(new WorksheetCell("Codice Fiscale", "HeaderStyle"));
                    row1.Cells.Add(new WorksheetCell("Codice Paziente", "HeaderStyle"));
                    row1.Cells.Add(new WorksheetCell("Età", "HeaderStyle"));
                    row1.Cells.Add(new WorksheetCell("Sesso", "HeaderStyle"));

                    foreach (RegistroPatologia paziente in listView.Items)
                    {
                        WorksheetRow row2 = sheet1.Table.Rows.Add();
                        row2.Cells.Add(new WorksheetCell("Dislipidemia", "Default"));
                        row2.Cells.Add(new WorksheetCell(paziente.Cognome, "Default"));
                        row2.Cells.Add(new WorksheetCell(paziente.Nome, "Default"));
                        row2.Cells.Add(new WorksheetCell(paziente.CodiceFiscale, "Default"));
                        row2.Cells.Add(new WorksheetCell(paziente.CodicePaziente, "Default"));
                        row2.Cells.Add(new WorksheetCell(paziente.EtaString, "Default"));
                        row2.Cells.Add(new WorksheetCell(paziente.Sesso, "Default"));
                    }

                    // The workbook is built entirely in memory and written by this single Save
                    // call.
                    book1.Save(sfd1.FileName);
                }

            }

            catch (Exception) { }
        }   // End menuItemEsportaInExcel_Click

        private void menuItemEsportaInPdf_Click(object sender, RoutedEventArgs e)
        {
        }   // End menuItemEsportaInPdf_Click


        // Chiede all'utente il codice della regione ove il medico esercita
        // Restituisce
        //      codice regionale se i parametri sono stati inseriti
        //      stringa vuota se l'operazione è stata annullata

        private string chiediCodiceRegionale()
        {
            // Chiede all'utente il codice della regione ove il medico esercita
            if (Properties.Settings.Default.RegionalCode == string.Empty)
            {
                // The dialog is shown only while the stored RegionalCode setting is empty; once it
                // holds a value that value is returned directly.
                CodiceRegionale dialog = new CodiceRegionale();
                dialog.ShowDialog();

                // DialogResult is a nullable bool; only true returns App.CodiceRegionaleMedico,
                // while cancelling or closing yields an empty string, which every caller treats as
                // a signal to stop.
                if (dialog.DialogResult.GetValueOrDefault() && dialog.DialogResult.HasValue)
                    return App.CodiceRegionaleMedico;
                else
                    return string.Empty;
            }

            else
                return Properties.Settings.Default.RegionalCode;
        }

        // SalvaRegistroPatologiaXML
        // Salva il Registro Patologia in un file xml
        private void menuItemSalvaRegistroPatologiaXML_Click(object sender, RoutedEventArgs e)
        {
            // Writes the full pathology register: for each patient the codes, the visit date and
            // all clinical values chosen by RiempiRegistro. The regional code goes in as
            // CodiceMedico, and CodiceASL is always empty.
            string codiceRegionale = string.Empty;

            // The null check comes before the code request, so the dialog never appears when there
            // is nothing to save.
            if (registroPazientiQuick == null)
                return;

#region Codice Regione
            // Chiede all'utente il codice della regione ove il medico esercita
            codiceRegionale = chiediCodiceRegionale();
#endregion

            // An empty code means the request was cancelled, and the handler ends without building
            // or writing anything.
            if (codiceRegionale != string.Empty)
            {
                XDocument scheda = new XDocument();
                scheda.AddFirst(new XElement("RegistroPatologia"));
                XElement root = scheda.Root;

                foreach (RegistroPatologia paziente in registroPazientiQuick)
                {
                    // Numeric values go out through their ...String properties. The treatment flag
                    // is written under the name TrattamentoAntipertensivo, although it was read
                    // from TerapiaAntipertensivaInCorso.
                    root.Add(new XElement("Paziente",
                        new XElement("CodicePaziente", paziente.CodicePaziente),
                        new XElement("CodiceMedico", codiceRegionale),
                        new XElement("CodiceASL", ""),
                        new XElement("DataVisita", paziente.DataVisitaString),
                        new XElement("Sesso", paziente.Sesso),
                        new XElement("Eta", paziente.EtaString),
                        new XElement("CalcoloRCVCartaCuoreISS", paziente.RCVCartaString),
                        new XElement("Diabete", paziente.Diabete),
                        new XElement("Fumo", paziente.Fumo),
                        new XElement("PASistolicaPrimaMisurazione", paziente.PASString),
                        new XElement("ColesteroloTotale", paziente.ColesteroloTotaleString),
                        new XElement("TrattamentoAntipertensivo", paziente.TerapiaIpertensiva.ToString()),
                        new XElement("PASistolicaSecondaMisurazione", paziente.PAS2String),
                        new XElement("ColesteroloHDL", paziente.ColesteroloHDLString),
                        new XElement("CalcoloRCVIndividualeCuoreISS", paziente.RCVIndividualeString),
                        new XElement("Trigliceridemia", paziente.TrigliceridemiaString),
                        new XElement("ColesteroloLDL", paziente.ColesteroloLDLString)));
                }

#region Salvataggio del file

                SaveFileDialog sfd1 = new SaveFileDialog();
                sfd1.Filter = "Registro Patologia (*.xml)|*.xml";
                sfd1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // The regional code is embedded in the suggested name, e.g. code 123 gives
                // RegistroPatologiaDislipidemie_123.xml.
                sfd1.FileName = "RegistroPatologiaDislipidemie_" + codiceRegionale + ".xml";

                if (sfd1.ShowDialog().Value)
                {
                    try
                    {
                        scheda.Save(sfd1.FileName);
                    }
                    catch (Exception except)
                    {
                        MessageBox.Show("Non è possibile salvare il file: " + except.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                } // end if

#endregion


            }   // End if

        }   // end menuItemSalvaRegistroPatologiaXML_Click

        // menuItemEsportaPatologiaInTesto_Click
        // Esporta il Registro della Patologia in formato testo
        private void menuItemEsportaPatologiaInTesto_Click(object sender, RoutedEventArgs e)
        {
            // Writes the pathology register as semicolon text with the same 17 fields, in the same
            // order, as the XML version. Unlike that handler it reads listView.Items and does not
            // check the list for null. Errors, including a cancelled code request's absence of
            // output, end quietly or in a message box.
            try
            {
                string codiceRegionale = string.Empty;

    #region Codice Regione
                   // Chiede all'utente il codice della regione ove il medico esercita
                codiceRegionale = chiediCodiceRegionale();
    #endregion

                if (codiceRegionale != string.Empty)
                {
                    // Check if the program subfolder exists: if not, create it
                    DirectoryInfo diCartella = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                    diCartella.CreateSubdirectory("belraRio\\QuickDislipidemie 2");

                    SaveFileDialog sfd1 = new SaveFileDialog();
                    sfd1.Filter = "Registro Paatologia (*.txt)|*.txt";
                    sfd1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    sfd1.FileName = "RegistroPatologiaDislipidemie_" + codiceRegionale + ".txt";

                    if (sfd1.ShowDialog().Value)
                    {
                        StreamWriter writer = new StreamWriter(sfd1.FileName);

                        foreach (RegistroPatologia paziente in listView.Items)
                        {
                            // The ";;" leaves the ASL column empty. Each line holds the patient
                            // code, the regional code, the empty ASL field and the visit date,
                            // then 13 more values, each followed by a semicolon.
                            writer.WriteLine(paziente.CodicePaziente + ";" + codiceRegionale + ";;" +
                                paziente.DataVisitaString + ";" +
                                paziente.Sesso + ";" +
                                paziente.EtaString + ";" +
                                paziente.RCVCartaString + ";" +
                                paziente.Diabete + ";" +
                                paziente.Fumo + ";" +
                                paziente.PASString + ";" +
                                paziente.ColesteroloTotaleString + ";" +
                                paziente.TerapiaIpertensiva.ToString() + ";" +
                                paziente.PAS2String + ";" +
                                paziente.ColesteroloHDLString + ";" +
                                paziente.RCVIndividualeString + ";" +
                                paziente.TrigliceridemiaString + ";" +
                                paziente.ColesteroloLDLString + ";");
                            }

                        writer.Close();
                    }
                }
            }

            catch (Exception except)
            {
                MessageBox.Show("Non è possibile salvare il file: " + except.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }

        }   // End menuItemEsportaPatologiaInTesto_Click

        // menuItemEsportaPatologiaInExcel_Click
        // Esporta il Registro in formato Excel
        private void menuItemEsportaPatologiaInExcel_Click(object sender, RoutedEventArgs e)
        {
            // Same 17 columns as the text and XML pathology exports, under a bold centred header
            // row. A cancelled code request or save dialog writes nothing, and exceptions are
            // shown in a message box.
            try
            {
                string codiceRegionale = string.Empty;

    #region Codice Regione
                // Chiede all'utente il codice della regione ove il medico esercita
                codiceRegionale = chiediCodiceRegionale();
    #endregion

                if (codiceRegionale != string.Empty)
                {
                    // Check if the program subfolder exists: if not, create it
                    DirectoryInfo diCartella = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                    diCartella.CreateSubdirectory("belraRio\\QuickDislipidemie 2");

                    SaveFileDialog sfd1 = new SaveFileDialog();
                    sfd1.Filter = "Registro Patologia (*.xls)|*.xls";
                    sfd1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    sfd1.FileName = "RegistroPatologiaDislipidemie_" + codiceRegionale + ".xls";

                    if (sfd1.ShowDialog().Value)
                    {
                        Workbook book1 = new Workbook();

                        // Styles
                        WorksheetStyle HeaderStyle1 = book1.Styles.Add("HeaderStyle");
                        HeaderStyle1.Font.FontName = "Tahoma";
                        HeaderStyle1.Font.Size = 12;
                        HeaderStyle1.Font.Bold = true;
                        HeaderStyle1.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                        WorksheetStyle Style1 = book1.Styles.Add("Default");
                        Style1.Font.FontName = "Tahoma";
                        Style1.Font.Size = 10;

                        // Solo un foglio di lavoro
                        Worksheet sheet1 = book1.Worksheets.Add("Registro Paziente");
                        WorksheetRow row1 = sheet1.Table.Rows.Add();
                        // Header order mirrors the data cells added per patient below; changing
                        // one side requires changing the other.
                        row1.Cells.Add(new WorksheetCell("Codice Paziente", "HeaderStyle"));
                        row1.Cells.Add(new WorksheetCell("Codice Medico", "HeaderStyle"));
                        row1.Cells.Add(new WorksheetCell("Codice ASL", "HeaderStyle"));
                        row1.Cells.Add(new WorksheetCell("Data Visita", "HeaderStyle"));
                        row1.Cells.Add(new WorksheetCell("Sesso", "HeaderStyle"));
                        row1.Cells.Add(new WorksheetCell("Età", "HeaderStyle"));
                        row1.Cells.Add(new WorksheetCell("RCV Carta Cuore ISS", "HeaderStyle"));
                        row1.Cells.Add(new WorksheetCell("Diabete", "HeaderStyle"));
                        row1.Cells.Add(new WorksheetCell("Fumo", "HeaderStyle"));
                        row1.Cells.Add(new WorksheetCell("PAS 1a", "HeaderStyle"));
                        row1.Cells.Add(new WorksheetCell("Colesterolo Totale", "HeaderStyle"));
                        row1.Cells.Add(new WorksheetCell("Tratt. Antipertensivo", "HeaderStyle"));
                        row1.Cells.Add(new WorksheetCell("PAS 2a", "HeaderStyle"));
                        row1.Cells.Add(new WorksheetCell("Colesterolo HDL", "HeaderStyle"));
                        row1.Cells.Add(new WorksheetCell("RCV Individuale Cuore ISS", "HeaderStyle"));
                        row1.Cells.Add(new WorksheetCell("Trigliceridemia", "HeaderStyle"));
                        row1.Cells.Add(new WorksheetCell("Colesterolo LDL", "HeaderStyle"));

                        foreach (RegistroPatologia paziente in listView.Items)
                        {
                            WorksheetRow row2 = sheet1.Table.Rows.Add();
                            row2.Cells.Add(new WorksheetCell(paziente.CodicePaziente, "Default"));
                            row2.Cells.Add(new WorksheetCell(codiceRegionale, "Default"));
                            // Empty ASL cell, matching the empty CodiceASL in the other pathology
                            // formats.
                            row2.Cells.Add(new WorksheetCell(String.Empty, "Default"));
                            row2.Cells.Add(new WorksheetCell(paziente.DataVisitaString, "Default"));
                            row2.Cells.Add(new WorksheetCell(paziente.Sesso, "Default"));
                            row2.Cells.Add(new WorksheetCell(paziente.EtaString, "Default"));
                            row2.Cells.Add(new WorksheetCell(paziente.RCVCartaString, "Default"));
                            row2.Cells.Add(new WorksheetCell(paziente.Diabete, "Default"));
                            row2.Cells.Add(new WorksheetCell(paziente.Fumo, "Default"));
                            row2.Cells.Add(new WorksheetCell(paziente.PASString, "Default"));
                            row2.Cells.Add(new WorksheetCell(paziente.ColesteroloTotaleString, "Default"));
                            row2.Cells.Add(new WorksheetCell(paziente.TerapiaIpertensiva.ToString(), "Default"));
                            row2.Cells.Add(new WorksheetCell(paziente.PAS2String, "Default"));
                            row2.Cells.Add(new WorksheetCell(paziente.ColesteroloHDLString, "Default"));
                            row2.Cells.Add(new WorksheetCell(paziente.RCVIndividualeString, "Default"));
                            row2.Cells.Add(new WorksheetCell(paziente.TrigliceridemiaString, "Default"));
                            row2.Cells.Add(new WorksheetCell(paziente.ColesteroloLDLString, "Default"));
                        }

                        book1.Save(sfd1.FileName);
                    }
                }

            }

        catch (Exception except)
        {
            MessageBox.Show("Non è possibile salvare il file: " + except.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
        }   // End menuItemEsportaPatologiaInExcel_Click

        /// <summary>
        /// If any owned window of type StampaMaschera is open, each such window is restored and
        /// focused instead of opening another. Otherwise a StampaRegistroPazienti is created, owned
        /// by this window, and shown without blocking. The list handed over is null if loading
        /// failed.
        /// </summary>
        private void menuItemStampaRegistroPazienti_Click(object sender, RoutedEventArgs e)
        {
            bool doppiaStampa = false;
            foreach (Window finestra in this.OwnedWindows)
            {
                if (finestra is StampaMaschera)
                {
                    finestra.WindowState = WindowState.Normal;
                    finestra.Focus();

                    // The loop does not stop at a match, so several open StampaMaschera windows
                    // would all be restored.
                    doppiaStampa = true;
                }   // End if
            }   // End foreach

            if (!doppiaStampa)
            {
                StampaRegistroPazienti opRP = new StampaRegistroPazienti(registroPazientiQuick);
                // Setting Owner adds the new window to OwnedWindows, which is what the check above
                // scans on the next click.
                opRP.Owner = this;
                opRP.Show();
            }
        }

        /// <summary>
        /// Same duplicate-window guard as the patient register print. The regional code is asked
        /// for only when no StampaMaschera is open, and a cancelled request opens nothing.
        /// </summary>
        private void menuItemStampaRegistroPatologia_Click(object sender, RoutedEventArgs e)
        {
            bool doppiaStampa = false;
            foreach (Window finestra in this.OwnedWindows)
            {
                if (finestra is StampaMaschera)
                {
                    finestra.WindowState = WindowState.Normal;
                    finestra.Focus();

                    doppiaStampa = true;
                }   // End if
            }   // End foreach

            if (!doppiaStampa)
            {
                string codiceRegionale = string.Empty;

    #region Codice Regione
            // Chiede all'utente il codice della regione ove il medico esercita
                codiceRegionale = chiediCodiceRegionale();
    #endregion

                if (codiceRegionale != string.Empty)
                {
                    // The code is handed to the print window together with the list, as the file
                    // exports also put it in every row.
                    StampaRegistroPatologia stampaRP = new StampaRegistroPatologia(registroPazientiQuick, codiceRegionale);
                    stampaRP.Owner = this;
                    stampaRP.Show();
                }

            }   // End if
        }

    }
}
