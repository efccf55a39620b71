/*
 * Handles the main window's menu commands for a dyslipidemia patient card. It loads the card from
 * an XML file, saves it in full or anonymized form, clears every input, builds text reports from
 * the current field values, and opens the auxiliary windows. Loading binds the parsed XDocument as
 * the window's DataContext and fills listFarmaci from the card's Farmaco entries. Saving and
 * printing instead rebuild an XDocument from the form through CreaSchedaDislipidemieXML. Most
 * window-opening handlers share one pattern: search OwnedWindows for an instance of the target
 * type, restore and focus it, and create and show a new owned window only when none is found.
 */
using CarlosAg.ExcelXmlWriter;
using Microsoft.Win32;
using System;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;
namespace Quick_Dislipidemie_2
{
    public partial class Window1 : System.Windows.Window
    {
        /// <summary>
        /// Colora il campo in base alla validità numerica del valore inserito.
        /// </summary>
        private void textBoxPADiastolicaSecondaMisurazione_TextChanged(object sender, TextChangedEventArgs e)
        {
            // ReplacePuntoVirgola runs before the numeric test, so isNumeric judges whatever text
            // that call leaves in the box, not the raw keystrokes.
            ReplacePuntoVirgola(sender);
            // The whole background is recomputed on every text change: white while the content
            // passes isNumeric, red as soon as it does not, and white again once it is corrected.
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
        /// Metodo per creare il report completo da passare alla classe Report
        /// </summary>
        /// <returns></returns>
        private string CreaReport()
        {

            // Only the name and surname are put in front of the anonymous text. The full report is
            // therefore always the anonymous one plus these identifying fields, and any field
            // added to CreaReportAnonimo appears in both.
            string report = "Nome: " + textBoxNome.Text + " - Cognome: " + textBoxCognome.Text + " - ";
            // With Nome "Mario" and Cognome "Rossi", the result starts "Nome: Mario - Cognome:
            // Rossi - Livello RCV PreTratt: ...".
            report += CreaReportAnonimo();

            return report;
        }

        /// <summary>
        /// Metodo per creare il report anonimo da passare alla classe Report
        /// </summary>
        /// <returns></returns>
        private string CreaReportAnonimo()
        {
            // Each checkbox contributes IsChecked.ToString(), a nullable bool. Checked gives
            // "True", unchecked gives "False", and an indeterminate (null) box gives an empty
            // string, so its label is followed by nothing.
            string report = "Livello RCV PreTratt: " + textBlockLivelloRCVPreTrattamento.Text + " - Livello LDL PreTratt: " + textBoxLivelloLDLPreTrattamento.Text + " - Target LDL: " + textBlockTargetLDL.Text + " - Riduzione LDL Target: " + textBlockRiduzioneLDLTarget.Text + " - Colesterolo LDL: " + textBlockColesteroloLDL.Text + " - Terapia Ipocolesterol: " + checkBoxTerapiaIpocolesterolemizzante.IsChecked.ToString() + " - Terapia in corso: " + comboBoxTerapiaInCorso.Text + " - Diabete: " + checkBoxDiabete.IsChecked.ToString() + " - Colesterolo Totale: " + textBoxColesteroloTotale.Text + " - Colesterolo HDL: " + textBoxColesteroloHDL.Text + " - Trigliceridemia: " + textBoxTrigliceridemia.Text + " - PA Sistolica Prima: " + textBoxPASistolicaPrimaMisurazione.Text + " - PA Sistolica Seconda: " + textBoxPASistolicaSecondaMisurazione.Text + " - PA Diastolica Prima: " + textBoxPADiastolicaPrimaMisurazione.Text + " - PA Diastolica Seconda: " + textBoxPADiastolicaSecondaMisurazione.Text + " - Terapia Antipertensiva: " + checkBoxTerapiaAntipertensivaInCorso.IsChecked.ToString() + " - Precedenti Eventi CV: " + checkBoxPrecedentiEventiCardiovascolari.IsChecked.ToString() + " - Calcolo RCV (Carta Cuore ISS): " + textBlockCalcoloRCVCartaCuoreISS.Text + " - Calcolo RCV (Individuale Cuore ISS): " + textBlockCalcoloRCVIndividualeCuoreISS.Text + " - Coronaropatia Ictus Arteriopatia: " + checkBoxEventiCVNota13.IsChecked.ToString() + " - Pregresso Infarto: " + checkBoxPregressoInfarto.IsChecked.ToString() + " - Dislipidemia Familiare: " + checkBoxDislipidemiaFamiliare.IsChecked.ToString() + " - Iperlipidemia Farmacologica: " + checkBoxIperlipidemiaFarmacologica.IsChecked.ToString() + " - Iperlipidemia IRC: " + checkBoxIperlipidemiaIRC.IsChecked.ToString() + " - BMI: " + textBlockBMI.Text + " - Circonferenza Addome: " + textBoxCirconferenzaAddome.Text + " - Età: " + textBoxEta.Text + " - Sesso: " + comboBoxSesso.Text + " - Fumo: " + checkBoxFumo.IsChecked.ToString();

            // The replacements turn the boolean text into Italian yes/no, so " - Diabete: True"
            // becomes " - Diabete: Si". They act on the whole concatenated string, including the
            // text typed into the boxes and combo boxes.
            report = report.Replace("True", "Si");
            report = report.Replace("False", "No");
            // The lowercase pair is applied after the capitalized one and catches any lowercase
            // forms left in the string.
            report = report.Replace("true", "Si");
            report = report.Replace("false", "No");

            return report;
        }
        /// <summary>
        /// Metodo per creare il riassunto dei dati inseriti attualmente
        /// </summary>
        /// <returns></returns>
        private string RiassuntoDati()
        {
            // Builds one "Label: value" line per field, each ending with a newline, including the
            // last. Unlike CreaReportAnonimo, the checkbox values are not translated and stay as
            // True or False. This summary also includes the visit date, author, patient code,
            // height, weight and the three suggested drugs, which the reports leave out.
            return "Codice Paziente: " + textBoxCodicePaziente.Text + "\n" + "Data Visita: " + datePickerDataVisita.Text + "\n" + "Autore: " + textBoxAutore.Text + "\n" + "Insorgenza Dislipidemie: " + comboBoxInsorgenza.Text + "\n" + "Altezza: " + textBoxAltezza.Text + "\n" + "Peso: " + textBoxPeso.Text + "\n" + "BMI: " + textBlockBMI.Text + "\n" + "Circonferenza Addome: " + textBoxCirconferenzaAddome.Text + "\n" + "Età: " + textBoxEta.Text + "\n" + "Sesso: " + comboBoxSesso.Text + "\n" + "Fumo: " + checkBoxFumo.IsChecked.ToString() + "\n" + "PA Sistolica Prima: " + textBoxPASistolicaPrimaMisurazione.Text + "\n" + "PA Sistolica Seconda: " + textBoxPASistolicaSecondaMisurazione.Text + "\n" + "PA Diastolica Prima: " + textBoxPADiastolicaPrimaMisurazione.Text + "\n" + "PA Diastolica Seconda: " + textBoxPADiastolicaSecondaMisurazione.Text + "\n" + "Terapia Ipocolesterol: " + checkBoxTerapiaIpocolesterolemizzante.IsChecked.ToString() + "\n" + "Terapia Antipertensiva: " + checkBoxTerapiaAntipertensivaInCorso.IsChecked.ToString() + "\n" + "Terapia in corso: " + comboBoxTerapiaInCorso.Text + "\n" + "Calcolo RCV (Carta Cuore ISS): " + textBlockCalcoloRCVCartaCuoreISS.Text + "\n" + "Calcolo RCV (Individuale Cuore ISS): " + textBlockCalcoloRCVIndividualeCuoreISS.Text + "\n" + "Diabete: " + checkBoxDiabete.IsChecked.ToString() + "\n" + "Precedenti Eventi CV: " + checkBoxPrecedentiEventiCardiovascolari.IsChecked.ToString() + "\n" + "Coronaropatia Ictus Arteriopatia: " + checkBoxEventiCVNota13.IsChecked.ToString() + "\n" + "Pregresso Infarto: " + checkBoxPregressoInfarto.IsChecked.ToString() + "\n" + "Dislipidemia Familiare: " + checkBoxDislipidemiaFamiliare.IsChecked.ToString() + "\n" + "Iperlipidemia Farmacologica: " + checkBoxIperlipidemiaFarmacologica.IsChecked.ToString() + "\n" + "Iperlipidemia IRC: " + checkBoxIperlipidemiaIRC.IsChecked.ToString() + "\n" + "Colesterolo LDL: " + textBlockColesteroloLDL.Text + "\n" + "Colesterolo Totale: " + textBoxColesteroloTotale.Text + "\n" + "Colesterolo HDL: " + textBoxColesteroloHDL.Text + "\n" + "Trigliceridemia: " + textBoxTrigliceridemia.Text + "\n" + "Livello RCV PreTratt: " + textBlockLivelloRCVPreTrattamento.Text + "\n" + "Livello LDL PreTratt: " + textBoxLivelloLDLPreTrattamento.Text + "\n" + "Target LDL: " + textBlockTargetLDL.Text + "\n" + "Riduzione LDL Target: " + textBlockRiduzioneLDLTarget.Text + "\n" + "Farmaco Consigliato 1: " + comboBoxPrimoFarmacoConsigliato.Text + "\n" + "Farmaco Consigliato 2: " + comboBoxSecondoFarmacoConsigliato.Text + "\n" + "Farmaco Consigliato 3: " + comboBoxTerzoFarmacoConsigliato.Text + "\n" + "Tipo Prescrizione Consiglio: " + comboBoxTipoPrescrizioneFarmaco.Text + "\n" + "Motivazione Prescrittiva Consiglio: " + comboBoxMotPrescrittivaFarmaco.Text + "\n";
        }
        /// <summary>
        /// Metodo per creare la finestra di Audit clinico
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemAudit_Click(object sender, RoutedEventArgs e)
        {
            // Set when an existing Audit window is found, so that a second one is not created.
            bool open = false;

            // Only windows owned by this window are searched. The loop does not stop at the first
            // match, so every owned Audit window is restored and focused.
            foreach (Window window in OwnedWindows)
            {
                if (window is Audit)
                {
                    window.WindowState = WindowState.Normal;
                    window.Focus();
                    open = true;
                }
            }

            // A new Audit window is created only when the search found none.
            if (!open)
            {
                Audit audit = new Audit();
                // Giving the new window an owner puts it in the owner's OwnedWindows collection,
                // which the search above relies on.
                audit.Owner = window1;
                audit.Show();
            }
        }


        #region Metodi per la lettura e scrittura della scheda

        /// <summary>
        /// Metodo che carica la scheda del paziente da un file xml.
        /// </summary>
        private void MenuItemCaricaSchedaDislipidemie_Click(object sender, RoutedEventArgs e)
        {
            XDocument xmlDocLettura;
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            // Only .xml files are offered, and CheckFileExists rejects a typed name that does not
            // exist before the dialog returns.
            openFileDialog.Filter = "Scheda Paziente Dislipidemie (*.xml)|*.xml";
            openFileDialog.CheckFileExists = true;
            openFileDialog.RestoreDirectory = true;

            // ShowDialog returns true only when the user confirms a file. A cancelled dialog
            // leaves the current card and bindings untouched.
            if (openFileDialog.ShowDialog().Value)
            {
                try
                {
                    // The chosen path goes through ClearUpXML, and its result is loaded. Any
                    // exception from this point to the title update is caught below and reported
                    // with its message.
                    xmlDocLettura = XDocument.Load(ClearUpXML(openFileDialog.FileName));

                    // per fare il binding su una proprietà di source di tipo XDocument
                    window1.DataContext = xmlDocLettura;

                    // Caricamento della lista di farmaci
                    var query = from farmaco in xmlDocLettura.Elements("SchedaDislipidemie").Elements("Farmaci").Elements("Farmaco") select new Farmaco(farmaco);

                    // Ordinamento della lista in base alla data decrescente dei farmaci
                    var sorted = query.OrderByDescending(farmaco => farmaco.DataPrescrizioneDateTime);
                    // ToList runs the query at this point, so each Farmaco is built here inside
                    // the try. A file whose root is not SchedaDislipidemie, or that has no
                    // Farmaci/Farmaco elements, gives an empty list rather than an error.
                    listFarmaci.ItemsSource = sorted.ToList();

                    // Prelevo l'elemento radice del file xml
                    var schedaDislipidemie = xmlDocLettura.Root;
                    // Element() returns null when the tag is absent, and .Value then throws. A
                    // card without Nome or Cognome is reported as unloadable even though its
                    // data is already bound.
                    string nome = schedaDislipidemie.Element("Nome").Value;
                    string cognome = schedaDislipidemie.Element("Cognome").Value;
                    // The date is parsed with the current culture. A card saved with no visit
                    // date, or on a machine with a different date format, gets a title without
                    // the date.
                    DateTime dataVisita;
                    string dataVisitaShort = DateTime.TryParse((string)schedaDislipidemie.Element("DataVisita"), out dataVisita) ? dataVisita.ToShortDateString() : "";

                    // Imposta il titolo della Window
                    window1.Title = "Quick Dislipidemie 2 - " + nome + " " + cognome + " " + dataVisitaShort;
                }
                catch (Exception exc)
                {
                    // The message adds the exception text to a fixed prefix and uses the window
                    // title as its caption. Whatever was assigned before the failure, such as
                    // DataContext or the drug list, stays in place.
                    MessageBox.Show("Non è possibile caricare il file: " + exc.Message, this.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }

        /// <summary>
        /// Apre la finestra Stabilo per il paziente corrente.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemStabilOGraph_Click(object sender, RoutedEventArgs e)
        {
            // The Stabilo window receives the tax code, name and surname as they are at the moment
            // of the click. It is given no owner and no search is made, so every click opens
            // another instance.
            Stabilo stabilo = new Stabilo(textBoxCodiceFiscale.Text, textBoxNome.Text, textBoxCognome.Text);
            stabilo.Show();
        }

        /// <summary>
        /// Metodo che salva il file nella locale directory.
        /// </summary>
        private void SalvaSchedaDislipidemie_Click(object sender, RoutedEventArgs e)
        {
            // The document is built from the form with the non-anonymous flag before the dialog is
            // shown, so it reflects the fields at the moment of the click even if the dialog is
            // later cancelled.
            XDocument xmlDocLetturaScrittura = CreaSchedaDislipidemieXML(false);

            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog.Filter = "Scheda Paziente Dislipidemie (*.xml)|*.xml";
            // The dialog starts in the user's Personal folder (My Documents) and suggests a fixed
            // file name, so successive saves propose the same name unless the user changes it.
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.FileName = "SchedaDislipidemie.xml";

            if (saveFileDialog.ShowDialog().Value)
            {
                try
                {
                    // Failures of the write, such as a read-only or locked target, are caught and
                    // shown as a message instead of closing the application.
                    xmlDocLetturaScrittura.Save(saveFileDialog.FileName);
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Non è possibile salvare il file: " + exc.Message, this.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }

        /// <summary>
        /// Metodo che salva il file anonimizzato nella locale directory.
        /// </summary>
        private void SalvaSchedaDislipidemieAnonima_Click(object sender, RoutedEventArgs e)
        {
            // Passing true selects the anonymized variant of the document. The rest of the flow
            // matches the full save, with a different filter label and suggested file name.
            XDocument XmlDocLetturaScritturaAnonima = CreaSchedaDislipidemieXML(true);

            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog.Filter = "Scheda Paziente Dislipidemie Anonima (*.xml)|*.xml";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.FileName = "SchedaDislipidemieAnonima.xml";

            if (saveFileDialog.ShowDialog().Value)
            {
                try
                {
                    // Write errors are caught and shown in the same way as in the full save.
                    XmlDocLetturaScritturaAnonima.Save(saveFileDialog.FileName);
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Non è possibile salvare il file: " + exc.Message, this.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }

        #endregion

        #region Metodi per la barra del Menu

        /// <summary>
        /// Metodo per cancellare tutti i dati all'interno dell'interfaccia di Quick Dislipidemie 2, per preparare una nuova scheda.
        /// </summary>
        private void menuItemSvuotaCampi_Click(object sender, RoutedEventArgs e)
        {
            // Each input is reset by hand, so a new field added to the form must also be cleared
            // here or it will carry over into the next card.
            textBoxPASistolicaPrimaMisurazione.Text = string.Empty;
            textBoxPASistolicaSecondaMisurazione.Text = string.Empty;
            textBoxPADiastolicaPrimaMisurazione.Text = string.Empty;
            textBoxPADiastolicaSecondaMisurazione.Text = string.Empty;
            checkBoxTerapiaAntipertensivaInCorso.IsChecked = false;
            checkBoxPrecedentiEventiCardiovascolari.IsChecked = false;
            checkBoxDiabete.IsChecked = false;
            checkBoxTerapiaIpocolesterolemizzante.IsChecked = false;
            comboBoxTerapiaInCorso.Text = string.Empty;
            checkBoxEventiCVNota13.IsChecked = false;
            textBoxColesteroloHDL.Text = string.Empty;
            textBoxTrigliceridemia.Text = string.Empty;
            textBoxColesteroloTotale.Text = string.Empty;
            textBoxLivelloLDLPreTrattamento.Text = string.Empty;
            checkBoxPregressoInfarto.IsChecked = false;
            checkBoxDislipidemiaFamiliare.IsChecked = false;
            checkBoxIperlipidemiaFarmacologica.IsChecked = false;
            checkBoxIperlipidemiaIRC.IsChecked = false;
            textBoxCognome.Text = string.Empty;
            textBoxNome.Text = string.Empty;
            textBoxEta.Text = string.Empty;
            comboBoxSesso.Text = string.Empty;
            textBoxPeso.Text = string.Empty;
            textBoxAltezza.Text = string.Empty;
            textBoxCirconferenzaAddome.Text = string.Empty;
            checkBoxFumo.IsChecked = false;
            // The visit date is set to today rather than left empty, so a freshly cleared card
            // already has a date.
            datePickerDataVisita.Value = DateTime.Today;
            textBoxCodiceFiscale.Text = string.Empty;
            textBoxCodicePaziente.Text = string.Empty;
            textBoxAutore.Text = string.Empty;
            comboBoxGestioneIntegrata.Text = string.Empty;
            // Clearing ItemsSource empties the drug list shown for the previous patient.
            listFarmaci.ItemsSource = null;
            // The recommendation combo boxes are reset through SelectedValue, whereas
            // comboBoxTerapiaInCorso, comboBoxSesso and comboBoxGestioneIntegrata are reset
            // through Text.
            comboBoxPrimoFarmacoConsigliato.SelectedValue = string.Empty;
            comboBoxSecondoFarmacoConsigliato.SelectedValue = string.Empty;
            comboBoxTerzoFarmacoConsigliato.SelectedValue = string.Empty;
            comboBoxTipoPrescrizioneFarmaco.SelectedValue = string.Empty;
            comboBoxMotPrescrittivaFarmaco.SelectedValue = string.Empty;
            textBoxNote.Text = string.Empty;

            // The title goes back to a fixed text without patient name or date, like the one set
            // after loading.
            window1.Title = "QuickDislipidemie 2";
        }

        /// <summary>
        /// Metodo per aprire la piccola griglia dove inserisco i dati (colesterolo Totale, pressione arteriosa ecc..) che andranno a finire all'interno del db
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemGriglia_Click(object sender, RoutedEventArgs e)
        {
            // Same single-instance search as for Audit, here for Griglia.
            bool open = false;

            foreach (Window window in OwnedWindows)
            {
                if (window is Griglia)
                {
                    window.WindowState = WindowState.Normal;
                    window.Focus();
                    open = true;
                }
            }

            if (!open)
            {
                // Griglia is built with the tax code as it is when first opened. A window that is
                // already open keeps its original value, because restoring it passes no new data.
                Griglia griglia = new Griglia(textBoxCodiceFiscale.Text);
                griglia.Owner = window1;
                griglia.Show();
            }
        }

        /// <summary>
        /// Metodo per aprire la finestra del Registro contente la lista dei pazienti salvati all'interno del database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemRegistro_Click(object sender, RoutedEventArgs e)
        {
            // Same single-instance search, for the Registro window.
            bool open = false;

            foreach (Window window in OwnedWindows)
            {
                if (window is Registro)
                {
                    window.WindowState = WindowState.Normal;
                    window.Focus();
                    open = true;
                }
            }

            if (!open)
            {
                Registro registro = new Registro();
                registro.Owner = window1;
                registro.Show();
            }
        }

        /// <summary>
        /// Metodo per aprire la finestra dei Report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemReport_Click(object sender, RoutedEventArgs e)
        {
            // Same single-instance search, for the Report window.
            bool open = false;

            foreach (Window window in OwnedWindows)
            {
                if (window is Report)
                {
                    window.WindowState = WindowState.Normal;
                    window.Focus();
                    open = true;
                }
            }

            if (!open)
            {
                // The anonymous report is passed first and the full one second. CreaReport calls
                // CreaReportAnonimo again, so the anonymous text is built twice from the same
                // field values. An already open Report window keeps the texts it was created with.
                Report report = new Report(CreaReportAnonimo(), CreaReport());
                report.Owner = window1;
                report.Show();
            }
        }

        /// <summary>
        /// Metodo per aprire la finestra del Follow Up che può contenere le informazioni di eventuali controlli futuri sul paziente.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemFollowUp_Click(object sender, RoutedEventArgs e)
        {
            // Same single-instance search, for the FollowUp window.
            bool open = false;

            foreach (Window window in OwnedWindows)
            {
                if (window is FollowUp)
                {
                    window.WindowState = WindowState.Normal;
                    window.Focus();
                    open = true;
                }
            }

            if (!open)
            {
                // As with Griglia, the tax code is captured only when the window is created.
                FollowUp followUp = new FollowUp(textBoxCodiceFiscale.Text);
                followUp.Owner = window1;
                followUp.Show();
            }
        }

        /// <summary>
        /// Metodo per aprire la finestra informazioni
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void menuItemInformazioni_Click(object sender, RoutedEventArgs e)
        {
            // Same single-instance search, for the About window.
            bool open = false;

            foreach (Window window in OwnedWindows)
            {
                if (window is About)
                {
                    window.WindowState = WindowState.Normal;
                    window.Focus();
                    open = true;
                }
            }

            if (!open)
            {
                About information = new About();
                information.Owner = window1;
                information.Show();
            }
        }


        /// <summary>
        /// Metodo per aprire la finestra di stampa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StampaScheda_Click(object sender, RoutedEventArgs e)
        {
            // Same single-instance search, for the print window.
            bool open = false;

            foreach (Window window in OwnedWindows)
            {
                if (window is StampaMaschera)
                {
                    window.WindowState = WindowState.Normal;
                    window.Focus();
                    open = true;
                }
            }

            if (!open)
            {
                // The print window receives the full, non-anonymous document built from the
                // current fields. An already open print window is only brought forward and keeps
                // the document it was created with.
                XDocument xmlDocument = CreaSchedaDislipidemieXML(false);

                StampaMaschera stampaScheda = new StampaMaschera(xmlDocument);
                stampaScheda.Owner = window1;
                stampaScheda.Show();
            }
        }
        #endregion
    }
}
