/*
 * Turns a patient dyslipidemia record into an XML document that the window's bindings display, and
 * sends the form's current values to a remote web service. ImportaSchedaDislipidemie loads a
 * record from the QuadeMex_Symenix type into the window's DataContext. The send menu handler runs
 * CheckForErrors, asks for consent and credentials, copies every control into a
 * QuadeMex_Singola.SchedaDislipidemie and starts an asynchronous upload.
 * client_inviaSchedaSingolaCompleted shows the outcome. Both the send handler and the completion
 * handler turn the processingControl busy state off and clear wsCredentials when an error occurs.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Xml.XPath;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;
using Quick_Dislipidemie_2.QuadeMex_Singola;
using Quick_Dislipidemie_2.QuadeMex_Symenix;

namespace Quick_Dislipidemie_2
{
	/// <summary>
	/// Interaction logic for Window1.xaml
	/// </summary>

	public partial class Window1 : Window
	{
		#region "Import Scheda Dislipidemie Symenix"
		/// <summary>
		/// Replaces the window's DataContext with a fresh XML tree built from the imported record,
		/// then sets the title from that tree. The root carries salvata="false" and versione="1.0".
		/// Prescription, recommended-drug, prescription-type, motivation and note elements start
		/// empty because the imported type supplies no values for them. Booleans and numbers are
		/// stored as their ToString() text.
		/// </summary>
		public void ImportaSchedaDislipidemie(QuadeMex_Symenix.SchedaDislipidemie scheda)
		{
			XDeclaration xdecl = new XDeclaration("1.0", "utf-8", "yes");
			XDocument doc = new XDocument(xdecl, new object[]
            { 
                new XElement("SchedaDislipidemie", new object[]
                { 
                    new XAttribute("salvata", false),
					new XAttribute ("versione", "1.0"),
					new XElement ("PASistolicaPrimaMisurazione", scheda.PASistolicaPrimaMisurazione),
					new XElement ("PASistolicaSecondaMisurazione", scheda.PASistolicaSecondaMisurazione),
					new XElement ("PADiastolicaPrimaMisurazione", scheda.PADiastolicaPrimaMisurazione),
					new XElement ("PADiastolicaSecondaMisurazione", scheda.PADiastolicaSecondaMisurazione),
					new XElement ("TerapiaAntipertensivaInCorso", scheda.TerapiaAntipertensivaInCorso.ToString()),
					new XElement ("PrecedentiEventiCardiovascolari", scheda.PrecedentiEventiCardiovascolari.ToString()),
					new XElement ("CalcoloRCVIndividualeCuoreISS", scheda.CalcoloRCVIndividualeCuoreISS),
					new XElement ("CalcoloRCVCartaCuoreISS", scheda.CalcoloRCVCartaCuoreISS),
					new XElement ("Diabete", scheda.Diabete.ToString()),
					new XElement ("TerapiaIpocolesterolemizzante", scheda.TerapiaIpocolesterolemizzante.ToString()),
					new XElement ("NomePrescrizione", string.Empty),
					new XElement ("EventiCVNota13", scheda.EventiCVNota13.ToString()),
					new XElement ("ColesteroloLDL", scheda.ColesteroloLDL.ToString()),
					new XElement ("ColesteroloHDL", scheda.ColesteroloHDL.ToString()),
					new XElement ("Trigliceridemia", scheda.Trigliceridemia.ToString()),
					new XElement ("ColesteroloTotale", scheda.ColesteroloTotale.ToString()),
					new XElement ("LivelloRCVPreTrattamento", scheda.LivelloRCVPreTrattamento),
					new XElement ("LivelloLDLPreTrattamento", scheda.LivelloLDLPreTrattamento),
					new XElement ("TargetLDL", scheda.TargetLDL),
					new XElement ("RiduzioneLDLTarget", scheda.RiduzioneLDLTarget.ToString()),
					new XElement ("PregressoInfarto", scheda.PregressoInfarto.ToString()),
					new XElement ("DislipidemiaFamiliare", scheda.DislipidemiaFamiliare.ToString()),
					new XElement ("IperlipidemiaFarmacologica", scheda.IperlipidemiaFarmacologica.ToString()),
					new XElement ("IperlipidemiaIRC", scheda.IperlipidemiaIRC.ToString()),
					new XElement ("FarmacoConsigliato1", string.Empty),
					new XElement ("FarmacoConsigliato2", string.Empty),
					new XElement ("FarmacoConsigliato3", string.Empty),
					new XElement ("TipoPrescrizione", string.Empty),
					new XElement ("MotivazionePrescrittiva", string.Empty),
					new XElement ("Note", string.Empty),
					new XElement ("Cognome", scheda.Cognome),
					new XElement ("Nome", scheda.Nome),
					new XElement ("Eta", scheda.Eta),
					new XElement ("Sesso", scheda.Sesso),
					new XElement ("Peso", scheda.Peso.ToString()),
					new XElement ("Altezza", scheda.Altezza),
					new XElement ("BMI", scheda.BMI.ToString()),
					new XElement ("CirconferenzaAddome", scheda.CirconferenzaAddome.ToString()),
					new XElement ("Fumo", scheda.Fumo.ToString()),
					new XElement ("DataVisita", scheda.DataVisita.ToShortDateString()),
					new XElement ("CodiceFiscale", scheda.CodiceFiscale),
					new XElement ("CodicePaziente", scheda.CodicePaziente),
					new XElement ("Autore", scheda.Autore),
					new XElement ("Report", scheda.Report),
					new XElement ("ConsensoGestioneIntegrata", scheda.ConsensoGestioneIntegrata)
                })
            });
			// The drug list's items source is cleared before the new document is bound, so no list
			// from a previous record stays on screen.
			listFarmaci.ItemsSource = null;
			window1.DataContext = doc;
			XElement root = doc.Root;
			string firstName = root.Element("Nome").Value;
			string lastName = root.Element("Cognome").Value;
			// DataVisita was written with ToShortDateString and is parsed back with
			// Convert.ToDateTime, and both use the current culture. For example, "05/03/2024"
			// written under an Italian culture reads back as 5 March. A culture change between the
			// two steps, or an unparsable value, would throw here.
			DateTime currentData = Convert.ToDateTime(root.Element("DataVisita").Value);
			string stringCurrentData = currentData.ToShortDateString();

			// The title is "Nome Cognome date", for example "Mario Rossi 05/03/2024".
			window1.Title = firstName + " " + lastName + " " + stringCurrentData;
		}
		#endregion

		#region "Metodo Controllo errori di inserimento"
		/// <summary>
		/// Treats a red background as the marker of an invalid input field and checks twelve text
		/// boxes. The == on Brush is a reference comparison, so a field counts as wrong only when
		/// its Background is the shared Brushes.Red instance itself, not an equal red brush.
		/// Computed text blocks such as LDL, BMI and target LDL are not checked here.
		/// </summary>
		private bool CheckForErrors()
		{
			bool errore = false;
			if (textBoxPASistolicaPrimaMisurazione.Background == Brushes.Red)
				errore = true;
			if (textBoxPASistolicaSecondaMisurazione.Background == Brushes.Red)
				errore = true;
			if (textBoxPADiastolicaPrimaMisurazione.Background == Brushes.Red)
				errore = true;
			if (textBoxPADiastolicaSecondaMisurazione.Background == Brushes.Red)
				errore = true;
			if (textBoxColesteroloHDL.Background == Brushes.Red)
				errore = true;
			if (textBoxColesteroloTotale.Background == Brushes.Red)
				errore = true;
			if (textBoxTrigliceridemia.Background == Brushes.Red)
				errore = true;
			if (textBoxLivelloLDLPreTrattamento.Background == Brushes.Red)
				errore = true;

			//aggiungo nuovi campi
			if (textBoxEta.Background == Brushes.Red)
				errore = true;
			if (textBoxPeso.Background == Brushes.Red)
				errore = true;
			if (textBoxAltezza.Background == Brushes.Red)
				errore = true;
			if (textBoxCirconferenzaAddome.Background == Brushes.Red)
				errore = true;

			return errore;
		}
		#endregion

		#region "Metodo Invio Scheda Dislipidemie"
		private void menuItemSpedisciSchedaDislipidemie_Click(object sender, RoutedEventArgs e)
		{
			DateTime date_visita;
			Boolean okConnessione = false;
			MessageBoxResult result = MessageBoxResult.Yes;
			try
			{
				// Invalid fields stop the send before any dialog or network call takes place.
				if (CheckForErrors())
				{
					MessageBox.Show("Alcuni campi presentano degli errori di inserimento. Si prega di correggere i valori nei campi colorati in rosso prima di inviare i dati.",
						"Errore", MessageBoxButton.OK, MessageBoxImage.Error);
					return;
				}

				//controllo presenza del consenso in upload dati
				if (comboBoxGestioneIntegrata.Text != "Concesso")
				{
					// Any consent value other than the exact text "Concesso", including an empty
					// combo, needs an explicit Yes to continue. No returns without sending.
					result = MessageBox.Show("La voce del Consenso Informato non è stata spuntata. Stai potenzialmente inviando dei dati senza il consenso informato del paziente. " +
						"Sei sicuro di voler continuare?", "Attenzione", MessageBoxButton.YesNo, MessageBoxImage.Warning);
				}
				else
				{
					result = MessageBoxResult.Yes;
				}

				if (result == MessageBoxResult.Yes)
				{
					Credentials credenziali = new Credentials();
					// The credentials dialog is modal. Only a DialogResult of true (not false or
					// null) lets the upload go ahead, and wsCredentials is read after the dialog
					// closes.
					credenziali.ShowDialog();

					bool? resultCredentials = credenziali.DialogResult;
					if (resultCredentials == true && resultCredentials.HasValue)
						okConnessione = true;
					else
						okConnessione = false;

					if (okConnessione)
					{
						// A new service proxy is created for each send. Its URL comes from
						// application settings, and it receives the username and password as a
						// Basic-scheme credential.
						QuadeMex_Singola.QuickSingola ws = new QuadeMex_Singola.QuickSingola();
						ws.Url = Properties.Settings.Default.Quick_Dislipidemie_2_QuadeMex_Singola_QuickSingola;
						NetworkCredential nc = new NetworkCredential(wsCredentials.wsUsername, wsCredentials.wsPassword);
						Uri uriServizio = new Uri(ws.Url);
						ICredentials credentials = nc.GetCredential(uriServizio, "Basic");
						ws.Credentials = credentials;
						ws.PreAuthenticate = true;
						// The completion handler is attached before the asynchronous call starts,
						// so it can receive the result event.
						ws.inviaSchedaSingolaCompleted += new inviaSchedaSingolaCompletedEventHandler(client_inviaSchedaSingolaCompleted);
						QuadeMex_Singola.Header head = new QuadeMex_Singola.Header();
						head.tipoMessaggioQuick = "SchedaDislipidemie";
						// If the picker value does not parse, TryParse leaves date_visita as
						// DateTime.MinValue. The header's start date, its end date and the
						// record's DataVisita all use that same value.
						DateTime.TryParse(datePickerDataVisita.Value.ToString(), out date_visita);
						head.dataInizio = date_visita;
						head.dataFine = date_visita;
						head.versione = "1.0";

						QuadeMex_Singola.SchedaDislipidemie schedaSingola = new QuadeMex_Singola.SchedaDislipidemie();
						schedaSingola.versione = "1.0";
						// Each (Boolean) cast unwraps IsChecked. A check box in the indeterminate
						// (null) state throws InvalidOperationException, and the catch below
						// reports it.
						schedaSingola.Diabete = (Boolean)checkBoxDiabete.IsChecked;
						schedaSingola.DislipidemiaFamiliare = (Boolean)checkBoxDislipidemiaFamiliare.IsChecked;
						schedaSingola.EventiCVNota13 = (Boolean)checkBoxEventiCVNota13.IsChecked;
						schedaSingola.PregressoInfarto = (Boolean)checkBoxPregressoInfarto.IsChecked;
						schedaSingola.IperlipidemiaFarmacologica = (Boolean)checkBoxIperlipidemiaFarmacologica.IsChecked;
						schedaSingola.IperlipidemiaIRC = (Boolean)checkBoxIperlipidemiaIRC.IsChecked;

						// Each numeric field follows the same pattern. Empty text leaves the value
						// unset and its Specified flag false, so the XML serializer omits the
						// element. Non-empty text is converted and the flag set. Text that does
						// not convert (for example "12a") throws FormatException, which the catch
						// reports.
						if (textBoxEta.Text != String.Empty)
						{
							schedaSingola.Eta = Convert.ToInt32(textBoxEta.Text);
							schedaSingola.EtaSpecified = true;
						}

						schedaSingola.Sesso = comboBoxSesso.Text;

						if (textBoxPASistolicaPrimaMisurazione.Text != String.Empty)
						{
							schedaSingola.PASistolicaPrimaMisurazione = Convert.ToInt32(textBoxPASistolicaPrimaMisurazione.Text);
							schedaSingola.PASistolicaPrimaMisurazioneSpecified = true;
						}

						if (textBoxPADiastolicaPrimaMisurazione.Text != String.Empty)
						{
							schedaSingola.PADiastolicaPrimaMisurazione = Convert.ToInt32(textBoxPADiastolicaPrimaMisurazione.Text);
							schedaSingola.PADiastolicaPrimaMisurazioneSpecified = true;
						}

						schedaSingola.Fumo = (Boolean)checkBoxFumo.IsChecked;

						if (textBoxColesteroloTotale.Text != String.Empty)
						{
							schedaSingola.ColesteroloTotale = Convert.ToDecimal(textBoxColesteroloTotale.Text);
							schedaSingola.ColesteroloTotaleSpecified = true;
						}

						schedaSingola.TerapiaAntipertensivaInCorso = (Boolean)checkBoxTerapiaAntipertensivaInCorso.IsChecked;
						schedaSingola.PrecedentiEventiCardiovascolari = (Boolean)checkBoxPrecedentiEventiCardiovascolari.IsChecked;
						// The RCV results come from text blocks and are sent as text without
						// conversion.
						schedaSingola.CalcoloRCVCartaCuoreISS = textBlockCalcoloRCVCartaCuoreISS.Text;

						if (textBoxPASistolicaSecondaMisurazione.Text != String.Empty)
						{
							schedaSingola.PASistolicaSecondaMisurazione = Convert.ToInt32(textBoxPASistolicaSecondaMisurazione.Text);
							schedaSingola.PASistolicaSecondaMisurazioneSpecified = true;
						}

						if (textBoxPADiastolicaSecondaMisurazione.Text != String.Empty)
						{
							schedaSingola.PADiastolicaSecondaMisurazione = Convert.ToInt32(textBoxPADiastolicaSecondaMisurazione.Text);
							schedaSingola.PADiastolicaSecondaMisurazioneSpecified = true;
						}

						if (textBoxColesteroloHDL.Text != String.Empty)
						{
							schedaSingola.ColesteroloHDL = Convert.ToDecimal(textBoxColesteroloHDL.Text);
							schedaSingola.ColesteroloHDLSpecified = true;
						}

						schedaSingola.CalcoloRCVIndividualeCuoreISS = textBlockCalcoloRCVIndividualeCuoreISS.Text;
						if (textBoxTrigliceridemia.Text != String.Empty)
						{
							schedaSingola.Trigliceridemia = Convert.ToDecimal(textBoxTrigliceridemia.Text);
							schedaSingola.TrigliceridemiaSpecified = true;
						}

						// LDL, target LDL, LDL reduction and BMI are read from text blocks rather
						// than input boxes. They convert to Int32 or Decimal like the typed
						// fields, but CheckForErrors does not cover them.
						if (textBlockColesteroloLDL.Text != String.Empty)
						{
							schedaSingola.ColesteroloLDL = Convert.ToDecimal(textBlockColesteroloLDL.Text);
							schedaSingola.ColesteroloLDLSpecified = true;
						}

						schedaSingola.TerapiaIpocolesterolemizzante = (Boolean)checkBoxTerapiaIpocolesterolemizzante.IsChecked;
						schedaSingola.LivelloRCVPreTrattamento = textBlockLivelloRCVPreTrattamento.Text;

						if (textBoxLivelloLDLPreTrattamento.Text != String.Empty)
						{
							schedaSingola.LivelloLDLPreTrattamento = Convert.ToInt32(textBoxLivelloLDLPreTrattamento.Text);
							schedaSingola.LivelloLDLPreTrattamentoSpecified = true;
						}

						if (textBlockTargetLDL.Text != String.Empty)
						{
							schedaSingola.TargetLDL = Convert.ToInt32(textBlockTargetLDL.Text);
							schedaSingola.TargetLDLSpecified = true;
						}

						if (textBlockRiduzioneLDLTarget.Text != String.Empty)
						{
							schedaSingola.RiduzioneLDLTarget = Convert.ToDecimal(textBlockRiduzioneLDLTarget.Text);
							schedaSingola.RiduzioneLDLTargetSpecified = true;
						}

						//campi aggiunti
						if (textBoxPeso.Text != String.Empty)
						{
							schedaSingola.Peso = Convert.ToDecimal(textBoxPeso.Text);
							schedaSingola.PesoSpecified = true;
						}

						if (textBoxAltezza.Text != String.Empty)
						{
							schedaSingola.Altezza = Convert.ToInt32(textBoxAltezza.Text);
							schedaSingola.AltezzaSpecified = true;
						}

						if (textBlockBMI.Text != String.Empty)
						{
							schedaSingola.BMI = Convert.ToDecimal(textBlockBMI.Text);
							schedaSingola.BMISpecified = true;
						}

						if (textBoxCirconferenzaAddome.Text != String.Empty)
						{
							schedaSingola.CirconferenzaAddome = Convert.ToDecimal(textBoxCirconferenzaAddome.Text);
							schedaSingola.CirconferenzaAddomeSpecified = true;
						}

						schedaSingola.Sesso = comboBoxSesso.Text;
						schedaSingola.DataVisita = date_visita;
						// The report produced by CreaReport travels with the record alongside the
						// patient identity and author fields.
						schedaSingola.Report = CreaReport();
						schedaSingola.Nome = textBoxNome.Text;
						schedaSingola.Cognome = textBoxCognome.Text;
						schedaSingola.CodiceFiscale = textBoxCodiceFiscale.Text;
						schedaSingola.CodicePaziente = textBoxCodicePaziente.Text;
						schedaSingola.Autore = textBoxAutore.Text;
						QuadeMex_Singola.MessaggioSchedaSingolaBody body = new QuadeMex_Singola.MessaggioSchedaSingolaBody();
						body.Item = new object[1];
						body.Item = schedaSingola;

						// Expect100Continue is a process-wide ServicePointManager setting. Setting
						// it to false stops later requests from sending an "Expect: 100-continue"
						// header and waiting for the server's interim reply before the body.
						ServicePointManager.Expect100Continue = false;

						// The busy indicator goes on just before the call, and the completion
						// handler or the catch below turns it off.
						processingControl.IsContentProcessing = true;
						// The call returns immediately. The result arrives through
						// client_inviaSchedaSingolaCompleted.
						ws.inviaSchedaSingolaAsync(head, body);
					}

				}
			}
			catch (Exception eccezione)
			{
				// The inner exception's message is preferred when there is one, otherwise the
				// outer message is used.
				if (eccezione.InnerException != null)
					MessageBox.Show("Si è verificato un errore durante l'invio dei dati al server: " + eccezione.InnerException.Message + ")", "Attenzione");
				else
					MessageBox.Show("Si è verificato un errore durante l'invio dei dati al server: " + eccezione.Message + ")", "Attenzione");

				//in caso di eccezione svuoto le credenziali
				wsCredentials.wsUsername = string.Empty;
				// Both credential values are cleared together after any failure in this handler,
				// including a conversion or cast error before the request was sent.
				wsCredentials.wsPassword = string.Empty;
				// The busy indicator is reset here because no completion event follows an
				// exception thrown in this handler.
				processingControl.IsContentProcessing = false;
			}
		}

		/// <summary>
		/// Reports how many records the service registered, or the first error it returned. A
		/// failed call surfaces when e.Result is read; the catch reports it and clears the
		/// credentials.
		/// </summary>
		private void client_inviaSchedaSingolaCompleted(object sender, inviaSchedaSingolaCompletedEventArgs e)
		{
			try
			{
				// The indicator is turned off before e.Result is read, so it stops even when
				// reading the result throws.
				processingControl.IsContentProcessing = false;
				string risultato = "Schede Inviate: " + e.Result.ToString() + "\nSchede correttamente registrate: " + e.quickRegistratiCorrettamente.ToString();
				// The first service error is added only when nothing was registered and the error
				// array is non-empty. For example, Result 1, quickRegistratiCorrettamente 0 and
				// one error give three lines: the sent count, the registered count and "Errore
				// code: description (detail)". Any further errors in the array are not shown.
				if (e.quickRegistratiCorrettamente == 0 && e.erroreQuick.Length > 0)
					risultato += "\nErrore " + e.erroreQuick[0].codice + ": " + e.erroreQuick[0].descrizione + " (" + e.erroreQuick[0].dettaglio + ")";
				MessageBox.Show(risultato, "Invio Scheda");
			}
			catch (Exception ex)
			{
				// The message shows the inner exception when there is one, which is where a
				// wrapped service fault carries its text.
				MessageBox.Show("Il server ha restituito un errore: " + (ex.InnerException != null ? ex.InnerException.Message : ex.Message), "Errore");
				wsCredentials.wsUsername = string.Empty;
				wsCredentials.wsPassword = string.Empty;
				processingControl.IsContentProcessing = false;
			}
		}
		#endregion
	}
}
