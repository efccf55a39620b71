/*
 * Fills the follow-up window's 6-month and 9-month text boxes from stored dyslipidemia forms. Each
 * method reads the forms under elencoSchede and keeps those whose visit date falls in an age
 * window (over 90 up to 180 days ago, or over 180 up to 270) and whose CodiceFiscale equals CF. It
 * wraps them as Assistito and orders them newest first. For each measurement, the newest form with
 * a non-empty value wins; yes/no fields show "Sì" from the first form not recording false, else
 * "No". The 6-month method also fills lab values, therapies and risk factors from
 * schedaDislipidemieInput, with no date filter.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.Xml.Linq;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Interaction logic for FollowUp.xaml
    /// </summary>
    public partial class FollowUp : Window
    {
        /// <summary>
        /// Boxes are filled one by one inside the try, so any exception stops the filling at that
        /// point and is reported in a message box.
        /// </summary>
        private void CalcolaRisultati6Mesi(XDocument elencoPazienti)
        {
            // The query's where clause shares this variable: TryParse writes each form's date here
            // and the two Subtract calls right after read it. The && short-circuit makes sure the
            // parse has run for that same element first, and a failed parse stops before any
            // subtraction.
            DateTime resultTryDateTime = DateTime.MinValue;
            try
            {
                // Deferred query: it runs again, with fresh parsing and a fresh DateTime.Now, each
                // time it is counted or filtered below. Forms with no DataVisita, an unparsable
                // date or no CodiceFiscale are skipped instead of throwing. Worked case: at 15:00,
                // a visit dated midnight 90 calendar days earlier is 90.625 days old, over 90, so
                // it counts. A visit exactly 180.0 days old is included; one 180.0001 days old is
                // not.
                var schedePrecedenti = from scheda in elencoSchede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                                            where
                                                      scheda.Element("DataVisita") != null &&
                                                      DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime)
                                                      &&
                                                      DateTime.Now.Subtract(resultTryDateTime).TotalDays > 90
                                                      &&
                                                      DateTime.Now.Subtract(resultTryDateTime).TotalDays <= 180
                                                      && scheda.Element("CodiceFiscale") != null
                                                      && scheda.Element("CodiceFiscale").Value == CF

                                            select new Assistito(scheda);

                // Newest visit first, so First() below takes the most recent matching form.
                // OrderByDescending is stable, so forms with equal DataVisita keep their document
                // order.
                var schedePrecedentiOrdinate = schedePrecedenti.OrderByDescending(scheda => scheda.DataVisita);

                // Current input forms, in document order, with no date or CodiceFiscale filter;
                // First() on these takes the earliest element that has the value.
                var schedeCorrenti = from scheda in schedaDislipidemieInput.Elements("SchedaDislipidemie")
                                     select new Assistito(scheda);


                // When no form falls in the window, the five boxes below are left untouched and
                // keep whatever text they held.
                if (schedePrecedentiOrdinate.Count() > 0)
                {

                    // Each ternary runs its filter twice: once to see whether any form has a
                    // non-empty value, once to take the first such form. When none has one, the
                    // box is cleared. A blank BMI on the newest form falls through to the next
                    // older form, so different boxes may come from different visits.
                    textBoxBMI_6mesi.Text = schedePrecedentiOrdinate.Where(scheda => scheda.BMIString != string.Empty).ToList().Count != 0 ? schedePrecedentiOrdinate.Where(scheda => scheda.BMIString != string.Empty).First().BMIString : string.Empty;
                    textBoxCirconferenzaVita_6mesi.Text = schedePrecedentiOrdinate.Where(scheda => scheda.CirconferenzaAddomeString != string.Empty).ToList().Count != 0 ? schedePrecedentiOrdinate.Where(scheda => scheda.CirconferenzaAddomeString != string.Empty).First().CirconferenzaAddomeString : string.Empty;
                    textBoxPAS_6mesi.Text = schedePrecedentiOrdinate.Where(scheda => scheda.PASString != string.Empty).ToList().Count != 0 ? schedePrecedentiOrdinate.Where(scheda => scheda.PASString != string.Empty).First().PASString : string.Empty;
                    textBoxPAD_6mesi.Text = schedePrecedentiOrdinate.Where(scheda => scheda.PADString != string.Empty).ToList().Count != 0 ? schedePrecedentiOrdinate.Where(scheda => scheda.PADString != string.Empty).First().PADString : string.Empty;
                    // Yes/no pattern: the newest form whose Fumo text, lowercased, is not "false"
                    // supplies the value, and "true" becomes "Sì". Other text is shown lowercased.
                    // If every form records false, the box shows "No".
                    textBoxFumo_6mesi.Text = schedePrecedentiOrdinate.Where(scheda => scheda.Fumo.ToString().ToLower() != "false").ToList().Count != 0 ? schedePrecedentiOrdinate.Where(scheda => scheda.Fumo.ToString().ToLower() != "false").First().Fumo.ToString().ToLower().Replace("true", "Sì") : "No";
                }

                // Runs whenever the input holds at least one form, whether or not any past form
                // matched above.
                if (schedeCorrenti.Count() > 0)
                {
                    // Same first-non-empty rule as above, but over schedaDislipidemieInput, so
                    // these lab values come from the input forms rather than the 90 to 180 day
                    // history.
                    textBoxColesteroloTotale_6mesi.Text = schedeCorrenti.Where(scheda => scheda.ColesteroloTotaleString != string.Empty).ToList().Count != 0 ? schedeCorrenti.Where(scheda => scheda.ColesteroloTotaleString != string.Empty).First().ColesteroloTotaleString : string.Empty;
                    textBoxColesteroloHDL_6mesi.Text = schedeCorrenti.Where(scheda => scheda.ColesteroloHDLString != string.Empty).ToList().Count != 0 ? schedeCorrenti.Where(scheda => scheda.ColesteroloHDLString != string.Empty).First().ColesteroloHDLString : string.Empty;
                    textBoxTrigliceridi_6mesi.Text = schedeCorrenti.Where(scheda => scheda.TrigliceridemiaString != string.Empty).ToList().Count != 0 ? schedeCorrenti.Where(scheda => scheda.TrigliceridemiaString != string.Empty).First().TrigliceridemiaString : string.Empty;
                    textBoxColesteroloLDL_6mesi.Text = schedeCorrenti.Where(scheda => scheda.ColesteroloLDLString != string.Empty).ToList().Count != 0 ? schedeCorrenti.Where(scheda => scheda.ColesteroloLDLString != string.Empty).First().ColesteroloLDLString : string.Empty;
                    // Therapy and risk-factor flags follow the yes/no pattern. The first input
                    // form not recording false gives the text, with "true" shown as "Sì";
                    // otherwise the box shows "No".
                    textBoxTerapiaAntipertensiva_6mesi.Text = schedeCorrenti.Where(scheda => scheda.TerapiaIpertensiva.ToString().ToLower() != "false").ToList().Count != 0 ? schedeCorrenti.Where(scheda => scheda.TerapiaIpertensiva.ToString().ToLower() != "false").First().TerapiaIpertensiva.ToString().ToLower().Replace("true", "Sì") : "No";
                    textBoxTerapiaIpocolesterolemizzante_6mesi.Text = schedeCorrenti.Where(scheda => scheda.TerapiaIpocolesterolemizzante.ToString().ToLower() != "false").ToList().Count != 0 ? schedeCorrenti.Where(scheda => scheda.TerapiaIpocolesterolemizzante.ToString().ToLower() != "false").First().TerapiaIpocolesterolemizzante.ToString().ToLower().Replace("true", "Sì") : "No";
                    textBoxRCVCartaCuore_6mesi.Text = schedeCorrenti.Where(scheda => scheda.RCVCartaString != string.Empty).ToList().Count != 0 ? schedeCorrenti.Where(scheda => scheda.RCVCartaString != string.Empty).First().RCVCartaString : string.Empty;
                    textBoxRCVIndividualeCuore_6mesi.Text = schedeCorrenti.Where(scheda => scheda.RCVIndividualeString != string.Empty).ToList().Count != 0 ? schedeCorrenti.Where(scheda => scheda.RCVIndividualeString != string.Empty).First().RCVIndividualeString : string.Empty;
                    textBoxPrecedentiEventiCV_6mesi.Text = schedeCorrenti.Where(scheda => scheda.PrecedentiEventiCardiovascolari.ToString().ToLower() != "false").ToList().Count != 0 ? schedeCorrenti.Where(scheda => scheda.PrecedentiEventiCardiovascolari.ToString().ToLower() != "false").First().PrecedentiEventiCardiovascolari.ToString().ToLower().Replace("true", "Sì"): "No";
                    // Diabete and several properties below are lowercased directly. A null value
                    // there throws NullReferenceException, which the catch reports, and the later
                    // boxes stay unfilled.
                    textBoxDiabete_6mesi.Text = schedeCorrenti.Where(scheda => scheda.Diabete.ToLower() != "false").ToList().Count != 0 ? schedeCorrenti.Where(scheda => scheda.Diabete.ToLower() != "false").First().Diabete.ToString().ToLower().Replace("true", "Sì") : "No";
                    textBoxPregressoInfarto_6mesi.Text = schedeCorrenti.Where(scheda => scheda.PregressoInfartoEventiCVNota13.ToLower() != "false").ToList().Count != 0 ? schedeCorrenti.Where(scheda => scheda.PregressoInfartoEventiCVNota13.ToLower() != "false").First().PregressoInfartoEventiCVNota13.ToString().ToLower().Replace("true", "Sì") : "No";
                    textBoxCardiopatia_6mesi.Text = schedeCorrenti.Where(scheda => scheda.Coronopatia.ToString().ToLower() != "false").ToList().Count != 0 ? schedeCorrenti.Where(scheda => scheda.Coronopatia.ToString().ToLower() != "false").First().Coronopatia.ToString().ToLower().Replace("true", "Sì") : "No";
                    textBoxDislipidemiaFamiliare_6mesi.Text = schedeCorrenti.Where(scheda => scheda.DislipidemiaFamiliare.ToLower() != "false").ToList().Count != 0 ? schedeCorrenti.Where(scheda => scheda.DislipidemiaFamiliare.ToLower() != "false").First().DislipidemiaFamiliare.ToLower().Replace("true", "Sì") : "No";
                    textBoxIperlipidemiaFarmaci_6mesi.Text = schedeCorrenti.Where(scheda => scheda.IperlipidemiaFarmacologica.ToLower() != "false").ToList().Count != 0 ? schedeCorrenti.Where(scheda => scheda.IperlipidemiaFarmacologica.ToLower() != "false").First().IperlipidemiaFarmacologica.ToString().ToLower().Replace("true", "Sì") : "No";
                    textBoxIperlipidemiaIRC_6mesi.Text = schedeCorrenti.Where(scheda => scheda.IperlipidemiaIRC.ToLower() != "false").ToList().Count != 0 ? schedeCorrenti.Where(scheda => scheda.IperlipidemiaIRC.ToLower() != "false").First().IperlipidemiaIRC.ToString().ToLower().Replace("true", "Sì") : "No";
                }
            }

            catch (Exception ex)
            {
                // Boxes assigned before the failure keep their new text; the remaining ones are
                // not updated.
                MessageBox.Show("Errore: " + ex.Message, this.Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Same scheme as the 6-month method, for the window over 180 up to 270 days ago. Only the
        /// BMI, waist, blood-pressure and smoking boxes are filled, and nothing is read from
        /// schedaDislipidemieInput.
        /// </summary>
        private void CalcolaRisultati9Mesi(XDocument elencoPazienti)
        {

            DateTime resultTryDateTime = DateTime.MinValue;
            try
            {
                // Adjacent to the 6-month window: a visit 180.0 days old falls there, while one
                // 180.5 days old falls here. For a given clock reading, each past form matches at
                // most one of the two windows.
                var schedePrecedenti = from scheda in elencoSchede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                                            where
                                                      scheda.Element("DataVisita") != null &&
                                                      DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) &&
                                                      DateTime.Now.Subtract(resultTryDateTime).TotalDays > 180 &&
                                                      DateTime.Now.Subtract(resultTryDateTime).TotalDays <= 270 &&
                                                      scheda.Element("CodiceFiscale") != null
                                                      && scheda.Element("CodiceFiscale").Value == CF

                                            select new Assistito(scheda);

                // Newest first, so a visit 200 days old wins over one 260 days old when both carry
                // the value.
                var schedePrecedentiOrdinate = schedePrecedenti.OrderByDescending(scheda => scheda.DataVisita);


                // When nothing matches, the 9-month boxes keep their previous text.
                if (schedePrecedentiOrdinate.Count() > 0)
                {

                    // A blank BMI on the newest form falls back to the next older form in the
                    // window; if every form is blank, the box is cleared.
                    textBoxBMI_9mesi.Text = schedePrecedentiOrdinate.Where(scheda => scheda.BMIString != string.Empty).ToList().Count != 0 ? schedePrecedentiOrdinate.Where(scheda => scheda.BMIString != string.Empty).First().BMIString : string.Empty;
                    textBoxCirconferenzaVita_9mesi.Text = schedePrecedentiOrdinate.Where(scheda => scheda.CirconferenzaAddomeString != string.Empty).ToList().Count != 0 ? schedePrecedentiOrdinate.Where(scheda => scheda.CirconferenzaAddomeString != string.Empty).First().CirconferenzaAddomeString : string.Empty;
                    textBoxPAS_9mesi.Text = schedePrecedentiOrdinate.Where(scheda => scheda.PASString != string.Empty).ToList().Count != 0 ? schedePrecedentiOrdinate.Where(scheda => scheda.PASString != string.Empty).First().PASString : string.Empty;
                    textBoxPAD_9mesi.Text = schedePrecedentiOrdinate.Where(scheda => scheda.PADString != string.Empty).ToList().Count != 0 ? schedePrecedentiOrdinate.Where(scheda => scheda.PADString != string.Empty).First().PADString : string.Empty;
                    // Shows "Sì" from the newest form whose Fumo is not false, otherwise "No".
                    textBoxFumo_9mesi.Text = schedePrecedentiOrdinate.Where(scheda => scheda.Fumo.ToString().ToLower() != "false").ToList().Count != 0 ? schedePrecedentiOrdinate.Where(scheda => scheda.Fumo.ToString().ToLower() != "false").First().Fumo.ToString().ToLower().Replace("true", "Sì") : "No";
                }

            }
            catch (Exception ex)
            {
                // Reports the failure under the window title; boxes not yet reached keep their
                // previous text.
                MessageBox.Show("Errore: " + ex.Message, this.Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
