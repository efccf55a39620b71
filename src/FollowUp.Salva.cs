/*
 * Saves the follow-up form to an XML file that the user picks when the Save menu item is clicked.
 * The handler first builds an in-memory XDocument whose root holds one flat child element per form
 * field. Values come from the controls' current Text and from the paziente and codicefiscale
 * fields. It then asks for a path and writes the document there. Nothing reaches disk until the
 * dialog is confirmed, and a write failure is shown in a message box instead of being thrown.
 */
using System;
using System.Xml.Linq;
using System.Windows;

namespace Quick_Dislipidemie_2
{
    public partial class FollowUp
    {
        /// <summary>
        /// Click handler for the Save menu item. It builds the whole document before the dialog
        /// opens, so the form is read even if the user then cancels. Element names are the keys any
        /// loader must match, and they are written in the order listed below, so renaming or
        /// reordering one changes the file format. Values are stored as raw text with no parsing or
        /// validation, so a blank or non-numeric box is saved exactly as it stands.
        /// </summary>
        private void menuItemSalva_Click(object sender, RoutedEventArgs e)
        {
            // An empty document gets its single root element next. XDocument accepts only one
            // root, so every field goes under that root rather than beside it.
            XDocument document = new XDocument();
            document.AddFirst(new XElement("SchedaFollowUp"));
            // Root returns the element just added by AddFirst, so rootElement is the node inside
            // the document, and adding to it fills the document that is later saved.
            XElement rootElement = document.Root;
            // Children are appended in argument order: identity and dates first, then the visits
            // by month. The 3, 9 and 15 month groups carry only the five body and blood pressure
            // fields. The 6, 12, 18 and 24 month groups add the lipid, therapy, risk and history
            // fields, and only 12 and 24 add the pre-treatment level and target fields. Next come
            // ten therapy slots, written as all ten names, then all ten Numero values, then all
            // ten Data values. Notes, contact details and the two consent combo boxes close the
            // list. The Coronopatia elements read the textBoxCardiopatia controls, so element and
            // control names differ there.
            rootElement.Add
            (
                new XElement("Paziente", paziente),
                new XElement("CodiceFiscale", codicefiscale),

                new XElement("InsorgenzaDislipidemie", comboBoxInsorgenza.Text),
                new XElement("DataCompilazione", textBoxDataCompilazione.Text),
                new XElement("DataConsenso", textBoxDataConsenso.Text),

                new XElement("BMI3mesi", textBoxBMI_3mesi.Text),
                new XElement("CirconferenzaVita3mesi", textBoxCirconferenzaVita_3mesi.Text),
                new XElement("Fumo3mesi", textBoxFumo_3mesi.Text),
                new XElement("PAS3mesi", textBoxPAS_3mesi.Text),
                new XElement("PAD3mesi", textBoxPAD_3mesi.Text),

                new XElement("BMI6mesi", textBoxBMI_6mesi.Text),
                new XElement("CirconferenzaVita6mesi", textBoxCirconferenzaVita_6mesi.Text),
                new XElement("Fumo6mesi", textBoxFumo_6mesi.Text),
                new XElement("PAS6mesi", textBoxPAS_6mesi.Text),
                new XElement("PAD6mesi", textBoxPAD_6mesi.Text),
                new XElement("ColesteroloTotale6mesi", textBoxColesteroloTotale_6mesi.Text),
                new XElement("ColesteroloHDL6mesi", textBoxColesteroloHDL_6mesi.Text),
                new XElement("Trigliceridi6mesi", textBoxTrigliceridi_6mesi.Text),
                new XElement("ColesteroloLDL6mesi", textBoxColesteroloLDL_6mesi.Text),
                new XElement("TerapiaAntipertensiva6mesi", textBoxTerapiaAntipertensiva_6mesi.Text),
                new XElement("TerapiaIpocolesterolemizzante6mesi", textBoxTerapiaIpocolesterolemizzante_6mesi.Text),
                new XElement("RCVCartaCuore6mesi", textBoxRCVCartaCuore_6mesi.Text),
                new XElement("RCVIndividualeCuore6mesi", textBoxRCVIndividualeCuore_6mesi.Text),
                new XElement("PrecedentiEventiCV6mesi", textBoxPrecedentiEventiCV_6mesi.Text),
                new XElement("Diabete6mesi", textBoxDiabete_6mesi.Text),
                new XElement("PregressoInfarto6mesi", textBoxPregressoInfarto_6mesi.Text),
                new XElement("Coronopatia6mesi", textBoxCardiopatia_6mesi.Text),
                new XElement("DislipidemiaFamiliare6mesi", textBoxDislipidemiaFamiliare_6mesi.Text),
                new XElement("IperlipidemiaFarmaci6mesi", textBoxIperlipidemiaFarmaci_6mesi.Text),
                new XElement("IperlipidemiaIRC6mesi", textBoxIperlipidemiaIRC_6mesi.Text),

                new XElement("BMI9mesi", textBoxBMI_9mesi.Text),
                new XElement("CirconferenzaVita9mesi", textBoxCirconferenzaVita_9mesi.Text),
                new XElement("Fumo9mesi", textBoxFumo_9mesi.Text),
                new XElement("PAS9mesi", textBoxPAS_9mesi.Text),
                new XElement("PAD9mesi", textBoxPAD_9mesi.Text),

                new XElement("BMI12mesi", textBoxBMI_12mesi.Text),
                new XElement("CirconferenzaVita12mesi", textBoxCirconferenzaVita_12mesi.Text),
                new XElement("Fumo12mesi", textBoxFumo_12mesi.Text),
                new XElement("PAS12mesi", textBoxPAS_12mesi.Text),
                new XElement("PAD12mesi", textBoxPAD_12mesi.Text),
                new XElement("ColesteroloTotale12mesi", textBoxColesteroloTotale_12mesi.Text),
                new XElement("ColesteroloHDL12mesi", textBoxColesteroloHDL_12mesi.Text),
                new XElement("Trigliceridi12mesi", textBoxTrigliceridi_12mesi.Text),
                new XElement("ColesteroloLDL12mesi", textBoxColesteroloLDL_12mesi.Text),
                new XElement("TerapiaAntipertensiva12mesi", textBoxTerapiaAntipertensiva_12mesi.Text),
                new XElement("TerapiaIpocolesterolemizzante12mesi", textBoxTerapiaIpocolesterolemizzante_12mesi.Text),
                new XElement("RCVCartaCuore12mesi", textBoxRCVCartaCuore_12mesi.Text),
                new XElement("RCVIndividualeCuore12mesi", textBoxRCVIndividualeCuore_12mesi.Text),
                new XElement("PrecedentiEventiCV12mesi", textBoxPrecedentiEventiCV_12mesi.Text),
                new XElement("Diabete12mesi", textBoxDiabete_12mesi.Text),
                new XElement("PregressoInfarto12mesi", textBoxPregressoInfarto_12mesi.Text),
                new XElement("Coronopatia12mesi", textBoxCardiopatia_12mesi.Text),
                new XElement("DislipidemiaFamiliare12mesi", textBoxDislipidemiaFamiliare_12mesi.Text),
                new XElement("IperlipidemiaFarmaci12mesi", textBoxIperlipidemiaFarmaci_12mesi.Text),
                new XElement("IperlipidemiaIRC12mesi", textBoxIperlipidemiaIRC_12mesi.Text),

                new XElement("LivelloRCVPreTrattamento12mesi", textBoxLivelloRCVPreTrattamento_12mesi.Text),
                new XElement("LivelloCLDLPreTrattamento12mesi", textBoxLivelloCLDLPreTrattamento_12mesi.Text),
                new XElement("TargetCLDL12mesi", textBoxTargetCLDL_12mesi.Text),
                new XElement("Target12mesi", textBoxTarget_12mesi.Text),

                new XElement("BMI15mesi", textBoxBMI_15mesi.Text),
                new XElement("CirconferenzaVita15mesi", textBoxCirconferenzaVita_15mesi.Text),
                new XElement("Fumo15mesi", textBoxFumo_15mesi.Text),
                new XElement("PAS15mesi", textBoxPAS_15mesi.Text),
                new XElement("PAD15mesi", textBoxPAD_15mesi.Text),

                new XElement("BMI18mesi", textBoxBMI_18mesi.Text),
                new XElement("CirconferenzaVita18mesi", textBoxCirconferenzaVita_18mesi.Text),
                new XElement("Fumo18mesi", textBoxFumo_18mesi.Text),
                new XElement("PAS18mesi", textBoxPAS_18mesi.Text),
                new XElement("PAD18mesi", textBoxPAD_18mesi.Text),
                new XElement("ColesteroloTotale18mesi", textBoxColesteroloTotale_18mesi.Text),
                new XElement("ColesteroloHDL18mesi", textBoxColesteroloHDL_18mesi.Text),
                new XElement("Trigliceridi18mesi", textBoxTrigliceridi_18mesi.Text),
                new XElement("ColesteroloLDL18mesi", textBoxColesteroloLDL_18mesi.Text),
                new XElement("TerapiaAntipertensiva18mesi", textBoxTerapiaAntipertensiva_18mesi.Text),
                new XElement("TerapiaIpocolesterolemizzante18mesi", textBoxTerapiaIpocolesterolemizzante_18mesi.Text),
                new XElement("RCVCartaCuore18mesi", textBoxRCVCartaCuore_18mesi.Text),
                new XElement("RCVIndividualeCuore18mesi", textBoxRCVIndividualeCuore_18mesi.Text),
                new XElement("PrecedentiEventiCV18mesi", textBoxPrecedentiEventiCV_18mesi.Text),
                new XElement("Diabete18mesi", textBoxDiabete_18mesi.Text),
                new XElement("PregressoInfarto18mesi", textBoxPregressoInfarto_18mesi.Text),
                new XElement("Coronopatia18mesi", textBoxCardiopatia_18mesi.Text),
                new XElement("DislipidemiaFamiliare18mesi", textBoxDislipidemiaFamiliare_18mesi.Text),
                new XElement("IperlipidemiaFarmaci18mesi", textBoxIperlipidemiaFarmaci_18mesi.Text),
                new XElement("IperlipidemiaIRC18mesi", textBoxIperlipidemiaIRC_18mesi.Text),

                new XElement("BMI24mesi", textBoxBMI_24mesi.Text),
                new XElement("CirconferenzaVita24mesi", textBoxCirconferenzaVita_24mesi.Text),
                new XElement("Fumo24mesi", textBoxFumo_24mesi.Text),
                new XElement("PAS24mesi", textBoxPAS_24mesi.Text),
                new XElement("PAD24mesi", textBoxPAD_24mesi.Text),
                new XElement("ColesteroloTotale24mesi", textBoxColesteroloTotale_24mesi.Text),
                new XElement("ColesteroloHDL24mesi", textBoxColesteroloHDL_24mesi.Text),
                new XElement("Trigliceridi24mesi", textBoxTrigliceridi_24mesi.Text),
                new XElement("ColesteroloLDL24mesi", textBoxColesteroloLDL_24mesi.Text),
                new XElement("TerapiaAntipertensiva24mesi", textBoxTerapiaAntipertensiva_24mesi.Text),
                new XElement("TerapiaIpocolesterolemizzante24mesi", textBoxTerapiaIpocolesterolemizzante_24mesi.Text),
                new XElement("RCVCartaCuore24mesi", textBoxRCVCartaCuore_24mesi.Text),
                new XElement("RCVIndividualeCuore24mesi", textBoxRCVIndividualeCuore_24mesi.Text),
                new XElement("PrecedentiEventiCV24mesi", textBoxPrecedentiEventiCV_24mesi.Text),
                new XElement("Diabete24mesi", textBoxDiabete_24mesi.Text),
                new XElement("PregressoInfarto24mesi", textBoxPregressoInfarto_24mesi.Text),
                new XElement("Coronopatia24mesi", textBoxCardiopatia_24mesi.Text),
                new XElement("DislipidemiaFamiliare24mesi", textBoxDislipidemiaFamiliare_24mesi.Text),
                new XElement("IperlipidemiaFarmaci24mesi", textBoxIperlipidemiaFarmaci_24mesi.Text),
                new XElement("IperlipidemiaIRC24mesi", textBoxIperlipidemiaIRC_24mesi.Text),

                new XElement("LivelloRCVPreTrattamento24mesi", textBoxLivelloRCVPreTrattamento_24mesi.Text),
                new XElement("LivelloCLDLPreTrattamento24mesi", textBoxLivelloCLDLPreTrattamento_24mesi.Text),
                new XElement("TargetCLDL24mesi", textBoxTargetCLDL_24mesi.Text),
                new XElement("Target24mesi", textBoxTarget_24mesi.Text),

                new XElement("Terapia1", textBoxTerapia1.Text),
                new XElement("Terapia2", textBoxTerapia2.Text),
                new XElement("Terapia3", textBoxTerapia3.Text),
                new XElement("Terapia4", textBoxTerapia4.Text),
                new XElement("Terapia5", textBoxTerapia5.Text),
                new XElement("Terapia6", textBoxTerapia6.Text),
                new XElement("Terapia7", textBoxTerapia7.Text),
                new XElement("Terapia8", textBoxTerapia8.Text),
                new XElement("Terapia9", textBoxTerapia9.Text),
                new XElement("Terapia10", textBoxTerapia10.Text),
                new XElement("Terapia1Numero", textBoxTerapia1Numero.Text),
                new XElement("Terapia2Numero", textBoxTerapia2Numero.Text),
                new XElement("Terapia3Numero", textBoxTerapia3Numero.Text),
                new XElement("Terapia4Numero", textBoxTerapia4Numero.Text),
                new XElement("Terapia5Numero", textBoxTerapia5Numero.Text),
                new XElement("Terapia6Numero", textBoxTerapia6Numero.Text),
                new XElement("Terapia7Numero", textBoxTerapia7Numero.Text),
                new XElement("Terapia8Numero", textBoxTerapia8Numero.Text),
                new XElement("Terapia9Numero", textBoxTerapia9Numero.Text),
                new XElement("Terapia10Numero", textBoxTerapia10Numero.Text),
                new XElement("Terapia1Data", textBoxTerapia1Data.Text),
                new XElement("Terapia2Data", textBoxTerapia2Data.Text),
                new XElement("Terapia3Data", textBoxTerapia3Data.Text),
                new XElement("Terapia4Data", textBoxTerapia4Data.Text),
                new XElement("Terapia5Data", textBoxTerapia5Data.Text),
                new XElement("Terapia6Data", textBoxTerapia6Data.Text),
                new XElement("Terapia7Data", textBoxTerapia7Data.Text),
                new XElement("Terapia8Data", textBoxTerapia8Data.Text),
                new XElement("Terapia9Data", textBoxTerapia9Data.Text),
                new XElement("Terapia10Data", textBoxTerapia10Data.Text),

                new XElement("Note", textBoxNote.Text),
                new XElement("Indirizzo", textBoxIndirizzo.Text),
                new XElement("Telefono", textBoxTelefono.Text),
                new XElement("Email", textBoxEmail.Text),
                new XElement("Orari", textBoxOrari.Text),

                new XElement("ConsensoGestioneIntegrata", comboBoxConsenso.Text),
                new XElement("ConsensoTrattamentoDati", comboBoxTrattamentoDati.Text)
            );
            // The Microsoft.Win32 dialog is the WPF one. Its ShowDialog returns a nullable bool
            // rather than a DialogResult, which is why the result is cast below.
            Microsoft.Win32.SaveFileDialog saveDialog = new Microsoft.Win32.SaveFileDialog();
            // A filter string is made of label and pattern pairs joined by a bar. With a single
            // pair here, the dialog lists only .xml files.
            saveDialog.Filter = "Scheda Follow-up (*.xml)|*.xml";
            // Personal resolves to the user's Documents folder, which becomes the dialog's
            // starting location whatever folder was used last.
            saveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The suggested name joins a fixed prefix, the patient, the compilation date text and
            // .xml, separated by spaces. Slashes in the date text become dashes because a slash is
            // a path separator and cannot appear in a file name, e.g. date text "a/b/c" yields
            // "... a-b-c.xml". Only slashes are replaced; any other character in paziente or the
            // date text goes into the name unchanged. The user may still edit the name in the
            // dialog.
            saveDialog.FileName = "SchedaFollowUpDislipidemie " + paziente + " " + textBoxDataCompilazione.Text.Replace("/","-") + ".xml";
            // The cast unwraps the nullable result. True means the user confirmed a path. Any
            // other answer skips the save, and the document built above is simply dropped when the
            // handler returns.
            if ((bool)saveDialog.ShowDialog())
            {
                // Save writes to the confirmed path. Any exception, for example a denied or locked
                // file, is caught and shown as a warning carrying the window's title along with
                // the exception message. The handler then returns without retrying, so the form
                // keeps its contents and the user can click Save again.
                try { document.Save(saveDialog.FileName); }
                catch (Exception ex) { MessageBox.Show("Non è possibile salvare il file: " + ex.Message, this.Title, MessageBoxButton.OK, MessageBoxImage.Warning); }
            }
        }
    }
}
