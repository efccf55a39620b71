/*
 * Two menu handlers of the follow-up window: one loads a saved follow-up sheet from an XML file
 * into the form's controls, and the other prints the window's flow document and then closes the
 * window. Loading first picks the most recent visit record that has a surname in elencoSchede and
 * builds the expected patient name from it. It then compares that name with the file's Paziente
 * element and asks before loading a sheet that belongs to someone else. Accepted values go into
 * the paziente and codicefiscale fields and into the controls, one root child per control.
 * Printing resizes the document to the chosen printer's printable area before handing its
 * paginator to the print dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Win32;
using CarlosAg.ExcelXmlWriter;
using System.Windows.Annotations;
using System.Windows.Ink;
using System.Windows.Controls.Primitives;

namespace Quick_Dislipidemie_2
{
    public partial class FollowUp : Window
    {


        /// <summary>
        /// Reads every value of a follow-up sheet into the form. Each element read below must be a
        /// direct child of the file's root. If one is missing, Element returns null and reading
        /// Value on it throws, and the catch at the end turns that into a message.
        /// </summary>
        private void menuItemCarica_Click(object sender, RoutedEventArgs e)
        {

            // Starts as Yes so that, when the file's patient matches the expected name, the load
            // goes ahead without asking. Only a mismatch replaces it with the user's answer.
            MessageBoxResult result = MessageBoxResult.Yes;
            String nomeCompleto;

            // The filter lists only .xml files, CheckFileExists makes the dialog refuse a name
            // that does not exist, and RestoreDirectory puts the process's current directory back
            // after the dialog closes.
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Filter = "Scheda Follow-up Dislipidemie (*.xml)|*.xml";
            openFileDlg.CheckFileExists = true;
            openFileDlg.RestoreDirectory = true;

            // Keeps only records whose Cognome child exists and is not empty. Testing for null
            // first stops the Value read from throwing on records that lack the element. Each kept
            // record is wrapped in an Assistito.
            var schede = from scheda in elencoSchede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                         where scheda.Element("Cognome") != null && scheda.Element("Cognome").Value != String.Empty
                         select new Assistito(scheda);

            // Sorts newest visit first, so First below yields the record with the latest
            // DataVisita. The query is deferred, so each First call reruns the filter, the
            // Assistito construction and the sort.
            var schedeOrdinate = from scheda in schede
                          orderby scheda.DataVisita descending
                          select scheda;

            // The expected name is surname, one space, then given name: for Cognome A and Nome B
            // it is "A B". The later comparison is exact and case-sensitive, so a file holding "B
            // A" or "a b" triggers the question.
            nomeCompleto = schedeOrdinate.First().Cognome + " " + schedeOrdinate.First().Nome;
            // ShowDialog returns a nullable bool that is true only when the user confirms a file.
            // Cancelling skips the whole load and leaves the form untouched.
            if (openFileDlg.ShowDialog().Value)
            {
                XDocument documentoFollowUp;
                XElement radiceFollowUp = null;
                try
                {
                    // Prohibit makes the reader throw on any DOCTYPE, and the null resolver keeps
                    // it from fetching external resources. Either failure lands in the catch below
                    // with its message.
                    XmlReaderSettings impostazioni = new XmlReaderSettings();
                    impostazioni.DtdProcessing = DtdProcessing.Prohibit;
                    impostazioni.XmlResolver = null;
                    // The using block closes the file once XDocument.Load has read it fully into
                    // memory, so the file is no longer held open while the controls are filled.
                    using (XmlReader reader = XmlReader.Create(openFileDlg.FileName, impostazioni))
                    {
                        documentoFollowUp = XDocument.Load(reader);
                    }
                    radiceFollowUp = documentoFollowUp.Root;
                    // paziente is overwritten before the user is asked, and the else branch puts
                    // the expected name back if they decline. If a later read throws, paziente
                    // keeps the value taken from the file.
                    paziente = radiceFollowUp.Element("Paziente").Value;
                    if (paziente != nomeCompleto)
                    {
                        result = MessageBox.Show("Stai caricando la scheda follow-up di un altro paziente. Vuoi proseguire?", "Attenzione", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    }
                    // From here on, each control gets the text of the root child with the matching
                    // name. The names are plain strings with no namespace, so a file whose
                    // elements carry a namespace finds none of them. A read that throws part-way
                    // leaves the controls set before it holding the new values and the rest
                    // holding their old ones.
                    if (result == MessageBoxResult.Yes)
                    {
                        // The label shows the fixed prefix with two spaces, then the patient name
                        // and the fiscal code in parentheses. The same code is kept in
                        // codicefiscale for use elsewhere in the class.
                        labelPaziente.Content = "Scheda di Follow-up  " + radiceFollowUp.Element("Paziente").Value + " (" + radiceFollowUp.Element("CodiceFiscale").Value + ")";
                        codicefiscale = radiceFollowUp.Element("CodiceFiscale").Value;
                        // The combo box is set through Text rather than by choosing an item, so
                        // the stored string is what decides what it shows.
                        comboBoxInsorgenza.Text = radiceFollowUp.Element("InsorgenzaDislipidemie").Value;
                        textBoxDataCompilazione.Text = radiceFollowUp.Element("DataCompilazione").Value;
                        textBoxDataConsenso.Text = radiceFollowUp.Element("DataConsenso").Value;
                        // Months 3, 9 and 15 carry only five values each: BMI, CirconferenzaVita,
                        // Fumo, PAS and PAD. The same five open every other month as well.
                        textBoxBMI_3mesi.Text = radiceFollowUp.Element("BMI3mesi").Value;
                        textBoxCirconferenzaVita_3mesi.Text = radiceFollowUp.Element("CirconferenzaVita3mesi").Value;
                        textBoxPAS_3mesi.Text = radiceFollowUp.Element("PAS3mesi").Value;
                        textBoxPAD_3mesi.Text = radiceFollowUp.Element("PAD3mesi").Value;
                        textBoxFumo_3mesi.Text = radiceFollowUp.Element("Fumo3mesi").Value;
                        textBoxBMI_6mesi.Text = radiceFollowUp.Element("BMI6mesi").Value;
                        textBoxCirconferenzaVita_6mesi.Text = radiceFollowUp.Element("CirconferenzaVita6mesi").Value;
                        textBoxFumo_6mesi.Text = radiceFollowUp.Element("Fumo6mesi").Value;
                        textBoxPAS_6mesi.Text = radiceFollowUp.Element("PAS6mesi").Value;
                        textBoxPAD_6mesi.Text = radiceFollowUp.Element("PAD6mesi").Value;
                        // Months 6 and 18 add fifteen more, from ColesteroloTotale through
                        // IperlipidemiaIRC, for twenty values per month.
                        textBoxColesteroloTotale_6mesi.Text = radiceFollowUp.Element("ColesteroloTotale6mesi").Value;
                        textBoxColesteroloHDL_6mesi.Text = radiceFollowUp.Element("ColesteroloHDL6mesi").Value;
                        textBoxTrigliceridi_6mesi.Text = radiceFollowUp.Element("Trigliceridi6mesi").Value;
                        textBoxColesteroloLDL_6mesi.Text = radiceFollowUp.Element("ColesteroloLDL6mesi").Value;
                        textBoxTerapiaAntipertensiva_6mesi.Text = radiceFollowUp.Element("TerapiaAntipertensiva6mesi").Value;
                        textBoxTerapiaIpocolesterolemizzante_6mesi.Text = radiceFollowUp.Element("TerapiaIpocolesterolemizzante6mesi").Value;
                        textBoxRCVCartaCuore_6mesi.Text = radiceFollowUp.Element("RCVCartaCuore6mesi").Value;
                        textBoxRCVIndividualeCuore_6mesi.Text = radiceFollowUp.Element("RCVIndividualeCuore6mesi").Value;
                        textBoxPrecedentiEventiCV_6mesi.Text = radiceFollowUp.Element("PrecedentiEventiCV6mesi").Value;
                        textBoxDiabete_6mesi.Text = radiceFollowUp.Element("Diabete6mesi").Value;
                        textBoxPregressoInfarto_6mesi.Text = radiceFollowUp.Element("PregressoInfarto6mesi").Value;
                        // The Cardiopatia box reads the Coronopatia element. The same pairing
                        // repeats at 12, 18 and 24 months, so renaming either side means changing
                        // all four lines together.
                        textBoxCardiopatia_6mesi.Text = radiceFollowUp.Element("Coronopatia6mesi").Value;
                        textBoxDislipidemiaFamiliare_6mesi.Text = radiceFollowUp.Element("DislipidemiaFamiliare6mesi").Value;
                        textBoxIperlipidemiaFarmaci_6mesi.Text = radiceFollowUp.Element("IperlipidemiaFarmaci6mesi").Value;
                        textBoxIperlipidemiaIRC_6mesi.Text = radiceFollowUp.Element("IperlipidemiaIRC6mesi").Value;
                        textBoxBMI_9mesi.Text = radiceFollowUp.Element("BMI9mesi").Value;
                        textBoxCirconferenzaVita_9mesi.Text = radiceFollowUp.Element("CirconferenzaVita9mesi").Value;
                        textBoxFumo_9mesi.Text = radiceFollowUp.Element("Fumo9mesi").Value;
                        textBoxPAS_9mesi.Text = radiceFollowUp.Element("PAS9mesi").Value;
                        textBoxPAD_9mesi.Text = radiceFollowUp.Element("PAD9mesi").Value;
                        textBoxBMI_12mesi.Text = radiceFollowUp.Element("BMI12mesi").Value;
                        textBoxCirconferenzaVita_12mesi.Text = radiceFollowUp.Element("CirconferenzaVita12mesi").Value;
                        textBoxFumo_12mesi.Text = radiceFollowUp.Element("Fumo12mesi").Value;
                        textBoxPAS_12mesi.Text = radiceFollowUp.Element("PAS12mesi").Value;
                        textBoxPAD_12mesi.Text = radiceFollowUp.Element("PAD12mesi").Value;
                        textBoxColesteroloTotale_12mesi.Text = radiceFollowUp.Element("ColesteroloTotale12mesi").Value;
                        textBoxColesteroloHDL_12mesi.Text = radiceFollowUp.Element("ColesteroloHDL12mesi").Value;
                        textBoxTrigliceridi_12mesi.Text = radiceFollowUp.Element("Trigliceridi12mesi").Value;
                        textBoxColesteroloLDL_12mesi.Text = radiceFollowUp.Element("ColesteroloLDL12mesi").Value;
                        textBoxTerapiaAntipertensiva_12mesi.Text = radiceFollowUp.Element("TerapiaAntipertensiva12mesi").Value;
                        textBoxTerapiaIpocolesterolemizzante_12mesi.Text = radiceFollowUp.Element("TerapiaIpocolesterolemizzante12mesi").Value;
                        textBoxRCVCartaCuore_12mesi.Text = radiceFollowUp.Element("RCVCartaCuore12mesi").Value;
                        textBoxRCVIndividualeCuore_12mesi.Text = radiceFollowUp.Element("RCVIndividualeCuore12mesi").Value;
                        textBoxPrecedentiEventiCV_12mesi.Text = radiceFollowUp.Element("PrecedentiEventiCV12mesi").Value;
                        textBoxDiabete_12mesi.Text = radiceFollowUp.Element("Diabete12mesi").Value;
                        textBoxPregressoInfarto_12mesi.Text = radiceFollowUp.Element("PregressoInfarto12mesi").Value;
                        textBoxCardiopatia_12mesi.Text = radiceFollowUp.Element("Coronopatia12mesi").Value;
                        textBoxDislipidemiaFamiliare_12mesi.Text = radiceFollowUp.Element("DislipidemiaFamiliare12mesi").Value;
                        textBoxIperlipidemiaFarmaci_12mesi.Text = radiceFollowUp.Element("IperlipidemiaFarmaci12mesi").Value;
                        textBoxIperlipidemiaIRC_12mesi.Text = radiceFollowUp.Element("IperlipidemiaIRC12mesi").Value;
                        // Only months 12 and 24 have these four pre-treatment and target fields,
                        // which gives them twenty-four values each.
                        textBoxLivelloRCVPreTrattamento_12mesi.Text = radiceFollowUp.Element("LivelloRCVPreTrattamento12mesi").Value;
                        textBoxLivelloCLDLPreTrattamento_12mesi.Text = radiceFollowUp.Element("LivelloCLDLPreTrattamento12mesi").Value;
                        textBoxTargetCLDL_12mesi.Text = radiceFollowUp.Element("TargetCLDL12mesi").Value;
                        textBoxTarget_12mesi.Text = radiceFollowUp.Element("Target12mesi").Value;
                        textBoxBMI_15mesi.Text = radiceFollowUp.Element("BMI15mesi").Value;
                        textBoxCirconferenzaVita_15mesi.Text = radiceFollowUp.Element("CirconferenzaVita15mesi").Value;
                        textBoxFumo_15mesi.Text = radiceFollowUp.Element("Fumo15mesi").Value;
                        textBoxPAS_15mesi.Text = radiceFollowUp.Element("PAS15mesi").Value;
                        textBoxPAD_15mesi.Text = radiceFollowUp.Element("PAD15mesi").Value;
                        textBoxBMI_18mesi.Text = radiceFollowUp.Element("BMI18mesi").Value;
                        textBoxCirconferenzaVita_18mesi.Text = radiceFollowUp.Element("CirconferenzaVita18mesi").Value;
                        textBoxFumo_18mesi.Text = radiceFollowUp.Element("Fumo18mesi").Value;
                        textBoxPAS_18mesi.Text = radiceFollowUp.Element("PAS18mesi").Value;
                        textBoxPAD_18mesi.Text = radiceFollowUp.Element("PAD18mesi").Value;
                        textBoxColesteroloTotale_18mesi.Text = radiceFollowUp.Element("ColesteroloTotale18mesi").Value;
                        textBoxColesteroloHDL_18mesi.Text = radiceFollowUp.Element("ColesteroloHDL18mesi").Value;
                        textBoxTrigliceridi_18mesi.Text = radiceFollowUp.Element("Trigliceridi18mesi").Value;
                        textBoxColesteroloLDL_18mesi.Text = radiceFollowUp.Element("ColesteroloLDL18mesi").Value;
                        textBoxTerapiaAntipertensiva_18mesi.Text = radiceFollowUp.Element("TerapiaAntipertensiva18mesi").Value;
                        textBoxTerapiaIpocolesterolemizzante_18mesi.Text = radiceFollowUp.Element("TerapiaIpocolesterolemizzante18mesi").Value;
                        textBoxRCVCartaCuore_18mesi.Text = radiceFollowUp.Element("RCVCartaCuore18mesi").Value;
                        textBoxRCVIndividualeCuore_18mesi.Text = radiceFollowUp.Element("RCVIndividualeCuore18mesi").Value;
                        textBoxPrecedentiEventiCV_18mesi.Text = radiceFollowUp.Element("PrecedentiEventiCV18mesi").Value;
                        textBoxDiabete_18mesi.Text = radiceFollowUp.Element("Diabete18mesi").Value;
                        textBoxPregressoInfarto_18mesi.Text = radiceFollowUp.Element("PregressoInfarto18mesi").Value;
                        textBoxCardiopatia_18mesi.Text = radiceFollowUp.Element("Coronopatia18mesi").Value;
                        textBoxDislipidemiaFamiliare_18mesi.Text = radiceFollowUp.Element("DislipidemiaFamiliare18mesi").Value;
                        textBoxIperlipidemiaFarmaci_18mesi.Text = radiceFollowUp.Element("IperlipidemiaFarmaci18mesi").Value;
                        textBoxIperlipidemiaIRC_18mesi.Text = radiceFollowUp.Element("IperlipidemiaIRC18mesi").Value;
                        textBoxBMI_24mesi.Text = radiceFollowUp.Element("BMI24mesi").Value;
                        textBoxCirconferenzaVita_24mesi.Text = radiceFollowUp.Element("CirconferenzaVita24mesi").Value;
                        textBoxFumo_24mesi.Text = radiceFollowUp.Element("Fumo24mesi").Value;
                        textBoxPAS_24mesi.Text = radiceFollowUp.Element("PAS24mesi").Value;
                        textBoxPAD_24mesi.Text = radiceFollowUp.Element("PAD24mesi").Value;
                        textBoxColesteroloTotale_24mesi.Text = radiceFollowUp.Element("ColesteroloTotale24mesi").Value;
                        textBoxColesteroloHDL_24mesi.Text = radiceFollowUp.Element("ColesteroloHDL24mesi").Value;
                        textBoxTrigliceridi_24mesi.Text = radiceFollowUp.Element("Trigliceridi24mesi").Value;
                        textBoxColesteroloLDL_24mesi.Text = radiceFollowUp.Element("ColesteroloLDL24mesi").Value;
                        textBoxTerapiaAntipertensiva_24mesi.Text = radiceFollowUp.Element("TerapiaAntipertensiva24mesi").Value;
                        textBoxTerapiaIpocolesterolemizzante_24mesi.Text = radiceFollowUp.Element("TerapiaIpocolesterolemizzante24mesi").Value;
                        textBoxRCVCartaCuore_24mesi.Text = radiceFollowUp.Element("RCVCartaCuore24mesi").Value;
                        textBoxRCVIndividualeCuore_24mesi.Text = radiceFollowUp.Element("RCVIndividualeCuore24mesi").Value;
                        textBoxPrecedentiEventiCV_24mesi.Text = radiceFollowUp.Element("PrecedentiEventiCV24mesi").Value;
                        textBoxDiabete_24mesi.Text = radiceFollowUp.Element("Diabete24mesi").Value;
                        textBoxPregressoInfarto_24mesi.Text = radiceFollowUp.Element("PregressoInfarto24mesi").Value;
                        textBoxCardiopatia_24mesi.Text = radiceFollowUp.Element("Coronopatia24mesi").Value;
                        textBoxDislipidemiaFamiliare_24mesi.Text = radiceFollowUp.Element("DislipidemiaFamiliare24mesi").Value;
                        textBoxIperlipidemiaFarmaci_24mesi.Text = radiceFollowUp.Element("IperlipidemiaFarmaci24mesi").Value;
                        textBoxIperlipidemiaIRC_24mesi.Text = radiceFollowUp.Element("IperlipidemiaIRC24mesi").Value;
                        textBoxLivelloRCVPreTrattamento_24mesi.Text = radiceFollowUp.Element("LivelloRCVPreTrattamento24mesi").Value;
                        textBoxLivelloCLDLPreTrattamento_24mesi.Text = radiceFollowUp.Element("LivelloCLDLPreTrattamento24mesi").Value;
                        textBoxTargetCLDL_24mesi.Text = radiceFollowUp.Element("TargetCLDL24mesi").Value;
                        textBoxTarget_24mesi.Text = radiceFollowUp.Element("Target24mesi").Value;
                        // Ten therapy rows are spread over three groups of elements: TerapiaN,
                        // TerapiaNNumero and TerapiaNData, for N from 1 to 10. A row's three parts
                        // sit in three separate blocks, so adding a row means adding one line to
                        // each block.
                        textBoxTerapia1.Text = radiceFollowUp.Element("Terapia1").Value;
                        textBoxTerapia2.Text = radiceFollowUp.Element("Terapia2").Value;
                        textBoxTerapia3.Text = radiceFollowUp.Element("Terapia3").Value;
                        textBoxTerapia4.Text = radiceFollowUp.Element("Terapia4").Value;
                        textBoxTerapia5.Text = radiceFollowUp.Element("Terapia5").Value;
                        textBoxTerapia6.Text = radiceFollowUp.Element("Terapia6").Value;
                        textBoxTerapia7.Text = radiceFollowUp.Element("Terapia7").Value;
                        textBoxTerapia8.Text = radiceFollowUp.Element("Terapia8").Value;
                        textBoxTerapia9.Text = radiceFollowUp.Element("Terapia9").Value;
                        textBoxTerapia10.Text = radiceFollowUp.Element("Terapia10").Value;
                        textBoxTerapia1Numero.Text = radiceFollowUp.Element("Terapia1Numero").Value;
                        textBoxTerapia2Numero.Text = radiceFollowUp.Element("Terapia2Numero").Value;
                        textBoxTerapia3Numero.Text = radiceFollowUp.Element("Terapia3Numero").Value;
                        textBoxTerapia4Numero.Text = radiceFollowUp.Element("Terapia4Numero").Value;
                        textBoxTerapia5Numero.Text = radiceFollowUp.Element("Terapia5Numero").Value;
                        textBoxTerapia6Numero.Text = radiceFollowUp.Element("Terapia6Numero").Value;
                        textBoxTerapia7Numero.Text = radiceFollowUp.Element("Terapia7Numero").Value;
                        textBoxTerapia8Numero.Text = radiceFollowUp.Element("Terapia8Numero").Value;
                        textBoxTerapia9Numero.Text = radiceFollowUp.Element("Terapia9Numero").Value;
                        textBoxTerapia10Numero.Text = radiceFollowUp.Element("Terapia10Numero").Value;
                        textBoxTerapia1Data.Text = radiceFollowUp.Element("Terapia1Data").Value;
                        textBoxTerapia2Data.Text = radiceFollowUp.Element("Terapia2Data").Value;
                        textBoxTerapia3Data.Text = radiceFollowUp.Element("Terapia3Data").Value;
                        textBoxTerapia4Data.Text = radiceFollowUp.Element("Terapia4Data").Value;
                        textBoxTerapia5Data.Text = radiceFollowUp.Element("Terapia5Data").Value;
                        textBoxTerapia6Data.Text = radiceFollowUp.Element("Terapia6Data").Value;
                        textBoxTerapia7Data.Text = radiceFollowUp.Element("Terapia7Data").Value;
                        textBoxTerapia8Data.Text = radiceFollowUp.Element("Terapia8Data").Value;
                        textBoxTerapia9Data.Text = radiceFollowUp.Element("Terapia9Data").Value;
                        textBoxTerapia10Data.Text = radiceFollowUp.Element("Terapia10Data").Value;
                        // Notes, contact details and opening hours are copied as free text with no
                        // format check.
                        textBoxNote.Text = radiceFollowUp.Element("Note").Value;
                        textBoxIndirizzo.Text = radiceFollowUp.Element("Indirizzo").Value;
                        textBoxTelefono.Text = radiceFollowUp.Element("Telefono").Value;
                        textBoxEmail.Text = radiceFollowUp.Element("Email").Value;
                        textBoxOrari.Text = radiceFollowUp.Element("Orari").Value;
                        // Both consent combo boxes are set through Text, like comboBoxInsorgenza,
                        // from their respective elements.
                        comboBoxConsenso.Text = radiceFollowUp.Element("ConsensoGestioneIntegrata").Value;
                        comboBoxTrattamentoDati.Text = radiceFollowUp.Element("ConsensoTrattamentoDati").Value;

                    }
                    else
                    {
                        // Declining leaves every control as it was and restores the expected name
                        // that the earlier assignment to paziente replaced.
                        paziente = nomeCompleto;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is reported with the exception message under the window's title,
                    // and the window stays open. This covers a missing element, malformed XML, a
                    // prohibited DTD or an unreadable file.
                    MessageBox.Show("Non è possibile caricare il file: " + ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }

        }

        /// <summary>
        /// Prints the flow document shown in flowDocRdr, laid out for the selected printer's page,
        /// and closes the window after PrintDocument returns. Cancelling the dialog leaves both the
        /// document and the window unchanged.
        /// </summary>
        private void menuItemStampa_Click(object sender, RoutedEventArgs e)
        {
        
            // The WPF print dialog supplies both the printer choice and the printable-area sizes
            // used below.
            PrintDialog printDlg = new PrintDialog();

            // GetValueOrDefault treats a null result as false, so only an explicit confirmation
            // prints.
            if (printDlg.ShowDialog().GetValueOrDefault())
            {
                // Setting the column width to the full printable width stops FlowDocument from
                // splitting each page into several narrow columns, which it otherwise does on wide
                // pages.
                flowDocRdr.Document.ColumnWidth = printDlg.PrintableAreaWidth;
                // The page width and height both follow the printable area.
                flowDocRdr.Document.PageWidth = printDlg.PrintableAreaWidth;
                flowDocRdr.Document.PageHeight = printDlg.PrintableAreaHeight;
                // Adds a margin of 50 device-independent units on every side, inside the printable
                // area. At 96 units per inch that is about 0.52 inch.
                flowDocRdr.Document.PagePadding = new Thickness(50);
                // The cast exposes the document's paginator, which breaks the content into pages
                // of the size set above. The string is the job name shown in the print queue.
                printDlg.PrintDocument(((System.Windows.Documents.IDocumentPaginatorSource)flowDocRdr.Document).DocumentPaginator, "Stampa Follow-up Dislipidemie");
                // The size changes stay on the document that flowDocRdr displays. That has no
                // visible effect only because the window closes here right after the job is sent.
                Close();
            }

        }
    }

    
}
