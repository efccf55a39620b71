/*
 * Fills the 24-month follow-up column, the recent-therapy rows and the notes box of the window
 * from XML held in the window's fields. Each method runs a LINQ to XML query that keeps elements
 * whose date parses and falls in a range of days counted back from DateTime.Now. The query sorts
 * them descending by a date property, maps them to Assistito or Farmaco objects and copies their
 * values into text boxes. Visit queries also require the CodiceFiscale element to equal CF; the
 * prescription query does not. Each method catches any exception and shows it in a message box
 * titled with the window's Title.
 */
using System;
using System.Linq;
using System.Windows;
using System.Xml.Linq;

namespace Quick_Dislipidemie_2 {
	/// <summary>
	/// Logica di interazione per FollowUp.xaml
	/// </summary>
	public partial class FollowUp : Window {
		/// <summary>
		/// Takes the 24-month column from three overlapping sets of visits, each sorted by
		/// DataVisita descending. For each box, the first visit in that order with a non-empty
		/// value supplies it, so boxes can draw from different visits. The queries are deferred, so
		/// every Count, Where, ToList and First below re-reads the XML, re-parses the dates,
		/// rebuilds Assistito objects and reads DateTime.Now again.
		/// </summary>
		private void CalcolaRisultati24Mesi(XDocument elencoPazienti) {
			try {
				// Keeps visits older than 540 days and at most 720 days old. A visit 600 days ago
				// is kept; one 540 or 721 days ago is not. TotalDays includes fractions of a day.
				var risultati24mesi = from scheda in elencoSchede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
										where scheda.Element("DataVisita") != null &&
											DateTime.TryParse(scheda.Element("DataVisita").Value, out DateTime resultTryDateTime) &&
											(DateTime.Now.Subtract(resultTryDateTime).TotalDays > 540 &&
											DateTime.Now.Subtract(resultTryDateTime).TotalDays <= 720) &&
											scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == this.CF
										orderby new Assistito(scheda).DataVisita descending
										select new Assistito(scheda);

				// Keeps any visit older than 360 days, with no upper limit, so visits 400 and 900
				// days ago both qualify. This set supplies the pre-treatment and target values.
				var risultati12mesi = from scheda in elencoSchede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
									  where scheda.Element("DataVisita") != null &&
											DateTime.TryParse(scheda.Element("DataVisita").Value, out DateTime resultTryDateTime) &&
											DateTime.Now.Subtract(resultTryDateTime).TotalDays > 360 &&
											scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == this.CF
									  orderby new Assistito(scheda).DataVisita descending
									  select new Assistito(scheda);

				// Keeps any visit older than 540 days, with no upper limit. It therefore holds
				// every 24-month visit and older ones too, and it supplies the history flags.
				var risultati18mesi = from scheda in elencoSchede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
									  where scheda.Element("DataVisita") != null &&
											DateTime.TryParse(scheda.Element("DataVisita").Value, out DateTime resultTryDateTime) &&
											DateTime.Now.Subtract(resultTryDateTime).TotalDays > 540 &&
											scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == this.CF
									  orderby new Assistito(scheda).DataVisita descending
									  select new Assistito(scheda);

				// When no visit falls in the 24-month range, these boxes are not touched and keep
				// whatever text they had.
				if (risultati24mesi.Count() > 0) {
					// Every line follows the same pattern. If no visit in the set has a non-empty
					// value, the box is cleared; otherwise it shows the first non-empty value in
					// date-descending order.
					this.textBoxBMI_24mesi.Text = risultati24mesi.Where(scheda => scheda.BMIString != string.Empty).ToList().Count == 0 ? string.Empty : risultati24mesi.Where(scheda => scheda.BMIString != string.Empty).First().BMIString;
					this.textBoxCirconferenzaVita_24mesi.Text = risultati24mesi.Where(scheda => scheda.CirconferenzaAddomeString != string.Empty).ToList().Count == 0 ? string.Empty : risultati24mesi.Where(scheda => scheda.CirconferenzaAddomeString != string.Empty).First().CirconferenzaAddomeString;
					this.textBoxPAS_24mesi.Text = risultati24mesi.Where(scheda => scheda.PASString != string.Empty).ToList().Count == 0 ? string.Empty : risultati24mesi.Where(scheda => scheda.PASString != string.Empty).First().PASString;
					this.textBoxPAD_24mesi.Text = risultati24mesi.Where(scheda => scheda.PADString != string.Empty).ToList().Count == 0 ? string.Empty : risultati24mesi.Where(scheda => scheda.PADString != string.Empty).First().PADString;
					// Yes/no fields pick the first visit whose value, lowercased, is not "false".
					// Its "true" is shown as "Sì" and any other text is shown lowercased. When no
					// such visit exists, the box shows "No".
					this.textBoxFumo_24mesi.Text = risultati24mesi.Where(scheda => scheda.Fumo.ToString().ToLower() != "false").ToList().Count == 0 ? "No" : risultati24mesi.Where(scheda => scheda.Fumo.ToString().ToLower() != "false").First().Fumo.ToString().ToLower().Replace("true", "Sì");
					this.textBoxColesteroloTotale_24mesi.Text = risultati24mesi.Where(scheda => scheda.ColesteroloTotaleString != string.Empty).ToList().Count == 0 ? string.Empty : risultati24mesi.Where(scheda => scheda.ColesteroloTotaleString != string.Empty).First().ColesteroloTotaleString;
					this.textBoxColesteroloHDL_24mesi.Text = risultati24mesi.Where(scheda => scheda.ColesteroloHDLString != string.Empty).ToList().Count == 0 ? string.Empty : risultati24mesi.Where(scheda => scheda.ColesteroloHDLString != string.Empty).First().ColesteroloHDLString;
					this.textBoxTrigliceridi_24mesi.Text = risultati24mesi.Where(scheda => scheda.TrigliceridemiaString != string.Empty).ToList().Count == 0 ? string.Empty : risultati24mesi.Where(scheda => scheda.TrigliceridemiaString != string.Empty).First().TrigliceridemiaString;
					this.textBoxColesteroloLDL_24mesi.Text = risultati24mesi.Where(scheda => scheda.ColesteroloLDLString != string.Empty).ToList().Count == 0 ? string.Empty : risultati24mesi.Where(scheda => scheda.ColesteroloLDLString != string.Empty).First().ColesteroloLDLString;
					this.textBoxTerapiaAntipertensiva_24mesi.Text = risultati24mesi.Where(scheda => scheda.TerapiaIpertensiva.ToString().ToLower() != "false").ToList().Count == 0 ? "No" : risultati24mesi.Where(scheda => scheda.TerapiaIpertensiva.ToString().ToLower() != "false").First().TerapiaIpertensiva.ToString().ToLower().Replace("true", "Sì");
					this.textBoxTerapiaIpocolesterolemizzante_24mesi.Text = risultati24mesi.Where(scheda => scheda.TerapiaIpocolesterolemizzante.ToString().ToLower() != "false").ToList().Count == 0 ? "No" : risultati24mesi.Where(scheda => scheda.TerapiaIpocolesterolemizzante.ToString().ToLower() != "false").First().TerapiaIpocolesterolemizzante.ToString().ToLower().Replace("true", "Sì");
					this.textBoxRCVCartaCuore_24mesi.Text = risultati24mesi.Where(scheda => scheda.RCVCartaString != string.Empty).ToList().Count == 0 ? string.Empty : risultati24mesi.Where(scheda => scheda.RCVCartaString != string.Empty).First().RCVCartaString;
					this.textBoxRCVIndividualeCuore_24mesi.Text = risultati24mesi.Where(scheda => scheda.RCVIndividualeString != string.Empty).ToList().Count == 0 ? string.Empty : risultati24mesi.Where(scheda => scheda.RCVIndividualeString != string.Empty).First().RCVIndividualeString;
				}

				// Pre-treatment risk, the LDL baseline and the targets come from any visit older
				// than 360 days, not only from the 24-month range.
				if (risultati12mesi.Count() > 0) {
					this.textBoxLivelloRCVPreTrattamento_24mesi.Text = risultati12mesi.Where(scheda => scheda.RCVPreTrattamento != string.Empty).ToList().Count == 0 ? string.Empty : risultati12mesi.Where(scheda => scheda.RCVPreTrattamento != string.Empty).First().RCVPreTrattamento;
					this.textBoxLivelloCLDLPreTrattamento_24mesi.Text = risultati12mesi.Where(scheda => scheda.CLDLPreTrattamentoString != string.Empty).ToList().Count == 0 ? string.Empty : risultati12mesi.Where(scheda => scheda.CLDLPreTrattamentoString != string.Empty).First().CLDLPreTrattamentoString;
					this.textBoxTargetCLDL_24mesi.Text = risultati12mesi.Where(scheda => scheda.TargetLDLString != string.Empty).ToList().Count == 0 ? string.Empty : risultati12mesi.Where(scheda => scheda.TargetLDLString != string.Empty).First().TargetLDLString;
					this.textBoxTarget_24mesi.Text = risultati12mesi.Where(scheda => scheda.RidCLDLTargetString != string.Empty).ToList().Count == 0 ? string.Empty : risultati12mesi.Where(scheda => scheda.RidCLDLTargetString != string.Empty).First().RidCLDLTargetString;
				}

				// History flags come from visits older than 540 days, including those beyond 720
				// days.
				if (risultati18mesi.Count() > 0) {
					this.textBoxPrecedentiEventiCV_24mesi.Text = risultati18mesi.Where(scheda => scheda.PrecedentiEventiCardiovascolari.ToString().ToLower() != "false").ToList().Count == 0 ? "No" : risultati18mesi.Where(scheda => scheda.PrecedentiEventiCardiovascolari.ToString().ToLower() != "false").First().PrecedentiEventiCardiovascolari.ToString().ToLower().Replace("true", "Sì");
					this.textBoxDiabete_24mesi.Text = risultati18mesi.Where(scheda => scheda.Diabete.ToLower() != "false").ToList().Count == 0 ? "No" : risultati18mesi.Where(scheda => scheda.Diabete.ToLower() != "false").First().Diabete.ToString().ToLower().Replace("true", "Sì");
					this.textBoxPregressoInfarto_24mesi.Text = risultati18mesi.Where(scheda => scheda.PregressoInfartoEventiCVNota13.ToLower() != "false").ToList().Count == 0 ? "No" : risultati18mesi.Where(scheda => scheda.PregressoInfartoEventiCVNota13.ToLower() != "false").First().PregressoInfartoEventiCVNota13.ToString().ToLower().Replace("true", "Sì");
					this.textBoxCardiopatia_24mesi.Text = risultati18mesi.Where(scheda => scheda.Coronopatia.ToString().ToLower() != "false").ToList().Count == 0 ? "No" : risultati18mesi.Where(scheda => scheda.Coronopatia.ToString().ToLower() != "false").First().Coronopatia.ToString().ToLower().Replace("true", "Sì");
					this.textBoxDislipidemiaFamiliare_24mesi.Text = risultati18mesi.Where(scheda => scheda.DislipidemiaFamiliare.ToLower() != "false").ToList().Count == 0 ? "No" : risultati18mesi.Where(scheda => scheda.DislipidemiaFamiliare.ToLower() != "false").First().DislipidemiaFamiliare.ToLower().Replace("true", "Sì");
					this.textBoxIperlipidemiaFarmaci_24mesi.Text = risultati18mesi.Where(scheda => scheda.IperlipidemiaFarmacologica.ToLower() != "false").ToList().Count == 0 ? "No" : risultati18mesi.Where(scheda => scheda.IperlipidemiaFarmacologica.ToLower() != "false").First().IperlipidemiaFarmacologica.ToString().ToLower().Replace("true", "Sì");
					this.textBoxIperlipidemiaIRC_24mesi.Text = risultati18mesi.Where(scheda => scheda.IperlipidemiaIRC.ToLower() != "false").ToList().Count == 0 ? "No" : risultati18mesi.Where(scheda => scheda.IperlipidemiaIRC.ToLower() != "false").First().IperlipidemiaIRC.ToString().ToLower().Replace("true", "Sì");
				}
			} catch (System.Exception ex) {
				// The message shows only the exception text. Boxes filled before the error keep
				// their new values.
				_ = MessageBox.Show(string.Concat("Errore: ", ex.Message), Title, MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}

		/// <summary>
		/// Lists up to ten prescriptions from the last 90 days, sorted by DataPrescrizioneDateTime
		/// descending, one per numbered row of name, quantity and date boxes.
		/// </summary>
		private void CalcolaTerapie() {
			int i = 0;

			try {
				// Reads Farmaco elements under every SchedaDislipidemie of the input document,
				// with no CodiceFiscale check. A prescription dated 90 days ago is kept and one 91
				// days ago is not. A future date gives a negative day count and is also kept.
				var terapie = from farmaco in schedaDislipidemieInput.Elements("SchedaDislipidemie").Elements("Farmaci").Elements("Farmaco")
							  where farmaco.Element("data_prescrizione") != null &&
									DateTime.TryParse(farmaco.Element("data_prescrizione").Value, out DateTime resultTryDateTime) &&
									DateTime.Now.Subtract(resultTryDateTime).TotalDays <= 90
							  orderby new Farmaco(farmaco).DataPrescrizioneDateTime descending
							  select new Farmaco(farmaco);

				// ToList runs the query once. The counter i picks the row: the first prescription
				// goes to row 1 and the tenth to row 10. From the eleventh on, no case matches and
				// they are skipped. Rows after the last prescription are not cleared.
				foreach (var farmaco in terapie.ToList()) {
					i++;

					switch (i) {
						case 1:
							this.textBoxTerapia1.Text = farmaco.NomePrescrizione;
							this.textBoxTerapia1Numero.Text = farmaco.Quantita.ToString();
							this.textBoxTerapia1Data.Text = farmaco.DataPrescrizioneString;
							break;
						case 2:
							this.textBoxTerapia2.Text = farmaco.NomePrescrizione;
							this.textBoxTerapia2Numero.Text = farmaco.Quantita.ToString();
							this.textBoxTerapia2Data.Text = farmaco.DataPrescrizioneString;
							break;
						case 3:
							this.textBoxTerapia3.Text = farmaco.NomePrescrizione;
							this.textBoxTerapia3Numero.Text = farmaco.Quantita.ToString();
							this.textBoxTerapia3Data.Text = farmaco.DataPrescrizioneString;
							break;
						case 4:
							this.textBoxTerapia4.Text = farmaco.NomePrescrizione;
							this.textBoxTerapia4Numero.Text = farmaco.Quantita.ToString();
							this.textBoxTerapia4Data.Text = farmaco.DataPrescrizioneString;
							break;
						case 5:
							this.textBoxTerapia5.Text = farmaco.NomePrescrizione;
							this.textBoxTerapia5Numero.Text = farmaco.Quantita.ToString();
							this.textBoxTerapia5Data.Text = farmaco.DataPrescrizioneString;
							break;
						case 6:
							this.textBoxTerapia6.Text = farmaco.NomePrescrizione;
							this.textBoxTerapia6Numero.Text = farmaco.Quantita.ToString();
							this.textBoxTerapia6Data.Text = farmaco.DataPrescrizioneString;
							break;
						case 7:
							this.textBoxTerapia7.Text = farmaco.NomePrescrizione;
							this.textBoxTerapia7Numero.Text = farmaco.Quantita.ToString();
							this.textBoxTerapia7Data.Text = farmaco.DataPrescrizioneString;
							break;
						case 8:
							this.textBoxTerapia8.Text = farmaco.NomePrescrizione;
							this.textBoxTerapia8Numero.Text = farmaco.Quantita.ToString();
							this.textBoxTerapia8Data.Text = farmaco.DataPrescrizioneString;
							break;
						case 9:
							this.textBoxTerapia9.Text = farmaco.NomePrescrizione;
							this.textBoxTerapia9Numero.Text = farmaco.Quantita.ToString();
							this.textBoxTerapia9Data.Text = farmaco.DataPrescrizioneString;
							break;
						case 10:
							this.textBoxTerapia10.Text = farmaco.NomePrescrizione;
							this.textBoxTerapia10Numero.Text = farmaco.Quantita.ToString();
							this.textBoxTerapia10Data.Text = farmaco.DataPrescrizioneString;
							break;
					}
				}
			} catch (System.Exception ex) {
				_ = MessageBox.Show(string.Concat("Errore: ", ex.Message), Title, MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}

		/// <summary>
		/// Joins the notes of this patient's visits from the last 720 days into one text, in
		/// DataVisita-descending order.
		/// </summary>
		private void CalcolaNote() {
			string Note = string.Empty;

			try {
				// Visits whose Note element is missing or empty are left out. A future visit date
				// also passes the 720-day test, because its day count is negative.
				var note = from scheda in elencoSchede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
						   where scheda.Element("Note") != null && scheda.Element("Note").Value != string.Empty &&
								scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out DateTime resultTryDateTime) &&
								DateTime.Now.Subtract(resultTryDateTime).TotalDays <= 720 &&
								scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == this.CF
						   orderby new Assistito(scheda).DataVisita descending
						   select new Assistito(scheda);

				// Each note is followed by a newline, so notes "A" then "B" in query order give
				// "A\nB\n".
				foreach (var scheda in note.ToList()) {
					Note = Note + scheda.Note + "\n";
				}

				// Unlike the other methods, this always overwrites the box, so it is cleared when
				// no note matches.
				this.textBoxNote.Text = Note;
			} catch (System.Exception ex) {
				_ = MessageBox.Show(string.Concat("Errore: ", ex.Message), Title, MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
	}
}
