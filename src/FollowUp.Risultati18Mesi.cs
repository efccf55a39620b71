/*
 * Fills the 18-month follow-up text boxes of the FollowUp window from the patient's own records,
 * matched by the CF field and picked by how many days ago the visit was. It queries the
 * SchedeDislipidemie/SchedaDislipidemie elements of the elencoSchede document twice. Each query
 * uses its own age window, wraps each match in an Assistito and sorts the results newest visit
 * first. Each box then shows the value from the most recent record in its window that has one. Any
 * exception stops the filling and is shown in a message box.
 */
using System;
using System.Linq;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Windows;
using System.Xml.Linq;

using System.Windows.Controls;

namespace Quick_Dislipidemie_2
{
	//--------------------------------------------------------------------------------------------------------------------
	// FollowUp
	//--------------------------------------------------------------------------------------------------------------------
	public partial class FollowUp : Window
	{
		/// <summary>
		/// Only the elencoSchede document and the CF field are read here. The elencoPazienti
		/// argument is not used in the body.
		/// </summary>
		private void CalcolaRisultati18Mesi(XDocument elencoPazienti)
		{
			// These are deferred queries. Every Count, Where or First call below re-reads the XML,
			// re-parses the dates and builds new Assistito objects.
			IOrderedEnumerable<Assistito> elencoSchede18month;
			IOrderedEnumerable<Assistito> elencoSchede12month;
			// Both where clauses share this variable. Within each record's && chain, TryParse
			// writes it before the Subtract calls read it, so a record whose date does not parse
			// is dropped before its age is computed.
			DateTime resultTryDateTime = DateTime.MinValue;
			try
			{
				// Keeps visits more than 450 and at most 540 days before now. For example, a visit
				// 451 days ago is kept, one exactly 450 days ago is not, and one 541 days ago is
				// not. Records without DataVisita or CodiceFiscale are skipped.
				elencoSchede18month = from scheda in elencoSchede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
									  where scheda.Element("DataVisita") != null &&
									  DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) &&
									  DateTime.Now.Subtract(resultTryDateTime).TotalDays > 450 &&
									  DateTime.Now.Subtract(resultTryDateTime).TotalDays <= 540 &&
									  scheda.Element("CodiceFiscale") != null &&
									  scheda.Element("CodiceFiscale").Value == CF
									  select new Assistito(scheda) into scheda
									  orderby scheda.DataVisita descending
									  select scheda;

				// This window is wider: more than 360 and at most 540 days. A visit 400 days ago
				// counts here but not in the 18-month set, and a visit 500 days ago counts in
				// both.
				elencoSchede12month = from scheda in elencoSchede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
									  where scheda.Element("DataVisita") != null &&
									  DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) &&
									  DateTime.Now.Subtract(resultTryDateTime).TotalDays > 360 &&
									  DateTime.Now.Subtract(resultTryDateTime).TotalDays <= 540 &&
									  scheda.Element("CodiceFiscale") != null &&
									  scheda.Element("CodiceFiscale").Value == CF
									  select new Assistito(scheda) into scheda
									  orderby scheda.DataVisita descending
									  select scheda;

				// If no record falls in the window, none of the five boxes below is assigned, so
				// each keeps whatever text it already had.
				if (elencoSchede18month.Count() > 0)
				{
					// Because the sequence is sorted newest first, First returns the latest visit
					// whose BMIString is not empty. The box is set to empty only when every record
					// in the window lacks the value.
					textBoxBMI_18mesi.Text = elencoSchede18month.Where(scheda => scheda.BMIString != string.Empty).ToList().Count > 0
											 ? elencoSchede18month.Where(scheda => scheda.BMIString != string.Empty).First().BMIString
											 : string.Empty;
					textBoxCirconferenzaVita_18mesi.Text = elencoSchede18month.Where(scheda => scheda.CirconferenzaAddomeString != string.Empty).ToList().Count > 0 
						                                   ? elencoSchede18month.Where(scheda => scheda.CirconferenzaAddomeString != string.Empty).First().CirconferenzaAddomeString
						                                   : string.Empty;
					textBoxPAS_18mesi.Text = elencoSchede18month.Where(scheda => scheda.PASString != string.Empty).ToList().Count > 0
						                    ? elencoSchede18month.Where(scheda => scheda.PASString != string.Empty).First().PASString
						                    : string.Empty;
					textBoxPAD_18mesi.Text = elencoSchede18month.Where(scheda => scheda.PADString != string.Empty).ToList().Count > 0
						                    ? elencoSchede18month.Where(scheda => scheda.PADString != string.Empty).First().PADString
						                    : string.Empty;
					// A record is chosen when its Fumo text, lower-cased, is anything other than
					// "false". Replace then turns "true" into "Sì" and leaves other text
					// unchanged. The box shows "No" only when every record in the window reads
					// "false".
					textBoxFumo_18mesi.Text = elencoSchede18month.Where(scheda => scheda.Fumo.ToString().ToLower() != "false").ToList().Count > 0 
						                      ? elencoSchede18month.Where(scheda => scheda.Fumo.ToString().ToLower() != "false").First().Fumo.ToString().ToLower().Replace("true", "Sì")
						                      : "No";
				}

				// The lab values, therapies and history flags come from the wider window. They may
				// therefore come from a visit older than 450 days, which the fields above would
				// not use.
				if (elencoSchede12month.Count() > 0)
				{
					// Same rule as above: this shows the most recent non-empty value within the
					// window, or empty text when there is none.
					textBoxColesteroloTotale_18mesi.Text = elencoSchede12month.Where(scheda => scheda.ColesteroloTotaleString != string.Empty).ToList().Count > 0
																			   ? elencoSchede12month.Where(scheda => scheda.ColesteroloTotaleString != string.Empty).First().ColesteroloTotaleString
																			   : string.Empty;
					textBoxColesteroloHDL_18mesi.Text = elencoSchede12month.Where(scheda => scheda.ColesteroloHDLString != string.Empty).ToList().Count > 0
																			   ? elencoSchede12month.Where(scheda => scheda.ColesteroloHDLString != string.Empty).First().ColesteroloHDLString
																			   : string.Empty;
					textBoxTrigliceridi_18mesi.Text = elencoSchede12month.Where(scheda => scheda.TrigliceridemiaString != string.Empty).ToList().Count > 0
						? elencoSchede12month.Where(scheda => scheda.TrigliceridemiaString != string.Empty).First().TrigliceridemiaString
						: string.Empty;
					textBoxColesteroloLDL_18mesi.Text = elencoSchede12month.Where(scheda => scheda.ColesteroloLDLString != string.Empty).ToList().Count > 0
																			   ? elencoSchede12month.Where(scheda => scheda.ColesteroloLDLString != string.Empty).First().ColesteroloLDLString
																			   : string.Empty;
					// Therapy flags follow the Fumo pattern. The latest record not reading "false"
					// gives "Sì", and "No" is shown only when every record reads "false".
					textBoxTerapiaAntipertensiva_18mesi.Text = elencoSchede12month.Where(scheda => scheda.TerapiaIpertensiva.ToString().ToLower() != "false").ToList().Count > 0
						                                       ? elencoSchede12month.Where(scheda => scheda.TerapiaIpertensiva.ToString().ToLower() != "false").First().TerapiaIpertensiva.ToString().ToLower().Replace("true", "Sì")
						                                       : "No";
					textBoxTerapiaIpocolesterolemizzante_18mesi.Text = elencoSchede12month.Where(scheda => scheda.TerapiaIpocolesterolemizzante.ToString().ToLower() != "false").ToList().Count > 0
						                                               ? elencoSchede12month.Where(scheda => scheda.TerapiaIpocolesterolemizzante.ToString().ToLower() != "false").First().TerapiaIpocolesterolemizzante.ToString().ToLower().Replace("true", "Sì")
						                                               : "No";
					textBoxRCVCartaCuore_18mesi.Text = elencoSchede12month.Where(scheda => scheda.RCVCartaString != string.Empty).ToList().Count > 0
																			   ? elencoSchede12month.Where(scheda => scheda.RCVCartaString != string.Empty).First().RCVCartaString
																			   : string.Empty;
					textBoxRCVIndividualeCuore_18mesi.Text = elencoSchede12month.Where(scheda => scheda.RCVIndividualeString != string.Empty).ToList().Count > 0
																			   ? elencoSchede12month.Where(scheda => scheda.RCVIndividualeString != string.Empty).First().RCVIndividualeString
																			   : string.Empty;
					textBoxPrecedentiEventiCV_18mesi.Text = elencoSchede12month.Where(scheda => scheda.PrecedentiEventiCardiovascolari.ToString().ToLower() != "false").ToList().Count > 0 
						                                    ? elencoSchede12month.Where(scheda => scheda.PrecedentiEventiCardiovascolari.ToString().ToLower() != "false").First().PrecedentiEventiCardiovascolari.ToString().ToLower().Replace("true", "Sì")
						                                    : "No";
					// Diabete is already text, so no ToString is needed before ToLower. Any stored
					// text other than "false", including an empty string, counts as a match and is
					// shown as it is, with only "true" turned into "Sì".
					textBoxDiabete_18mesi.Text = elencoSchede12month.Where(scheda => scheda.Diabete.ToLower() != "false").ToList().Count > 0 
						                         ? elencoSchede12month.Where(scheda => scheda.Diabete.ToLower() != "false").First().Diabete.ToString().ToLower().Replace("true", "Sì")
						                         : "No";
					textBoxPregressoInfarto_18mesi.Text = elencoSchede12month.Where(scheda => scheda.PregressoInfartoEventiCVNota13.ToLower() != "false").ToList().Count > 0 
						                                  ? elencoSchede12month.Where(scheda => scheda.PregressoInfartoEventiCVNota13.ToLower() != "false").First().PregressoInfartoEventiCVNota13.ToString().ToLower().Replace("true", "Sì")
						                                  : "No";
					textBoxCardiopatia_18mesi.Text = elencoSchede12month.Where(scheda => scheda.Coronopatia.ToString().ToLower() != "false").ToList().Count > 0 
						                             ? elencoSchede12month.Where(scheda => scheda.Coronopatia.ToString().ToLower() != "false").First().Coronopatia.ToString().ToLower().Replace("true", "Sì")
						                             : "No";
					textBoxDislipidemiaFamiliare_18mesi.Text = elencoSchede12month.Where(scheda => scheda.DislipidemiaFamiliareBool.ToString().ToLower() != "false").ToList().Count > 0 
						                                       ? elencoSchede12month.Where(scheda => scheda.DislipidemiaFamiliareBool.ToString().ToLower() != "false").First().DislipidemiaFamiliareBool.ToString().ToLower().Replace("true", "Sì")
						                                       : "No";
					textBoxIperlipidemiaFarmaci_18mesi.Text = elencoSchede12month.Where(scheda => scheda.IperlipidemiaFarmacologica.ToLower() != "false").ToList().Count > 0 
						                                      ? elencoSchede12month.Where(scheda => scheda.IperlipidemiaFarmacologica.ToLower() != "false").First().IperlipidemiaFarmacologica.ToString().ToLower().Replace("true", "Sì")
						                                      : "No";
					textBoxIperlipidemiaIRC_18mesi.Text = elencoSchede12month.Where(scheda => scheda.IperlipidemiaIRC.ToLower() != "false").ToList().Count > 0 
						                                  ? elencoSchede12month.Where(scheda => scheda.IperlipidemiaIRC.ToLower() != "false").First().IperlipidemiaIRC.ToString().ToLower().Replace("true", "Sì")
						                                  : "No";
				}
			}
			catch (Exception ex)
			{
				// The error is shown with the window's Title as the caption. Boxes that were
				// filled before the exception keep their new text, and later boxes stay unchanged.
				MessageBox.Show("Errore: " + ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Error);

			}
		}
	}
}
