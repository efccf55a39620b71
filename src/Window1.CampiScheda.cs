/*
 * Sets up the dyslipidemia card window, turns the form's controls into card XML, and checks the
 * numeric text boxes as the user types. EndInit runs in a fixed order. It loads the saved input
 * card from the user's Documents folder, or builds a blank one if loading fails. It passes the
 * card through RecuperaValoriPrecedenti and binds the result as the window's DataContext. It then
 * fills the author, window title, empty output file and prescription list from that same document.
 * CreaSchedaDislipidemieXML later reads the controls and the prescription list to build the saved
 * card, optionally without identifying fields. The TextChanged handlers share one routine: dots
 * become commas, then the box turns red when its text does not parse as a number.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {

        /// <summary>
        /// Loads and binds the card once the window's initialization finishes. Base initialization
        /// and the configuration check run before any file is read, so later steps can rely on the
        /// folder and configuration file being in place.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();

            //Check if Configuration file exist.
            this.CheckForConfigurationFile();

            XDocument sDInputXML;

            // Any exception here, whether from creating the folder, from ClearUpXML or from a
            // missing or malformed file, leads to the blank template below rather than an error
            // message.
            try
            {
                // SpecialFolder.Personal is the user's Documents folder, and all card and
                // configuration files used in this file live under it.
                System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
                // CreateSubdirectory builds every missing level of the nested path and does not
                // fail when it already exists, so the later Save to the output file has a folder
                // to write into.
                d.CreateSubdirectory(@"belraRio\QuickDislipidemie 2");
                // The EndsWith check avoids a doubled separator. A Documents path ending in a
                // backslash gets "belraRio\..." appended, and any other gets "\belraRio\...". The
                // same pattern is repeated for every file path in this method. The combined path
                // goes through ClearUpXML, and its result is what XDocument.Load opens.
                sDInputXML = XDocument.Load(ClearUpXML((System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).EndsWith(@"\")) ? System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\SchedaDislipidemieInput.xml" : System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\SchedaDislipidemieInput.xml"));
            }
            catch
            {
                // Blank card with salvata set to false and every field empty. It has no Farmaci
                // element, so the prescription query later yields an empty list. It also has no
                // Note element, unlike CreaSchedaDislipidemieXMLVuota.
                sDInputXML = new XDocument(new XDeclaration("1.0", "utf-8", "yes"), new XElement("SchedaDislipidemie",
                    new XAttribute("salvata", false),
                    new XAttribute("versione", "1.0"),
                    new XElement("PASistolicaPrimaMisurazione", ""),
                    new XElement("PASistolicaSecondaMisurazione", ""),
                    new XElement("PADiastolicaPrimaMisurazione", ""),
                    new XElement("PADiastolicaSecondaMisurazione", ""),
                    new XElement("TerapiaAntipertensivaInCorso", ""),
                    new XElement("PrecedentiEventiCardiovascolari", ""),
                    new XElement("CalcoloRCVIndividualeCuoreISS", ""),
                    new XElement("CalcoloRCVCartaCuoreISS", ""),
                    new XElement("Diabete", ""),
                    new XElement("TerapiaIpocolesterolemizzante", ""),
                    new XElement("NomePrescrizione", ""),
                    new XElement("EventiCVNota13", ""),
                    new XElement("ColesteroloLDL", ""),
                    new XElement("ColesteroloHDL", ""),
                    new XElement("Trigliceridemia", ""),
                    new XElement("ColesteroloTotale", ""),
                    new XElement("LivelloRCVPreTrattamento", ""),
                    new XElement("LivelloLDLPreTrattamento", ""),
                    new XElement("TargetLDL", ""),
                    new XElement("RiduzioneLDLTarget", ""),
                    new XElement("FarmacoConsigliato1", ""),
                    new XElement("FarmacoConsigliato2", ""),
                    new XElement("FarmacoConsigliato3", ""),
                    new XElement("TipoPrescrizione", ""),
                    new XElement("MotivazionePrescrittiva", ""),
                    new XElement("PregressoInfarto", ""),
                    new XElement("DislipidemiaFamiliare", ""),
                    new XElement("IperlipidemiaFarmacologica", ""),
                    new XElement("IperlipidemiaIRC", ""),
                    new XElement("Cognome",""),
                    new XElement("Nome",""),
                    new XElement("Eta",""),
                    new XElement("Sesso",""),
                    new XElement("Peso",""),
                    new XElement("Altezza",""),
                    new XElement("BMI",""),
                    new XElement("CirconferenzaAddome",""),
                    new XElement("Fumo",""),
                    new XElement("DataVisita",""),
                    new XElement("CodiceFiscale",""),
                    new XElement("CodicePaziente",""),
                    new XElement("Telefono",""),
                    new XElement("InsorgenzaDislipidemie",""),
                    new XElement("Autore",""),
                    new XElement("Report",""),
                    new XElement("ConsensoGestioneIntegrata","")));
            }

            // Everything after this point reads from the returned document and not from
            // sDInputXML. Bindings and the prescription list therefore see whatever
            // RecuperaValoriPrecedenti produced.
            XDocument sDInputXMLConValoriPrecedenti = RecuperaValoriPrecedenti(sDInputXML);
            // Binding the whole XDocument as DataContext lets the XAML bindings of the form's
            // controls resolve against its elements.
            this.window1.DataContext = sDInputXMLConValoriPrecedenti;

            // Everything below shares one try block. The first exception skips every later step
            // (author, title, output file and prescription list) and is shown in a message.
            try
            {
                //Alimento da configuration.xml l'autore della scheda (OPZIONALE)
                XDocument configuration = XDocument.Load(((System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).EndsWith(@"\")) ? System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\configuration.xml" : System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\configuration.xml"));
                // A missing or unreadable configuration.xml throws before this line, which sends
                // control to the shared catch.
                XElement root_configuration = configuration.Root;
                // A configuration without a User element leaves the author empty instead of
                // throwing on a null element.
                if (root_configuration.Element("User") == null)
                {
                    this.autoreQuick = "";
                }
                else
                {
                    this.autoreQuick = root_configuration.Element("User").Value;
                }
                // The configured user fills the box only when it is empty, so an author already
                // shown in the form is kept.
                if (this.textBoxAutore.Text == "")
                {
                    this.textBoxAutore.Text = this.autoreQuick;
                }
            
                //Fill Nome and Cognome salvati in \My Documents\belraRio\QuickDislipidemie 2\SchedaDislipidemieInput.xml (OPZIONALE)
                XElement root_SDInputXML = sDInputXMLConValoriPrecedenti.Root;
                // Each identifying field is null-checked separately, so a card lacking one of them
                // still gets the other two. The stored first* values feed the window title just
                // below.
                if(root_SDInputXML.Element("Nome") == null)
                {
                    this.firstNome = "";
                }
                else
                {
                    this.firstNome = root_SDInputXML.Element("Nome").Value;
                }

                if (root_SDInputXML.Element("Cognome") == null)
                {
                    this.firstCognome = "";
                }
                else
                {
                    this.firstCognome = root_SDInputXML.Element("Cognome").Value;
                }

                if (root_SDInputXML.Element("CodiceFiscale") == null)
                {
                    this.firstCodiceFiscale = "";
                }
                else
                {
                    this.firstCodiceFiscale = root_SDInputXML.Element("CodiceFiscale").Value;
                }

                // The title reuses the null-checked first* values. A missing or empty DataVisita
                // leaves the date out of the title, so an undated form still gets its output file
                // and prescription list.
                DateTime dataVisitaLetta;
                // Casting a missing element to string gives null, and TryParse on null returns
                // false. Both a missing element and an unparsable value therefore give an empty
                // date, while a valid one is shown in the current culture's short date format.
                var dataVisita = DateTime.TryParse((string)root_SDInputXML.Element("DataVisita"), out dataVisitaLetta) ? dataVisitaLetta.ToShortDateString() : "";
                // With name, surname and date all empty, the title is just the prefix followed by
                // the separating spaces.
                this.window1.Title = "Quick Dislipidemie 2 - " + this.firstNome + " " + this.firstCognome + " " + dataVisita;

                //Create the SchedaDislipidemieOutput.xml empty
                XDocument schedaVuota = CreaSchedaDislipidemieXMLVuota();
                // Overwrites any existing output file with the blank template on every start, so
                // the output from an earlier session does not remain in place.
                schedaVuota.Save(((System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).EndsWith(@"\")) ? System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\SchedaDislipidemieOutput.xml" : System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\SchedaDislipidemieOutput.xml"));

                // Finds the root only if it is named SchedaDislipidemie, then its Farmaci/Farmaco
                // children. Each is wrapped in a Farmaco and ordered newest prescription first. A
                // card without Farmaci gives an empty sequence.
                IOrderedEnumerable<Farmaco> querySortedElements =
                    from farmaco in sDInputXMLConValoriPrecedenti.Elements("SchedaDislipidemie").Elements("Farmaci").Elements("Farmaco")
                    select new Farmaco(farmaco) into farmaco
                    orderby farmaco.DataPrescrizioneDateTime descending
                    select farmaco;
                // ToList forces the query here, inside the try, so a failure while building a
                // Farmaco is caught and reported like the other errors.
                listFarmaci.ItemsSource = querySortedElements.ToList<Farmaco>();
            }
            catch (Exception ex)
            {
                // Shows the exception text with the window title as caption. Steps completed
                // before the failure, such as the DataContext binding, stay in effect.
                MessageBox.Show("Non è possibile caricare la scheda: " + ex.Message, this.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }

        }

        /// <summary>
        /// Builds a saved card (salvata true) from the current control values. When anonima is
        /// true, surname, name, tax code and phone are left out and the anonymous report replaces
        /// the full one.
        /// </summary>
        private XDocument CreaSchedaDislipidemieXML(bool anonima)
        {
            XElement farmaci = new XElement("Farmaci");
            
            // Items that are not Farmaco, such as placeholder entries, are skipped.
            foreach (Object er in listFarmaci.Items)
            {
                if (er is Farmaco)
                {
                    // With no visit date, the prescriptions are measured from today, the date a
                    // new card starts with.
                    TimeSpan ts = (datePickerDataVisita.Value.GetValueOrDefault(DateTime.Today) - ((Farmaco)er).DataPrescrizioneDateTime);
                    // Only prescriptions less than 180 days before the visit are kept. One dated
                    // 179 days before is written, one dated exactly 180 days before is dropped. A
                    // prescription dated after the visit gives a negative span and is kept.
                    if (ts.TotalDays < 180)
                    {
                        // The prescription date is written as yyyy-MM-dd whatever the current
                        // culture, so the saved file has the same form on every machine.
                        XElement farmaco = new XElement("Farmaco",
                        new XElement("data_prescrizione", ((Farmaco)er).DataPrescrizioneDateTime.ToString("yyyy-MM-dd")),
                        new XElement("nome_prescrizione", ((Farmaco)er).NomePrescrizione),
                        new XElement("nome_principio_attivo", ((Farmaco)er).NomePrincipioAttivo),
                        new XElement("codice_atc_significativo", ((Farmaco)er).CodiceATCSignificativo),
                        new XElement("farmaco_continuativo", ((Farmaco)er).FarmacoContinuativo),
                        new XElement("tipo_concessione", ((Farmaco)er).TipoConcessione),
                        new XElement("quantita", ((Farmaco)er).Quantita),
                        new XElement("prezzo", ((Farmaco)er).Prezzo));
                        // Prescriptions are added in list order, which after EndInit is newest
                        // first.
                        farmaci.Add(farmaco);
                    }
                }
            }     

            // Checkbox IsChecked is a nullable bool: checked writes "true", unchecked "false", and
            // an indeterminate state leaves the element empty. An unset visit date also gives an
            // empty DataVisita, and a set one is written in XML date-time form. The null entries
            // chosen when anonima is true are skipped by the XElement constructor, so those
            // elements are absent rather than empty.
            XDocument sDOutputXML = new XDocument(new XDeclaration("1.0", "utf-8", "yes"), new XElement("SchedaDislipidemie",
                    new XAttribute("salvata", true),
                    new XAttribute("versione", "1.0"),
                    new XElement("PASistolicaPrimaMisurazione", textBoxPASistolicaPrimaMisurazione.Text),
                    new XElement("PASistolicaSecondaMisurazione", textBoxPASistolicaSecondaMisurazione.Text),
                    new XElement("PADiastolicaPrimaMisurazione", textBoxPADiastolicaPrimaMisurazione.Text),
                    new XElement("PADiastolicaSecondaMisurazione", textBoxPADiastolicaSecondaMisurazione.Text),
                    new XElement("TerapiaAntipertensivaInCorso", checkBoxTerapiaAntipertensivaInCorso.IsChecked),
                    new XElement("PrecedentiEventiCardiovascolari", checkBoxPrecedentiEventiCardiovascolari.IsChecked),
                    new XElement("CalcoloRCVIndividualeCuoreISS", textBlockCalcoloRCVIndividualeCuoreISS.Text),
                    new XElement("CalcoloRCVCartaCuoreISS", textBlockCalcoloRCVCartaCuoreISS.Text),
                    new XElement("Diabete", checkBoxDiabete.IsChecked),
                    new XElement("TerapiaIpocolesterolemizzante", checkBoxTerapiaIpocolesterolemizzante.IsChecked),
                    new XElement("NomePrescrizione", comboBoxTerapiaInCorso.Text),
                    new XElement("EventiCVNota13", checkBoxEventiCVNota13.IsChecked),
                    new XElement("ColesteroloLDL", textBlockColesteroloLDL.Text),
                    new XElement("ColesteroloHDL", textBoxColesteroloHDL.Text),
                    new XElement("Trigliceridemia", textBoxTrigliceridemia.Text),
                    new XElement("ColesteroloTotale", textBoxColesteroloTotale.Text),
                    new XElement("LivelloRCVPreTrattamento", textBlockLivelloRCVPreTrattamento.Text),
                    new XElement("LivelloLDLPreTrattamento", textBoxLivelloLDLPreTrattamento.Text),
                    new XElement("TargetLDL", textBlockTargetLDL.Text),
                    new XElement("RiduzioneLDLTarget", textBlockRiduzioneLDLTarget.Text),
                    new XElement("PregressoInfarto", checkBoxPregressoInfarto.IsChecked),
                    new XElement("DislipidemiaFamiliare", checkBoxDislipidemiaFamiliare.IsChecked),
                    new XElement("IperlipidemiaFarmacologica", checkBoxIperlipidemiaFarmacologica.IsChecked),
                    new XElement("IperlipidemiaIRC", checkBoxIperlipidemiaIRC.IsChecked),
                    new XElement("FarmacoConsigliato1", comboBoxPrimoFarmacoConsigliato.Text),
                    new XElement("FarmacoConsigliato2", comboBoxSecondoFarmacoConsigliato.Text),
                    new XElement("FarmacoConsigliato3", comboBoxTerzoFarmacoConsigliato.Text),
                    new XElement("TipoPrescrizione", comboBoxTipoPrescrizioneFarmaco.Text),
                    new XElement("MotivazionePrescrittiva", comboBoxMotPrescrittivaFarmaco.Text),
                    new XElement("Note", textBoxNote.Text),
                    farmaci,
                    anonima ? null : new XElement("Cognome", textBoxCognome.Text),
                    anonima ? null : new XElement("Nome", textBoxNome.Text),
                    new XElement("Eta", textBoxEta.Text),
                    new XElement("Sesso", comboBoxSesso.Text),
                    new XElement("Peso", textBoxPeso.Text),
                    new XElement("Altezza", textBoxAltezza.Text),
                    new XElement("BMI", textBlockBMI.Text),
                    new XElement("CirconferenzaAddome", textBoxCirconferenzaAddome.Text),
                    new XElement("Fumo", checkBoxFumo.IsChecked),
                    new XElement("DataVisita", datePickerDataVisita.Value),
                    anonima ? null : new XElement("CodiceFiscale", textBoxCodiceFiscale.Text),
                    new XElement("CodicePaziente", textBoxCodicePaziente.Text),
                    anonima ? null : new XElement("Telefono", textBoxTelefono.Text),
                    new XElement("Autore", textBoxAutore.Text),
                    new XElement("InsorgenzaDislipidemie", comboBoxInsorgenza.Text),
                    new XElement("ConsensoGestioneIntegrata", comboBoxGestioneIntegrata.Text),
                    anonima ? new XElement("Report", CreaReportAnonimo()) : new XElement("Report", CreaReport())));
            // The caller decides where, or whether, this document is saved.
            return sDOutputXML;
        }

        /// <summary>
        /// Blank card with salvata set to false, written at startup to the output path. Unlike the
        /// startup fallback it includes an empty Note element.
        /// </summary>
        private XDocument CreaSchedaDislipidemieXMLVuota()
        {
            XDocument sDOutputXML = new XDocument(new XDeclaration("1.0", "utf-8", "yes"), new XElement("SchedaDislipidemie",
                    new XAttribute("salvata", false),
                    new XAttribute("versione", "1.0"),
                    new XElement("PASistolicaPrimaMisurazione", ""),
                    new XElement("PASistolicaSecondaMisurazione", ""),
                    new XElement("PADiastolicaPrimaMisurazione", ""),
                    new XElement("PADiastolicaSecondaMisurazione", ""),
                    new XElement("TerapiaAntipertensivaInCorso", ""),
                    new XElement("PrecedentiEventiCardiovascolari", ""),
                    new XElement("CalcoloRCVIndividualeCuoreISS", ""),
                    new XElement("CalcoloRCVCartaCuoreISS", ""),
                    new XElement("Diabete", ""),
                    new XElement("TerapiaIpocolesterolemizzante", ""),
                    new XElement("NomePrescrizione", ""),
                    new XElement("EventiCVNota13", ""),
                    new XElement("ColesteroloLDL", ""),
                    new XElement("ColesteroloHDL", ""),
                    new XElement("Trigliceridemia", ""),
                    new XElement("ColesteroloTotale", ""),
                    new XElement("LivelloRCVPreTrattamento", ""),
                    new XElement("LivelloLDLPreTrattamento", ""),
                    new XElement("TargetLDL", ""),
                    new XElement("RiduzioneLDLTarget", ""),
                    new XElement("PregressoInfarto", ""),
                    new XElement("DislipidemiaFamiliare", ""),
                    new XElement("IperlipidemiaFarmacologica", ""),
                    new XElement("IperlipidemiaIRC", ""),
                    new XElement("FarmacoConsigliato1", string.Empty),
                    new XElement("FarmacoConsigliato2", string.Empty),
                    new XElement("FarmacoConsigliato3", string.Empty),
                    new XElement("TipoPrescrizione", string.Empty),
                    new XElement("MotivazionePrescrittiva", string.Empty),
                    new XElement("Note", string.Empty),
                    new XElement("Cognome", ""),
                    new XElement("Nome", ""),
                    new XElement("Eta", ""),
                    new XElement("Sesso", ""),
                    new XElement("Peso", ""),
                    new XElement("Altezza", ""),
                    new XElement("BMI", ""),
                    new XElement("CirconferenzaAddome", ""),
                    new XElement("Fumo", ""),
                    new XElement("DataVisita", ""),
                    new XElement("CodiceFiscale", ""),
                    new XElement("CodicePaziente", ""),
                    new XElement("Telefono", ""),
                    new XElement("Autore", ""),
                    new XElement("InsorgenzaDislipidemie", ""),
                    new XElement("Report", ""),
                    new XElement("ConsensoGestioneIntegrata","")));
            return sDOutputXML;
        }

        

        /// <summary>
        /// Selecting all text on focus lets typing replace the previous value instead of adding to
        /// it.
        /// </summary>
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            ((System.Windows.Controls.TextBox)sender).SelectAll();
        }

        /// <summary>
        /// Every dot becomes a comma, so "1.5" becomes "1,5". Assigning Text moves the caret, so it
        /// is placed back at the end (position 3 in that example) and the user can keep typing.
        /// </summary>
        private void ReplacePuntoVirgola(object sender)
        {
            ((System.Windows.Controls.TextBox)sender).Text = ((System.Windows.Controls.TextBox)sender).Text.Replace('.', ',');
            ((System.Windows.Controls.TextBox)sender).SelectionStart = ((System.Windows.Controls.TextBox)sender).Text.Length;
        }

        /// <summary>
        /// An empty box counts as numeric, so clearing a field never marks it red. Otherwise the
        /// text must parse as a double under the current culture, and any exception, for example on
        /// "abc", gives false.
        /// </summary>
        private bool isNumeric(object sender)
        {
            try
            {
                if (((System.Windows.Controls.TextBox)sender).Text != string.Empty)
                {
                    double.Parse(((System.Windows.Controls.TextBox)sender).Text);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A white background gets black text and any other brush gets white text, so red boxes
        /// stay readable. The match is by reference to Brushes.White, and senders that are not
        /// TextBoxes are ignored.
        /// </summary>
        private void UpdateContentColor(object sender, Brush brush)
        {
            if (sender is System.Windows.Controls.TextBox)
            {
                if (brush == Brushes.White)
                {
                    ((System.Windows.Controls.TextBox)sender).Foreground = Brushes.Black;
                }
                else
                { 
                ((System.Windows.Controls.TextBox)sender).Foreground = Brushes.White;
                }

                ((System.Windows.Controls.TextBox)sender).Background = brush;
            }

        }

        /// <summary>
        /// Converts dots before checking, so the check sees the comma form. The box is white when
        /// the text is empty or numeric and red otherwise. The TextChanged handlers below use the
        /// same sequence for their own fields.
        /// </summary>
        private void textBoxColesteroloTotale_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Runs before isNumeric so the number is checked in its converted, comma form.
            ReplacePuntoVirgola(sender);
            if (isNumeric(sender))
            {
                UpdateContentColor(sender, Brushes.White);
            }
            else
            {
                // Red marks a value that would not parse. The text itself is left as typed.
                UpdateContentColor(sender,Brushes.Red);
            }
        }

        /// <summary>
        /// Same dot-to-comma conversion and red marking, applied to the HDL cholesterol box.
        /// </summary>
        private void textBoxColesteroloHDL_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            ReplacePuntoVirgola(sender);
            if (isNumeric(sender))
            {
                UpdateContentColor(sender, Brushes.White);
            }
            else
            {
                UpdateContentColor(sender, Brushes.Red);
            }
        }

        /// <summary>
        /// Same conversion and marking, applied to the triglycerides box.
        /// </summary>
        private void textBoxTrigliceridemia_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            ReplacePuntoVirgola(sender);
            if (isNumeric(sender))
            {
                UpdateContentColor(sender, Brushes.White);
            }
            else
            {
                UpdateContentColor(sender, Brushes.Red);
            }
        }

        /// <summary>
        /// Same conversion and marking, applied to the pre-treatment LDL level box.
        /// </summary>
        private void textBoxLivelloLDLPreTrattamento_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            ReplacePuntoVirgola(sender);
            if (isNumeric(sender))
            {
                UpdateContentColor(sender, Brushes.White);
            }
            else
            {
                UpdateContentColor(sender, Brushes.Red);
            }
        }

        /// <summary>
        /// Same conversion and marking. The card stores TargetLDL from textBlockTargetLDL, not from
        /// this box.
        /// </summary>
        private void textBoxTargetLDL_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            ReplacePuntoVirgola(sender);
            if (isNumeric(sender))
            {
                UpdateContentColor(sender, Brushes.White);
            }
            else
            {
                UpdateContentColor(sender, Brushes.Red);
            }
        }

        /// <summary>
        /// Same conversion and marking, applied to the weight box.
        /// </summary>
        private void textBoxPeso_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            ReplacePuntoVirgola(sender);
            if (isNumeric(sender))
            {
                UpdateContentColor(sender, Brushes.White);
            }
            else
            {
                UpdateContentColor(sender, Brushes.Red);
            }
        }

        /// <summary>
        /// Same conversion and marking, applied to the height box.
        /// </summary>
        private void textBoxAltezza_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            ReplacePuntoVirgola(sender);
            if (isNumeric(sender))
            {
                UpdateContentColor(sender, Brushes.White);
            }
            else
            {
                UpdateContentColor(sender, Brushes.Red);
            }
        }
        
        private void checkBoxEventiCVNota13_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void checkBoxPregressoInfarto_Checked(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Same conversion and marking, applied to the waist circumference box.
        /// </summary>
        private void textBoxCirconferenzaAddome_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            ReplacePuntoVirgola(sender);
            if (isNumeric(sender))
            {
                UpdateContentColor(sender, Brushes.White);
            }
            else
            {
                UpdateContentColor(sender, Brushes.Red);
            }
        }

        /// <summary>
        /// Same conversion and marking, applied to the age box. A decimal age such as "40,5" is
        /// accepted as numeric.
        /// </summary>
        private void textBoxEta_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            ReplacePuntoVirgola(sender);
            if (isNumeric(sender))
            {
                UpdateContentColor(sender, Brushes.White);
            }
            else
            {
                UpdateContentColor(sender, Brushes.Red);
            }
        }

        /// <summary>
        /// Same conversion and marking, applied to the first systolic pressure reading.
        /// </summary>
        private void textBoxPASistolicaPrimaMisurazione_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            ReplacePuntoVirgola(sender);
            if (isNumeric(sender))
            {
                UpdateContentColor(sender, Brushes.White);
            }
            else
            {
                UpdateContentColor(sender, Brushes.Red);
            }
        }

        /// <summary>
        /// Same conversion and marking, applied to the first diastolic pressure reading.
        /// </summary>
        private void textBoxPADiastolicaPrimaMisurazione_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            ReplacePuntoVirgola(sender);
            if (isNumeric(sender))
            {
                UpdateContentColor(sender, Brushes.White);
            }
            else
            {
                UpdateContentColor(sender, Brushes.Red);
            }
        }

        /// <summary>
        /// Same conversion and marking, applied to the second systolic pressure reading.
        /// </summary>
        private void textBoxPASistolicaSecondaMisurazione_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            ReplacePuntoVirgola(sender);
            if (isNumeric(sender))
            {
                UpdateContentColor(sender, Brushes.White);
            }
            else
            {
                UpdateContentColor(sender, Brushes.Red);
            }
        }




    }
}
