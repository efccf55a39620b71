/*
 * Loads the saved audit file of patient records from the user's documents folder, repairs its raw
 * text so it can be parsed as XML, and uses the result to set up the audit window. ClearUpXML
 * reads the whole file and runs a fixed sequence of text edits. CheckTags and ReplaceLinefeed
 * serve as regex match evaluators inside that sequence. The constructor then restores the date
 * filters and the doctor from root attributes of the document kept in elencoPazienti.
 * RiempiFiltroAutori lists the distinct authors, and CalcolaRisultati computes the results for the
 * chosen author, both at startup and whenever the author selection changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using System.Web.Services.Description;
using System.Text.RegularExpressions;
using System.IO;
using System.ComponentModel;
using CarlosAg.ExcelXmlWriter;
using System.Xml;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Interaction logic for Audit.xaml
    /// </summary>
    public partial class Audit : Window
    {
        /// <summary>
        /// Filled from the root "medico" attribute when it exists; otherwise it stays empty.
        /// </summary>
        string medico = string.Empty;
        /// <summary>
        /// Holds every filter button of the window in one collection; it is empty until
        /// InitializeListOfButtons runs.
        /// </summary>
        List<Button> listOfAllButtons = new List<Button>();
        /// <summary>
        /// Current sort direction, starting as Descending.
        /// </summary>
        ListSortDirection lastDirection = ListSortDirection.Descending;

        public Audit()
        {
            // InitializeComponent must run first, because the named buttons gathered by
            // InitializeListOfButtons are only assigned once the XAML is loaded.
            InitializeComponent();
            InitializeListOfButtons();

            //... assegno i valori ai filtri (date): da file ove salvate oppure quelle di default
            try
            {
                // The document is built from the repaired text rather than the file itself, so
                // malformed numeric values and stray ampersands are handled before parsing. The
                // branch only ensures exactly one backslash between the documents folder and the
                // relative path.
                elencoPazienti = XDocument.Load(ClearUpXML(
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ?
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\SchedeDislipidemieAudit.xml"
                    : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\SchedeDislipidemieAudit.xml"));

                // Reached only if reading, cleaning and parsing all succeeded.
                statusBarItem.Content = "SchedeDislipidemieAudit.xml caricato";

                // A missing or empty attribute leaves the date picker at its default value. A
                // non-empty value that Convert.ToDateTime cannot parse under the current culture
                // throws, which skips the rest of this block and the author filter.
                if (elencoPazienti.Root.Attribute("dataInizio") != null && elencoPazienti.Root.Attribute("dataInizio").Value != "")
                {
                    datePickerDataInizio.Value = Convert.ToDateTime(elencoPazienti.Root.Attribute("dataInizio").Value);
                }
                if (elencoPazienti.Root.Attribute("dataFine") != null && elencoPazienti.Root.Attribute("dataFine").Value != "")
                {
                    datePickerDataFine.Value = Convert.ToDateTime(elencoPazienti.Root.Attribute("dataFine").Value);
                }

                // Unlike the dates, only a missing attribute is guarded; an empty value is copied
                // as an empty string.
                if (elencoPazienti.Root.Attribute("medico") != null)
                {
                    medico = elencoPazienti.Root.Attribute("medico").Value;
                }
            }
            catch (Exception e)
            {
                // Any failure while loading or reading the attributes ends up here. The early
                // return leaves the author combo unfilled and no results computed.
                statusBarItem.Content = "ERRORE: " + e.Message;
                return;
            }

            //riempio il filtro autori (combo box)
            try
            {
                // The combo must be filled before CalcolaRisultati reads its Text, which
                // RiempiFiltroAutori leaves on "Tutti". Exceptions from either call are swallowed,
                // so the window still opens.
                RiempiFiltroAutori();
                CalcolaRisultati(comboBoxFiltroAutori.Text);
            }
            catch(Exception e)
            { 
            
            }

        }

        private void InitializeListOfButtons()
        {
            // Order has no meaning for the list; it only gathers the buttons so they can be
            // handled as a group.
            listOfAllButtons.AddRange(new Button[]
            {
                btnFiltraPercentualePazientiRCVIndividualeISS20_30,
                btnFiltraPercentualeFemmine,
                btnFiltraPercentualeMaschi,
                btnFiltraPercentualePazientiBMI,
                btnFiltraPercentualePazientiCirconferenzaAddome,
                btnFiltraPercentualePazientiColesteroloHDL,
                btnFiltraPercentualePazientiColesteroloLDL,
                btnFiltraPercentualePazientiColesteroloTotale,
                btnFiltraPercentualePazientiConBMI,
                btnFiltraPercentualePazientiConBMIFra25e27,
                btnFiltraPercentualePazientiConBMIFra27e30,
                btnFiltraPercentualePazientiConBMIMag30,
                btnFiltraPercentualePazientiConBMIMin25,
                btnFiltraPercentualePazientiConCalcoloRCVCartaISS,
                btnFiltraPercentualePazientiConCalcoloRCVIndividualeISS,
                btnFiltraPercentualePazientiConCAMag102,
                btnFiltraPercentualePazientiConCAMag88,
                btnFiltraPercentualePazientiConCLDL,
                btnFiltraPercentualePazientiConCLDL100_129,
                btnFiltraPercentualePazientiConCLDL130_160,
                btnFiltraPercentualePazientiConCLDL160,
                btnFiltraPercentualePazientiConCLDL70,
                btnFiltraPercentualePazientiConCLDL70_99,
                btnFiltraPercentualePazientiConCLDLPreTrattamento,
                btnFiltraPercentualePazientiConCLDLPreTrattamento100_129,
                btnFiltraPercentualePazientiConCLDLPreTrattamento130_160,
                btnFiltraPercentualePazientiConCLDLPreTrattamento160,
                btnFiltraPercentualePazientiConCLDLPreTrattamento70,
                btnFiltraPercentualePazientiConCLDLPreTrattamento70_99,
                btnFiltraPercentualePazientiConDiabete,
                btnFiltraPercentualePazientiConDiabeteEPregressoInfarto,
                btnFiltraPercentualePazientiConDislipidemiaFamiliare,
                btnFiltraPercentualePazientiConIperlipidemiaDaFarmaci,
                btnFiltraPercentualePazientiConIperlipidemiaIRC,
                btnFiltraPercentualePazientiConLivelloRCVPreTrattamentoAlto,
                btnFiltraPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto,
                btnFiltraPercentualePazientiConPrecedentiEventiCardiovascolari,
                btnFiltraPercentualePazientiConPregressoInfarto,
                btnFiltraPercentualePazientiConRegistrazioneLivelloRCVISS,
                btnFiltraPercentualePazientiConRegistrazioneRCVISS,
                btnFiltraPercentualePazientiFumatori,
                btnFiltraPercentualePazientiFumatoriFemmine,
                btnFiltraPercentualePazientiFumatoriMaschi,
                btnFiltraPercentualePazientiLivelloCLDL,
                btnFiltraPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100,
                btnFiltraPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100,
                btnFiltraPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70,
                btnFiltraPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70,
                btnFiltraPercentualePazientiPAD,
                btnFiltraPercentualePazientiPAS,
                btnFiltraPercentualePazientiRCVCartaISS20_30,
                btnFiltraPercentualePazientiRCVCartaISS30,
                btnFiltraPercentualePazientiRCVCartaISS5,
                btnFiltraPercentualePazientiRCVCartaISS5_20,
                btnFiltraPercentualePazientiRCVIndividualeISS3,
                btnFiltraPercentualePazientiRCVIndividualeISS3_20,
                btnFiltraPercentualePazientiRCVIndividualeISS30,
                btnFiltraPercentualePazientiTrattatiConAntipertensivi,
                btnFiltraPercentualePazientiTrattatiConAntipertensiviEPAS130,
                btnFiltraPercentualePazientiTrattatiConAntipertensiviEPAS140,
                btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzanti,
                btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130,
                btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160,
                btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160,
                btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70,
                btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100,
                btnFiltraPercentualePazientiTrigliceridemia,
                btnFiltraPercentualeRilevazioneEta,
                btnFiltraPercentualeRilevazioneSesso,
                btnFiltraTotalePazientiBMI,
                btnFiltraTotalePazientiColesterolo,
                btnFiltraTotalePazientiDiabete,
                btnFiltraTotalePazientiFumo,
                btnFiltraTotalePazientiGestitiConQuick,
                btnFiltraTotalePazientiGestitiConQuickEta,
                btnFiltraTotalePazientiGestitiConQuickSesso,
                btnFiltraTotalePazientiRischioCV,
                btnFiltraTotalePazientiTrattati,
                btnFiltraTotalePazientiUnaRegistrazione,
                btnFiltraPercentualePazientiConCoronopatia,
                btnFiltraTotalePazientiFRMultipli,
                btnFiltraPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140,
                btnFiltraPercentualePazientiConRCVMag20FumoCLDL100PASMag140,
                btnFiltraPercentualePazientiConRCVMag20FumoDiabetePASMag140,
                btnFiltraPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100,
                btnFiltraPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140,
                btnFiltraPercentualePazientiConRCVMag20FumoPASMag140,
                btnFiltraPercentualePazientiConRCVMag20FumoCLDLMag100,
                btnFiltraPercentualePazientiConRCVMag20DiabeteCLDLMag100,
                btnFiltraPercentualePazientiConRCVMag20DiabetePASMag140,
                btnFiltraPercentualePazientiConRCVMag20CLDLMag100PASMag140
            });
        }

        /// <summary>
        /// Match evaluator for the "[0-9]\n" pattern. It turns the line feed that follows a digit
        /// into a comma, so "65\n" becomes "65,".
        /// </summary>
        static string ReplaceLinefeed(Match m)
        {
            // Character code 10 is the line feed; the comma is produced by converting a
            // one-character string.
            char c = Convert.ToChar(10);
            char d = Convert.ToChar(",");
            string ReplaceLinefeed = m.ToString();
            ReplaceLinefeed = ReplaceLinefeed.Replace(c, d);
            return ReplaceLinefeed;
        }

        /// <summary>
        /// Match evaluator for one element whose opening and closing tags fall on the same line.
        /// For the numeric tags listed below, it repairs the text value so it parses as a number
        /// with a comma decimal separator. Any other element is returned with only its tag names
        /// de-accented.
        /// </summary>
        static string CheckTags(Match m)
        {
            // Only the success of TryParse matters; the parsed value itself is never used.
            double test = 0;
            string start;
            string end;
            string middle;
            string str = m.ToString();
            string CheckTags;

            try
            {
                //divido il tag nelle sue componenti:            
                start = str.Substring(0, str.IndexOf(">") + 1);
                // The value is everything between the first '>' and the last '<'. For
                // "<Peso>72</Peso>", start is "<Peso>", middle is "72" and end is "</Peso>".
                middle = str.Substring(str.IndexOf(">") + 1, str.LastIndexOf("<") - str.IndexOf(">") - 1);
                end = str.Substring(str.LastIndexOf("<"), str.LastIndexOf(">") - str.LastIndexOf("<") + 1);

                //normalizzo START e END (eliminando accentazioni)
                start = start.Replace("à", "a").Replace("è", "e").Replace("é", "e").Replace("ì", "i").Replace("ò", "o").Replace("ù", "u");
                // Only the tags are de-accented; the text value between them keeps its accents.
                end = end.Replace("à", "a").Replace("è", "e").Replace("é", "e").Replace("ì", "i").Replace("ò", "o").Replace("ù", "u");

                //gestisco algune casistiche di tag: controllo che il valore intermedio sia numerico
                switch (start)
                {
                    // Every case in this switch applies the same repair. First dots become commas.
                    // Then, if the value still does not parse as a double under the current
                    // culture, every character except digits and commas is dropped. "72.5 kg"
                    // becomes "72,5 kg", fails to parse, and ends as "72,5". Because start
                    // includes any attributes, a tag written with attributes matches no case and
                    // is left untouched.
                    case "<PASistolicaPrimaMisurazione>":
                        // An empty value is kept empty, with no attempt to parse it.
                        if (middle != "")
                        {
                            middle = middle.Replace(".", ",");
                            //se il tag contiene numeri
                            if (!double.TryParse(middle, out test))
                            {
                                // Stripping can leave an empty string, for example when the value
                                // holds only letters, and that empty value is written back.
                                middle = Regex.Replace(middle, "[^0-9,]", "");
                            }
                        }
                        break;

                    case "<PASistolicaSecondaMisurazione>":
                        if (middle != "")
                        {
                            middle = middle.Replace(".", ",");
                            //se il tag contiene numeri
                            if (!double.TryParse(middle, out test))
                            {
                                middle = Regex.Replace(middle, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<PADiastolicaPrimaMisurazione>":
                        if (middle != "")
                        {
                            middle = middle.Replace(".", ",");
                            //se il tag contiene numeri
                            if (!double.TryParse(middle, out test))
                            {
                                middle = Regex.Replace(middle, "[^0-9,]", "");
                            }
                        }
                        break;

                    case "<PADiastolicaSecondaMisurazione>":
                        if (middle != "")
                        {
                            middle = middle.Replace(".", ",");
                            //se il tag contiene numeri
                            if (!double.TryParse(middle, out test))
                            {
                                middle = Regex.Replace(middle, "[^0-9,]", "");
                            }
                        }
                        break;

                    case "<CirconferenzaAddome>":
                        if (middle != "")
                        {
                            middle = middle.Replace(".", ",");
                            //se il tag contiene numeri
                            if (!double.TryParse(middle, out test))
                            {
                                middle = Regex.Replace(middle, "[^0-9,]", "");
                            }
                        }
                        break;

                    case "<ColesteroloHDL>":
                        if (middle != "")
                        {
                            middle = middle.Replace(".", ",");
                            //se il tag contiene numeri
                            if (!double.TryParse(middle, out test))
                            {
                                middle = Regex.Replace(middle, "[^0-9,]", "");
                            }
                        }
                        break;

                    case "<ColesteroloTotale>":
                        if (middle != "")
                        {
                            middle = middle.Replace(".", ",");
                            //se il tag contiene numeri
                            if (!double.TryParse(middle, out test))
                            {
                                middle = Regex.Replace(middle, "[^0-9,]", "");
                            }
                        }
                        break;

                    case "<Trigliceridemia>":
                        if (middle != "")
                        {
                            middle = middle.Replace(".", ",");
                            //se il tag contiene numeri
                            if (!double.TryParse(middle, out test))
                            {
                                middle = Regex.Replace(middle, "[^0-9,]", "");
                            }
                        }
                        break;

                    case "<LivelloLDLPreTrattamento>":
                        if (middle != "")
                        {
                            middle = middle.Replace(".", ",");
                            //se il tag contiene numeri
                            if (!double.TryParse(middle, out test))
                            {
                                middle = Regex.Replace(middle, "[^0-9,]", "");
                            }
                        }
                        break;

                    case "<TargetLDL>":
                        if (middle != "")
                        {
                            middle = middle.Replace(".", ",");
                            //se il tag contiene numeri
                            if (!double.TryParse(middle, out test))
                            {
                                middle = Regex.Replace(middle, "[^0-9,]", "");
                            }
                        }
                        break;

                    case "<RiduzioneLDLTarget>":
                        if (middle != "")
                        {
                            middle = middle.Replace(".", ",");
                            //se il tag contiene numeri
                            if (!double.TryParse(middle, out test))
                            {
                                middle = Regex.Replace(middle, "[^0-9,]", "");
                            }
                        }
                        break;

                    case "<Eta>":
                        if (middle != "")
                        {
                            middle = middle.Replace(".", ",");
                            //se il tag contiene numeri
                            if (!double.TryParse(middle, out test))
                            {
                                middle = Regex.Replace(middle, "[^0-9,]", "");
                            }
                        }
                        break;
                    // Age, weight and height get the same numeric repair as the clinical
                    // measurements above.
                    case "<Peso>":
                        if (middle != "")
                        {
                            middle = middle.Replace(".", ",");
                            //se il tag contiene numeri
                            if (!double.TryParse(middle, out test))
                            {
                                middle = Regex.Replace(middle, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<Altezza>":
                        if (middle != "")
                        {
                            middle = middle.Replace(".", ",");
                            //se il tag contiene numeri
                            if (!double.TryParse(middle, out test))
                            {
                                middle = Regex.Replace(middle, "[^0-9,]", "");
                            }
                        }
                        break;
                }

                // The element is put back together from its three pieces, so the match is replaced
                // by text of the same shape.
                CheckTags = start + middle + end;
            }
            catch 
            {
                // If the tag cannot be split, for example because a Substring length comes out
                // negative, the original match text is returned unchanged.
                CheckTags = str;
            }

            return CheckTags;
        }

        /// <summary>
        /// Returns a reader over repaired text instead of the raw file. Each step works on the
        /// output of the previous one, so the order of the replacements matters.
        /// </summary>
        private static System.Xml.XmlReader ClearUpXML(string fileXML)
        {
            // Matches a digit immediately followed by a line feed.
            Regex exp = new Regex("[0-9]\n");
            // Matches an element whose name begins with an uppercase letter and that closes on the
            // same line. The lazy (.*?) does not cross line breaks, and no Singleline option is
            // set. Lowercase-initial tags are never matched.
            Regex exp2 = new Regex("<([A-Z][A-Z0-9]*)[^>]*>(.*?)</([A-Z][A-Z0-9]*)[^>]*>");//regular expression per l'analisi dei tag
            // The whole file is read into memory, and the reader is closed before any processing.
            TextReader reader = new StreamReader(fileXML);
            string text = reader.ReadToEnd();
            reader.Close();
            // Every '&' is removed outright rather than escaped, so an entity such as "&lt;" turns
            // into "lt;" in the text; this runs before the tag regex, so CheckTags never sees an
            // ampersand.
            text = text.Replace("&", ""); //il carettere "&" non viene ammesso dal convertitore XML corretto: lo sostituisco
            // Collapses a closing tag repeated on two consecutive lines into a single one; left as
            // is, the unmatched extra end tag would make the document ill-formed.
            text = text.Replace("</TipoMisurazionePressione>\n</TipoMisurazionePressione>", "</TipoMisurazionePressione>");
            // This runs before the tag regex on purpose. A value split across lines, such as
            // "<Eta>65\n</Eta>", becomes "<Eta>65,</Eta>" on one line, which exp2 can then match.
            text = exp.Replace(text, ReplaceLinefeed);
            // Each matched element is handed to CheckTags, and its return value replaces the match
            // in the text.
            text = exp2.Replace(text, CheckTags);

            // Parsing happens only when the caller loads from this reader, so XML errors surface
            // inside XDocument.Load rather than here.
            return XmlReader.Create(new StringReader(text)); //creo un convertitore XML da "text"
        }

        /// <summary>
        /// Recomputes the results whenever a different author is picked in the filter combo.
        /// </summary>
        private void comboBoxFiltroAutori_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only string items trigger a recomputation; "Tutti" and the author names are all
            // added as strings.
            if (e.AddedItems[0] is string)
            {
                string autori = (string)(e.AddedItems[0]);

                // The selected text is passed directly, so "Tutti" reaches CalcolaRisultati like
                // any author name.
                CalcolaRisultati(autori);
            }
        }

        /// <summary>
        /// Fills the author filter from elencoPazienti, so it has to run after the file has loaded.
        /// </summary>
        private void RiempiFiltroAutori()
        {

            // "Tutti" is added first so it sits at index 0, the entry selected at the end of this
            // method.
            comboBoxFiltroAutori.Items.Add("Tutti");
            //recupero l'elenco di tutti gli autori e lo inserisco nella combo
            IEnumerable<Assistito> elencoPazientiAutori =

                    (from tag in
                         from scheda in elencoPazienti.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                         select new Assistito(scheda)
                     orderby tag.Autore
                     select tag).Distinct(new AutoreComparer());

            // Each record under the SchedeDislipidemie root is wrapped in an Assistito and sorted
            // by Autore. Distinct then removes duplicates, with AutoreComparer deciding which
            // entries count as the same author, so each author is added once.
            foreach (Assistito item in elencoPazientiAutori)
            {
                comboBoxFiltroAutori.Items.Add(item.Autore);
            }

            //e lo imposto su "Tutti"
            comboBoxFiltroAutori.SelectedIndex = 0;
            // Forces a layout pass so the new items and the selection are reflected at once.
            comboBoxFiltroAutori.UpdateLayout();
        }
    }
}
