/*
 * Handles several menu actions of the main patient form. One handler copies the form's fields and
 * the drug list into a two-sheet spreadsheet at a path the user picks. Two exit handlers write
 * either the current record or an empty one as XML to a fixed file under Documents and then close;
 * before saving, the save path asks for confirmation when name or fiscal code differ from the
 * firstNome, firstCognome and firstCodiceFiscale fields. Two receive handlers differ only in the
 * endpoint setting: they collect credentials, start an asynchronous web-service request, and the
 * shared completion handler sorts the returned records and hands them to MostraSchedeDislipidemie,
 * which lets the user pick one to import. The exit handlers set exitFromMenu, and the receive path
 * turns processingControl.IsContentProcessing on, to be cleared by the completion handler or a
 * catch block.
 */
namespace Quick_Dislipidemie_2 {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.IO;
    using System.Xml.Linq;
    using System.Net;
    using Microsoft.Win32;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.IO.IsolatedStorage;
    using Quick_Dislipidemie_2.QuadeMex_Symenix;
    using System.Net.Security;
    /// <summary>
    /// Logica di interazione per Window1.xaml
    /// </summary>
    public partial class Window1 : Window {
		/// <summary>
		/// Builds the whole workbook in memory from the current control values and writes it only
		/// at the end, so cancelling the dialog or failing before Save leaves no file. Any
		/// exception, from folder creation to the final write, ends in the warning box below and is
		/// not rethrown.
		/// </summary>
		private void EsportaSchedaExcel_Click(object sender, RoutedEventArgs e) {
			try {
				// Makes sure the program's folder under Documents exists; CreateSubdirectory does
				// not fail when it is already there. The save dialog below still opens at the
				// Documents root, not in this folder.
				DirectoryInfo cartellaDocumenti = new DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
				cartellaDocumenti.CreateSubdirectory("belraRio\\QuickDislipidemie 2");

				SaveFileDialog saveFileDialog = new SaveFileDialog();

				saveFileDialog.Filter = "Scheda Dislipidemie (*.xls)|*.xls";
				saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
				// The suggested name joins first name and surname with no separator: Nome "X" and
				// Cognome "Y" give SchedaDislipidemie_XY.xls.
				saveFileDialog.FileName = "SchedaDislipidemie_" + this.textBoxNome.Text + this.textBoxCognome.Text + ".xls";

				// A cancelled dialog returns false, so nothing is built or written.
				if ((bool)saveFileDialog.ShowDialog()) {
					// ExcelXmlWriter writes Excel's XML spreadsheet format as text, even though
					// the chosen extension is .xls.
					CarlosAg.ExcelXmlWriter.Workbook wB_scheda = new CarlosAg.ExcelXmlWriter.Workbook();

					//StylesForExcel
					CarlosAg.ExcelXmlWriter.WorksheetStyle headerStyle = wB_scheda.Styles.Add("HeaderStyle");
					headerStyle.Font.FontName = "Tahoma";
					headerStyle.Font.Size = 11;
					headerStyle.Font.Bold = true;
					headerStyle.Alignment.Horizontal = CarlosAg.ExcelXmlWriter.StyleHorizontalAlignment.Center;

					// Cells refer to styles by these ID strings, so "HeaderStyle" and "Default"
					// must match the names passed to every WorksheetCell below.
					CarlosAg.ExcelXmlWriter.WorksheetStyle defaultStyle = wB_scheda.Styles.Add("Default");
					defaultStyle.Font.FontName = "Tahoma";
					defaultStyle.Font.Size = 10;

					CarlosAg.ExcelXmlWriter.Worksheet ws_paziente = wB_scheda.Worksheets.Add("Paziente");
					// Header cells and value cells are added by position, so the nth header labels
					// the nth value; the three "Farmaco Consigliato" headers line up with the
					// first, second and third suggested-drug combo boxes. Adding, removing or
					// reordering a column means editing both rows at the same place; each row
					// currently has 46 cells.
					CarlosAg.ExcelXmlWriter.WorksheetRow wsRow_Paziente_Header = ws_paziente.Table.Rows.Add();

					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Data Visita", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Autore", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Cognome", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Nome", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Codice Fiscale", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Codice Paziente", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Telefono", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Insorgenza Disl.", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Consenso GI", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Età", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Sesso", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Peso", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Altezza", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("BMI", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Circ. Addome", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Fumo", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("PAS 1a", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("PAD 1a", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("PAS 2a", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("PAD 2a", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Terapia Antipert.", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Prec. Eventi CV", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("RCV Individuale", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("RCV Carta Cuore", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Diabete", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Terapia Ipocolesterol.", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Terapia in Corso", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Eventi CV", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Col. LDL", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Col. HDL", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Trig.", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Col. Totale", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Lv RCV Pre", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Lv LDL Pre", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Target LDL", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Rid. LDL Target", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Pregresso Infarto", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Disl. Familiare", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Iperlip. Farmaci", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Iperlip. IRC", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Farmaco Consigliato", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Farmaco Consigliato", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Farmaco Consigliato", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Tipo Prescrizione", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Motivazione", "HeaderStyle"));
					wsRow_Paziente_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Note", "HeaderStyle"));

					// The patient sheet holds a single data row under the header.
					CarlosAg.ExcelXmlWriter.WorksheetRow wsRow_Paziente_Values = ws_paziente.Table.Rows.Add();

					// An unset visit date gives an empty cell. The "/" in the format stands for
					// the current culture's date separator, so the text can differ between
					// systems.
					wsRow_Paziente_Values.Cells.Add(
						new CarlosAg.ExcelXmlWriter.WorksheetCell(
							this.datePickerDataVisita.Value.HasValue ?
							this.datePickerDataVisita.Value.Value.ToString("dd/MM/yyyy") :
							string.Empty,
							"Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(textBoxAutore.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(textBoxCognome.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(textBoxNome.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(textBoxCodiceFiscale.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(textBoxCodicePaziente.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(textBoxTelefono.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(comboBoxInsorgenza.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.comboBoxGestioneIntegrata.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBoxEta.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.comboBoxSesso.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBoxPeso.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBoxAltezza.Text, "Default"));
					// Computed values such as BMI, cardiovascular risk and LDL targets are copied
					// from their display text as shown, not recalculated here.
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBlockBMI.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBoxCirconferenzaAddome.Text, "Default"));
					// IsChecked is a bool?, whose ToString gives "True", "False", or an empty
					// string when unset; lowering and replacing turns these into "Sì", "No" or an
					// empty cell. The same conversion is repeated for every check-box column.
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.checkBoxFumo.IsChecked.ToString().ToLower().Replace("true", "Sì").Replace("false", "No"), "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBoxPASistolicaPrimaMisurazione.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBoxPADiastolicaPrimaMisurazione.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBoxPASistolicaSecondaMisurazione.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBoxPADiastolicaSecondaMisurazione.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.checkBoxTerapiaAntipertensivaInCorso.IsChecked.ToString().ToLower().Replace("true", "Sì").Replace("false", "No"), "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.checkBoxPrecedentiEventiCardiovascolari.IsChecked.ToString().ToLower().Replace("true", "Sì").Replace("false", "No"), "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBlockCalcoloRCVIndividualeCuoreISS.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBlockCalcoloRCVCartaCuoreISS.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.checkBoxDiabete.IsChecked.ToString().ToLower().Replace("true", "Sì").Replace("false", "No"), "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.checkBoxTerapiaIpocolesterolemizzante.IsChecked.ToString().ToLower().Replace("true", "Sì").Replace("false", "No"), "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(comboBoxTerapiaInCorso.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.checkBoxEventiCVNota13.IsChecked.ToString().ToLower().Replace("true", "Sì").Replace("false", "No"), "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBlockColesteroloLDL.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBoxColesteroloHDL.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBoxTrigliceridemia.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBoxColesteroloTotale.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBlockLivelloRCVPreTrattamento.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBoxLivelloLDLPreTrattamento.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBlockTargetLDL.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBlockRiduzioneLDLTarget.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.checkBoxPregressoInfarto.IsChecked.ToString().ToLower().Replace("true", "Sì").Replace("false", "No"), "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.checkBoxDislipidemiaFamiliare.IsChecked.ToString().ToLower().Replace("true", "Sì").Replace("false", "No"), "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.checkBoxIperlipidemiaFarmacologica.IsChecked.ToString().ToLower().Replace("true", "Sì").Replace("false", "No"), "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.checkBoxIperlipidemiaIRC.IsChecked.ToString().ToLower().Replace("true", "Sì").Replace("false", "No"), "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.comboBoxPrimoFarmacoConsigliato.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.comboBoxSecondoFarmacoConsigliato.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.comboBoxTerzoFarmacoConsigliato.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.comboBoxTipoPrescrizioneFarmaco.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.comboBoxMotPrescrittivaFarmaco.Text, "Default"));
					wsRow_Paziente_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(this.textBoxNote.Text, "Default"));

					// Second sheet: one header row, then one row per Farmaco in listFarmaci; with
					// no drugs the sheet has only the header.
					CarlosAg.ExcelXmlWriter.Worksheet ws_farmaci = wB_scheda.Worksheets.Add("Farmaci");
					CarlosAg.ExcelXmlWriter.WorksheetRow wsRow_Farmaci_Header = ws_farmaci.Table.Rows.Add();

					wsRow_Farmaci_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Data", "HeaderStyle"));
					wsRow_Farmaci_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Nome Prescrizione", "HeaderStyle"));
					wsRow_Farmaci_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Principio attivo", "HeaderStyle"));
					wsRow_Farmaci_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Codice ATC", "HeaderStyle"));
					wsRow_Farmaci_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Continuativo", "HeaderStyle"));
					wsRow_Farmaci_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Concessione", "HeaderStyle"));
					wsRow_Farmaci_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Quantità", "HeaderStyle"));
					wsRow_Farmaci_Header.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell("Prezzo", "HeaderStyle"));

					// List items of any other type are skipped rather than producing blank rows.
					foreach (Object o in listFarmaci.Items) {
						if (o is Farmaco) {
							CarlosAg.ExcelXmlWriter.WorksheetRow wsRow_Farmaci_Values = ws_farmaci.Table.Rows.Add();
							wsRow_Farmaci_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(((Farmaco)o).DataPrescrizioneDateTime.ToString("dd/MM/yyyy"), "Default"));
							wsRow_Farmaci_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(((Farmaco)o).NomePrescrizione, "Default"));
							wsRow_Farmaci_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(((Farmaco)o).NomePrincipioAttivo, "Default"));
							wsRow_Farmaci_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(((Farmaco)o).CodiceATCSignificativo, "Default"));
							// Mapped to "Sì" or "No" the same way as the check boxes above.
							wsRow_Farmaci_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(((Farmaco)o).FarmacoContinuativo.ToString().ToLower().Replace("true", "Sì").Replace("false", "No"), "Default"));
							wsRow_Farmaci_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(((Farmaco)o).TipoConcessione, "Default"));
							wsRow_Farmaci_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(((Farmaco)o).Quantita.ToString(), "Default"));
							wsRow_Farmaci_Values.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(((Farmaco)o).Prezzo, "Default"));
						}
					}

					// The only write to disk for the export, to the path the dialog returned.
					wB_scheda.Save(saveFileDialog.FileName);
				}
			} catch (Exception saveExcelFile) {
				MessageBox.Show("Non è possibile salvare il file: " + saveExcelFile.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
		}

		/// <summary>
		/// Salva la scheda e chiude il programma
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuItemSalvaEsci_Click(Object sender, RoutedEventArgs e) {
			// The window closes only when doSave ends up true; answering No or Cancel to the
			// mismatch question returns without saving or closing, so the form stays open for
			// editing.
			string nomeNew;
			string cognomeNew;
			string codFiscNew;
			Boolean doSave = false;

			// Verifica se si sta cercando di salvare su una scheda di altro paziente
			XDocument docScheda = CreaSchedaDislipidemieXML(false);
			XElement root = docScheda.Root;
			nomeNew = root.Element("Nome").Value;
			cognomeNew = root.Element("Cognome").Value;
			codFiscNew = root.Element("CodiceFiscale").Value;

			// Any single difference triggers the question; a changed fiscal code with an unchanged
			// name still asks. The comparison is ordinal and case-sensitive, so "abc" and "ABC"
			// count as different.
			if (firstNome != nomeNew || firstCognome != cognomeNew || firstCodiceFiscale != codFiscNew) {
				MessageBoxResult mboxRes = MessageBox.Show("Salvare la scheda di " + nomeNew + " " + cognomeNew + " (C.F. " + codFiscNew + ") su quella di " + firstNome + " " + firstCognome + " (C.F. " + firstCodiceFiscale + ") ?", "Attenzione", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

				// Only Yes saves; No and Cancel are treated alike.
				if (mboxRes == MessageBoxResult.Yes)
					doSave = true;
				else
					doSave = false;
			} else {
				doSave = true;
			}

			if (doSave) {
				// Setting this flag before closing lets the window's closing logic know the exit came
				// from this menu. With an expired licence nothing is saved here, and the closing
				// logic writes the empty record, as the close prompt does.
				exitFromMenu = true;
				if (!LicenzaScaduta())
				try {
					DirectoryInfo cartellaDocumenti = new DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
					cartellaDocumenti.CreateSubdirectory("belraRio\\QuickDislipidemie 2");

					// The path is built by hand: when the Documents path already ends in a
					// backslash, as a drive root like D:\ does, no separator is added, giving
					// D:\belraRio\...; otherwise one is inserted, giving
					// ...\Documents\belraRio\.... Every save replaces the same
					// SchedaDislipidemieOutput.xml.
					docScheda.Save((System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).EndsWith("\\")
						? System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\SchedaDislipidemieOutput.xml"
						: System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\SchedaDislipidemieOutput.xml"));
					// Set only after Save returns, so a failed write leaves schedaSalvata
					// unchanged while the window still closes.
					schedaSalvata = true;
				} catch (Exception saveXMLFile) {
					MessageBox.Show("Non è possibile salvare il file: " + saveXMLFile.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
				}

				this.Close();
			}
		}

		/// <summary>
		/// Replaces the fixed output file with the empty record from
		/// CreaSchedaDislipidemieXMLVuota, with no confirmation and no licence check, then closes;
		/// a write failure is reported but does not stop the close.
		/// </summary>
		private void menuItemEsciSenzaSalvare_Click(Object sender, RoutedEventArgs e) {
			// Set before the write, so the closing logic sees a menu exit even if the save throws.
			exitFromMenu = true;
			XDocument docScheda = CreaSchedaDislipidemieXMLVuota();
			try {
				DirectoryInfo cartellaDocumenti = new DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
				cartellaDocumenti.CreateSubdirectory("belraRio\\QuickDislipidemie 2");

				// Same backslash handling and target file as the save-and-exit path, so this
				// replaces whatever record was last written there.
				docScheda.Save((System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).EndsWith("\\")
					? System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\SchedaDislipidemieOutput.xml"
					: System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\SchedaDislipidemieOutput.xml"));
			} catch (Exception saveXMLFile) {
				MessageBox.Show("Non è possibile salvare il file: " + saveXMLFile.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
			this.Close();
		}

		/// <summary>
		/// Closes without writing anything and without setting exitFromMenu, leaving any further
		/// handling to the window's closing logic.
		/// </summary>
		private void menuItemEsci_Click(Object sender, RoutedEventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Starts the request and returns at once; results arrive in
		/// client_richiediSchedeCompleted. Only failures while showing the dialog or while setting
		/// up and starting the call are caught here; errors of the call itself surface in the
		/// completion handler.
		/// </summary>
		private void menuItemRiceviSchedaDislipidemie_Click(Object sender, RoutedEventArgs e) {
			Boolean gotCredentials = false;

			try {
				Credentials_Ricevi credentials_Ricevi = new Credentials_Ricevi();
				credentials_Ricevi.ShowDialog();

				// A dialog that is cancelled or closed gives false or null, and then no request is
				// made.
				if (credentials_Ricevi.DialogResult.HasValue && credentials_Ricevi.DialogResult.Value) {
					gotCredentials = true;
				} else {
					gotCredentials = false;
				}

				if (gotCredentials == true) {
					// A new proxy and a new event subscription are created on each click, so each
					// request has exactly one completion handler attached.
					Quick_Dislipidemie_2.QuadeMex_Symenix.Quick_Symenix client = new Quick_Dislipidemie_2.QuadeMex_Symenix.Quick_Symenix();

					client.Url = Properties.Settings.Default.Quick_Dislipidemie_2_QuadeMex_Symenix_Quick;
					// Username and password come from wsCredentials, not from the dialog object,
					// so wsCredentials must hold them by the time the dialog returns true.
					System.Net.NetworkCredential netCred = new System.Net.NetworkCredential(wsCredentials.wsUsername, wsCredentials.wsPassword);
					Uri uri = new Uri(client.Url);
					// NetworkCredential.GetCredential returns the same credential whatever the URI
					// and scheme; with PreAuthenticate on, later requests through this proxy can
					// send it without waiting to be challenged.
					ICredentials credentials = netCred.GetCredential(uri, "Basic");
					client.Credentials = credentials;
					client.PreAuthenticate = true;

					client.richiediSchedeCompleted += new Quick_Dislipidemie_2.QuadeMex_Symenix.richiediSchedeCompletedEventHandler(client_richiediSchedeCompleted);

					// This is a process-wide setting: from here on, HTTP requests send their body
					// without first waiting for a 100-Continue reply.
					ServicePointManager.Expect100Continue = false;

					// Turns the busy indicator on before the call starts; the completion handler
					// or the catch below turns it off.
					processingControl.IsContentProcessing = true;

					// An empty patient value is sent as null rather than as an empty string; the
					// document type, version and wsInizio/wsFine date range are the same in both
					// branches.
					if (wsCredentials.wsAssistito != String.Empty) {
						client.richiediSchedeAsync(
							"SchedaDislipidemie",
							"1.0",
							wsCredentials.wsAssistito,
							wsCredentials.wsInizio,
							true, // IniziandoDa
							wsCredentials.wsFine,
							true
							);
					} else {
						client.richiediSchedeAsync(
							"SchedaDislipidemie",
							"1.0",
							null,
							wsCredentials.wsInizio,
							true, // IniziandoDa
							wsCredentials.wsFine,
							true
							);
					}
				}
			} catch (Exception ex) {
				// On a setup failure the stored credentials are reset through resetCredentials and
				// the busy indicator is cleared.
				MessageBox.Show("La connessione verso il server non è disponibile. (Dettaglio errore: " + ex.Message + ")", "Attenzione");
				wsCredentials.resetCredentials();
				processingControl.IsContentProcessing = false;
			}
		}

		/// <summary>
		/// Same flow as menuItemRiceviSchedaDislipidemie_Click, except that the endpoint comes from
		/// the QuickRiceviSchedeTest setting. Both share the same completion handler, so a change
		/// to one flow usually belongs in both.
		/// </summary>
		private void menuItemRiceviSchedaDislipidemieTest_Click(Object sender, RoutedEventArgs e) {
			Boolean gotCredentials = false;

			try {

				Credentials_Ricevi credentials_Ricevi = new Credentials_Ricevi();
				credentials_Ricevi.ShowDialog();

				if (credentials_Ricevi.DialogResult.HasValue && credentials_Ricevi.DialogResult.Value) {
					gotCredentials = true;
				} else {
					gotCredentials = false;
				}

				if (gotCredentials == true) {
					Quick_Dislipidemie_2.QuadeMex_Symenix.Quick_Symenix client = new Quick_Dislipidemie_2.QuadeMex_Symenix.Quick_Symenix();

					// The only difference from the other receive handler is this test endpoint
					// setting.
					client.Url = Properties.Settings.Default.QuickRiceviSchedeTest;
					System.Net.NetworkCredential netCred = new System.Net.NetworkCredential(wsCredentials.wsUsername, wsCredentials.wsPassword);
					Uri uri = new Uri(client.Url);
					ICredentials credentials = netCred.GetCredential(uri, "Basic");
					client.Credentials = credentials;
					client.PreAuthenticate = true;

					client.richiediSchedeCompleted += new Quick_Dislipidemie_2.QuadeMex_Symenix.richiediSchedeCompletedEventHandler(client_richiediSchedeCompleted);

					ServicePointManager.Expect100Continue = false;
					processingControl.IsContentProcessing = true;


					if (wsCredentials.wsAssistito != String.Empty) {
						client.richiediSchedeAsync(
							"SchedaDislipidemie",
							"1.0",
							wsCredentials.wsAssistito,
							wsCredentials.wsInizio,
							true, // IniziandoDa
							wsCredentials.wsFine,
							true
							);
					} else {
						client.richiediSchedeAsync(
							"SchedaDislipidemie",
							"1.0",
							null,
							wsCredentials.wsInizio,
							true, // IniziandoDa
							wsCredentials.wsFine,
							true
							);
					}
				}
			} catch (Exception ex) {
				MessageBox.Show("La connessione verso il server non è disponibile. (Dettaglio errore: " + ex.Message + ")", "Attenzione");
				wsCredentials.resetCredentials();
				processingControl.IsContentProcessing = false;
			}
		}

		/// <summary>
		/// Gestisce il completamento dell'operazione di ricezione asincrona della scheda
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void client_richiediSchedeCompleted(Object sender, Quick_Dislipidemie_2.QuadeMex_Symenix.richiediSchedeCompletedEventArgs e) {
			// In the generated event args, reading a result property such as
			// schedeInviateSpecified or schedeInviate rethrows the call's error when the request
			// failed or was cancelled, so network and server faults land in the catch below.
			try {
				// Cleared first, so the busy indicator stops whatever the outcome.
				processingControl.IsContentProcessing = false;

				// Records are shown only when the count came back in the response (the Specified
				// flag) and is above zero; otherwise only the counts, plus any service error, are
				// reported.
				if (e.schedeInviateSpecified && e.schedeInviate > 0) {
					List<Quick_Dislipidemie_2.QuadeMex_Symenix.SchedaDislipidemie> schede = new List<Quick_Dislipidemie_2.QuadeMex_Symenix.SchedaDislipidemie>();
					// Sorted with the newest visit first; OrderByDescending keeps the service's
					// order among records with the same DataVisita. The cast throws if an item has
					// another type, and the catch reports it. The list created on the line above
					// is replaced here.
					schede = e.schede.Items.Cast<Quick_Dislipidemie_2.QuadeMex_Symenix.SchedaDislipidemie>().OrderByDescending(scheda => scheda.DataVisita).ToList();

					// Mostra le schede di Dislipidemia all'utente per farne scegliere una da importare
					MostraSchedeDislipidemie(schede);
				} else {
					// Example: with 5 found, 0 sent and an error present, the box shows both
					// counts followed by the error code and description; without erroreQuick only
					// the two counts appear.
					if (e.erroreQuick != null) {
						MessageBox.Show(
							"Schede Trovate: " + e.schedeTrovate.ToString() +
							"\nSchede inviate: " + e.schedeInviate.ToString() +
							"\nErrore " + e.erroreQuick.codice + ": " + e.erroreQuick.descrizione,
							"Ricezione Schede"
							);
					} else {
						MessageBox.Show(
							"Schede Trovate: " + e.schedeTrovate.ToString() +
							"\nSchede inviate: " + e.schedeInviate.ToString(),
							"Ricezione Schede"
							);
					}
				}
			} catch (Exception ex) {
				// On any failure here, including a failed request, the username, password and
				// patient fields are emptied and the busy indicator is switched off.
				MessageBox.Show("Errore nel completamento della richiesta: " + ex.Message, "Errore");
				wsCredentials.wsUsername = String.Empty;
				wsCredentials.wsPassword = String.Empty;
				wsCredentials.wsAssistito = String.Empty;
				processingControl.IsContentProcessing = false;
			}
		}

		/// <summary>
		/// Mostra le schede di Dislipidemia all'utente per farne scegliere una da importare
		/// </summary>
		/// <param name="schede"></param>
		private void MostraSchedeDislipidemie(List<Quick_Dislipidemie_2.QuadeMex_Symenix.SchedaDislipidemie> schede) {
			// Opens a modal chooser over the already sorted list. After it closes with OK, the
			// selection is read back from App.ImportScheda and App.ImportData, not from the dialog
			// object.
			ImportazioneSchede importazioneSchede = new ImportazioneSchede(schede);
			importazioneSchede.ShowDialog();

			if (importazioneSchede.DialogResult.HasValue && importazioneSchede.DialogResult.Value) {
				// An empty App.ImportScheda is treated as no selection, and only a warning is
				// shown.
				if (App.ImportScheda != String.Empty) {
					// Deve importare un xml con un ID specificato
					var schedaSelezionata = from scheda in schede where scheda.CodiceFiscale == App.ImportScheda && scheda.DataVisita == App.ImportData select scheda;
					ImportaSchedaDislipidemie(schedaSelezionata.First());
				} else {
					MessageBox.Show("Non risulta selezionata nessuna scheda.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Exclamation);
				}
			}
		}
	}
}
