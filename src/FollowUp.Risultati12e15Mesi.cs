/*
 * Fills the 12- and 15-month follow-up text boxes of the FollowUp window from the patient's
 * dislipidemia records. Each method reads the SchedaDislipidemie elements under elencoSchede and
 * keeps those whose CodiceFiscale equals CF and whose parsed DataVisita falls in a window of days
 * counted back from now, using 30-day months. It wraps the kept elements as Assistito objects and
 * sorts them by descending DataVisita. Each box then takes its value from the first record in that
 * order that has one, so a gap in one visit is filled from another visit in the same window. The
 * 12-month method also copies baseline values from schedaDislipidemieInput.
 */
using CarlosAg.ExcelXmlWriter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;


using System.Xml.Linq;

using System.Windows.Controls;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per FollowUp.xaml
    /// </summary>
    public partial class FollowUp : Window
    {
        /// <summary>
        /// Uses two date windows. Anthropometric values and smoking come from visits more than 270
        /// and at most 360 days old. Lab values, therapies and risk flags come from the wider span
        /// of more than 180 up to 360 days. For example, a visit 300 days ago feeds both groups,
        /// while one 200 days ago feeds only the second. An exception at any step is reported in a
        /// message box, and boxes set before it keep their new text.
        /// </summary>
        private void CalcolaRisultati12Mesi(XDocument elencoPazienti)
        {
            try
            {
                // Receives each DataVisita parse. The where clause uses it right after TryParse
                // for the same element, so one variable can be shared across all elements of the
                // query.
                DateTime resultTryDateTime = DateTime.MinValue;

                // This query is deferred. Every Count() and every field lookup below runs it
                // again, parsing the dates against a new DateTime.Now and creating fresh Assistito
                // objects. Elements whose DataVisita or CodiceFiscale is missing, or whose date
                // does not parse, are skipped instead of raising.
                IOrderedEnumerable<Assistito> datiOutput1 = (from scheda in elencoSchede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                                                             where scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) &&
                                                             DateTime.Now.Subtract(resultTryDateTime).TotalDays > (9 * 30) &&
                                                             DateTime.Now.Subtract(resultTryDateTime).TotalDays <= (12 * 30)
                                                             && scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF
                                                             select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita);


                // Uses the same filter with a lower bound of 6 * 30 = 180 days instead of 270. The
                // result therefore holds the records of datiOutput1 plus older ones back to 180
                // days.
                IOrderedEnumerable<Assistito> datiOutput2 = (from scheda in elencoSchede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                                                             where scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) &&
                                                             DateTime.Now.Subtract(resultTryDateTime).TotalDays > (6 * 30) &&
                                                             DateTime.Now.Subtract(resultTryDateTime).TotalDays <= (12 * 30)
                                                             && scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF
                                                             select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita);



                // info baseline
                IEnumerable<Assistito> datiOutput3 = from scheda in schedaDislipidemieInput.Elements("SchedaDislipidemie")
                                                     select new Assistito(scheda);


                #region scheda dislipidemie input
                // When no visit falls in the (270, 360] day window, the five boxes below are not
                // touched and keep whatever text they had.
                if (datiOutput1.Count() > 0)
                {

                    // This pattern repeats for every numeric field. It keeps the records with a
                    // non-empty value and, if any exist, shows the first one in descending
                    // DataVisita order; otherwise it clears the box. For example, if the top visit
                    // lacks BMI but another visit in the window has it, that visit's BMI is shown.
                    textBoxBMI_12mesi.Text = (from scheda in datiOutput1 where scheda.BMIString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput1 where scheda.BMIString != string.Empty select scheda).First().BMIString : string.Empty;
                    textBoxCirconferenzaVita_12mesi.Text = (from scheda in datiOutput1 where scheda.CirconferenzaAddomeString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput1 where scheda.CirconferenzaAddomeString != string.Empty select scheda).First().CirconferenzaAddomeString : string.Empty;
                    textBoxPAS_12mesi.Text = (from scheda in datiOutput1 where scheda.PASString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput1 where scheda.PASString != string.Empty select scheda).First().PASString : string.Empty;
                    textBoxPAD_12mesi.Text = (from scheda in datiOutput1 where scheda.PADString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput1 where scheda.PADString != string.Empty select scheda).First().PADString : string.Empty;
                    // This is the boolean pattern. A record counts when its value, lowercased as
                    // text, is anything but "false". The first such value is shown with "true"
                    // replaced by "Sì", and "No" is shown when every record says false. So one
                    // smoking visit in the window is enough for Sì.
                    textBoxFumo_12mesi.Text = (from scheda in datiOutput1 where scheda.Fumo.ToString().ToLower() != "false" select scheda).ToList().Count != 0 ? (from scheda in datiOutput1 where scheda.Fumo.ToString().ToLower() != "false" select scheda).First().Fumo.ToString().ToLower().Replace("true", "Sì") : "No";
                }
                // The lab and risk block is skipped entirely when no visit falls between 180 and
                // 360 days ago, leaving those boxes unchanged.
                if (datiOutput2.Count() > 0)
                {
                    // Applies the same first-non-empty rule as the 270–360 day block, but over the
                    // wider window, so a lipid panel from 200 days ago still counts.
                    textBoxColesteroloTotale_12mesi.Text = (from scheda in datiOutput2 where scheda.ColesteroloTotaleString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput2 where scheda.ColesteroloTotaleString != string.Empty select scheda).First().ColesteroloTotaleString : string.Empty;
                    textBoxColesteroloHDL_12mesi.Text = (from scheda in datiOutput2 where scheda.ColesteroloHDLString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput2 where scheda.ColesteroloHDLString != string.Empty select scheda).First().ColesteroloHDLString : string.Empty;
                    textBoxTrigliceridi_12mesi.Text = (from scheda in datiOutput2 where scheda.TrigliceridemiaString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput2 where scheda.TrigliceridemiaString != string.Empty select scheda).First().TrigliceridemiaString : string.Empty;
                    textBoxColesteroloLDL_12mesi.Text = (from scheda in datiOutput2 where scheda.ColesteroloLDLString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput2 where scheda.ColesteroloLDLString != string.Empty select scheda).First().ColesteroloLDLString : string.Empty;
                    // Therapy flags follow the same text test, so any record in the window marked
                    // true makes the box read Sì.
                    textBoxTerapiaAntipertensiva_12mesi.Text = (from scheda in datiOutput2 where scheda.TerapiaIpertensiva.ToString().ToLower() != "false" select scheda).ToList().Count != 0 ? (from scheda in datiOutput2 where scheda.TerapiaIpertensiva.ToString().ToLower() != "false" select scheda).First().TerapiaIpertensiva.ToString().ToLower().Replace("true", "Sì") : "No";
                    textBoxTerapiaIpocolesterolemizzante_12mesi.Text = (from scheda in datiOutput2 where scheda.TerapiaIpocolesterolemizzante.ToString().ToLower() != "false" select scheda).ToList().Count != 0 ? (from scheda in datiOutput2 where scheda.TerapiaIpocolesterolemizzante.ToString().ToLower() != "false" select scheda).First().TerapiaIpocolesterolemizzante.ToString().ToLower().Replace("true", "Sì") : "No";
                    textBoxRCVCartaCuore_12mesi.Text = (from scheda in datiOutput2 where scheda.RCVCartaString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput2 where scheda.RCVCartaString != string.Empty select scheda).First().RCVCartaString : string.Empty;
                    textBoxRCVIndividualeCuore_12mesi.Text = (from scheda in datiOutput2 where scheda.RCVIndividualeString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput2 where scheda.RCVIndividualeString != string.Empty select scheda).First().RCVIndividualeString : string.Empty;
                    textBoxPrecedentiEventiCV_12mesi.Text = (from scheda in datiOutput2 where scheda.PrecedentiEventiCardiovascolari.ToString().ToLower() != "false" select scheda).ToList().Count != 0 ? (from scheda in datiOutput2 where scheda.PrecedentiEventiCardiovascolari.ToString().ToLower() != "false" select scheda).First().PrecedentiEventiCardiovascolari.ToString().ToLower().Replace("true", "Sì") : "No";
                    // Diabete and the three flags after it are tested as strings. A value other
                    // than "true" or "false" passes the filter and is shown lowercased, not as Sì.
                    textBoxDiabete_12mesi.Text = (from scheda in datiOutput2 where scheda.Diabete.ToLower() != "false" select scheda).ToList().Count != 0 ? (from scheda in datiOutput2 where scheda.Diabete.ToLower() != "false" select scheda).First().Diabete.ToString().ToLower().Replace("true", "Sì") : "No";
                    textBoxPregressoInfarto_12mesi.Text = (from scheda in datiOutput2 where scheda.PregressoInfartoEventiCVNota13.ToLower() != "false" select scheda).ToList().Count != 0 ? (from scheda in datiOutput2 where scheda.PregressoInfartoEventiCVNota13.ToLower() != "false" select scheda).First().PregressoInfartoEventiCVNota13.ToString().ToLower().Replace("true", "Sì") : "No";
                    textBoxCardiopatia_12mesi.Text = (from scheda in datiOutput2 where scheda.Coronopatia.ToString().ToLower() != "false" select scheda).ToList().Count != 0 ? (from scheda in datiOutput2 where scheda.Coronopatia.ToString().ToLower() != "false" select scheda).First().Coronopatia.ToString().ToLower().Replace("true", "Sì") : "No";
                    textBoxDislipidemiaFamiliare_12mesi.Text = (from scheda in datiOutput2 where scheda.DislipidemiaFamiliareBool.ToString().ToLower() != "false" select scheda).ToList().Count != 0 ? (from scheda in datiOutput2 where scheda.DislipidemiaFamiliareBool.ToString().ToLower() != "false" select scheda).First().DislipidemiaFamiliareBool.ToString().ToLower().Replace("true", "Sì") : "No";
                    textBoxIperlipidemiaFarmaci_12mesi.Text = (from scheda in datiOutput2 where scheda.IperlipidemiaFarmacologica.ToLower() != "false" select scheda).ToList().Count != 0 ? (from scheda in datiOutput2 where scheda.IperlipidemiaFarmacologica.ToLower() != "false" select scheda).First().IperlipidemiaFarmacologica.ToString().ToLower().Replace("true", "Sì") : "No";
                    textBoxIperlipidemiaIRC_12mesi.Text = (from scheda in datiOutput2 where scheda.IperlipidemiaIRC.ToLower() != "false" select scheda).ToList().Count != 0 ? (from scheda in datiOutput2 where scheda.IperlipidemiaIRC.ToLower() != "false" select scheda).First().IperlipidemiaIRC.ToString().ToLower().Replace("true", "Sì") : "No";
                }
                #endregion


                #region info baseline
                // Baseline data come from schedaDislipidemieInput. They are not filtered by date
                // or CF and not sorted, so First() takes the earliest matching element in document
                // order.
                if (datiOutput3.Count() > 0)
                {
                    // Applies the same first-non-empty rule to RCVPreTrattamento,
                    // CLDLPreTrattamentoString, TargetLDLString and RidCLDLTargetString; a box is
                    // cleared when no baseline element has the value.
                    textBoxLivelloRCVPreTrattamento_12mesi.Text = (from scheda in datiOutput3 where scheda.RCVPreTrattamento != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput3 where scheda.RCVPreTrattamento != string.Empty select scheda).First().RCVPreTrattamento : string.Empty;
                    textBoxLivelloCLDLPreTrattamento_12mesi.Text = (from scheda in datiOutput3 where scheda.CLDLPreTrattamentoString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput3 where scheda.CLDLPreTrattamentoString != string.Empty select scheda).First().CLDLPreTrattamentoString : string.Empty;
                    textBoxTargetCLDL_12mesi.Text = (from scheda in datiOutput3 where scheda.TargetLDLString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput3 where scheda.TargetLDLString != string.Empty select scheda).First().TargetLDLString : string.Empty;
                    textBoxTarget_12mesi.Text = (from scheda in datiOutput3 where scheda.RidCLDLTargetString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput3 where scheda.RidCLDLTargetString != string.Empty select scheda).First().RidCLDLTargetString : string.Empty;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure in the queries, in the Assistito constructor or in a property read
                // ends the method here. The message shows ex.Message after "Errore: " and uses the
                // window title as caption.
                MessageBox.Show("Errore: " + ex.Message, this.Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Covers visits more than 360 and at most 450 (15 * 30) days old. It starts where the
        /// 12-month windows end, so a visit lands in the range of at most one of the two methods; a
        /// visit 400 days ago, for example, is used only here. This method fills only the
        /// anthropometric values and smoking.
        /// </summary>
        private void CalcolaRisultati15Mesi(XDocument elencoPazienti)
        {
            try
            {
                DateTime resultTryDateTime = DateTime.MinValue;

                // Uses the same deferred CF-and-date filter as the 12-month method, with bounds of
                // 360 and 450 days, and runs again at each Count() and lookup below.
                IOrderedEnumerable<Assistito> datiOutput1 = (from scheda in elencoSchede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                                                             where scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) &&
                                                             DateTime.Now.Subtract(resultTryDateTime).TotalDays > (12 * 30) &&
                                                             DateTime.Now.Subtract(resultTryDateTime).TotalDays <= (15 * 30) &&
                                                             scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF
                                                             select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita);

                #region scheda dislipidemie input
                // With no record in the window, the five 15-month boxes keep their previous text.
                if (datiOutput1.Count() > 0)
                {
                    // Shows the first non-empty value in descending DataVisita order, or clears
                    // the box when no record in the window has one.
                    textBoxBMI_15mesi.Text = (from scheda in datiOutput1 where scheda.BMIString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput1 where scheda.BMIString != string.Empty select scheda).First().BMIString : string.Empty;
                    textBoxCirconferenzaVita_15mesi.Text = (from scheda in datiOutput1 where scheda.CirconferenzaAddomeString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput1 where scheda.CirconferenzaAddomeString != string.Empty select scheda).First().CirconferenzaAddomeString : string.Empty;
                    textBoxPAS_15mesi.Text = (from scheda in datiOutput1 where scheda.PASString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput1 where scheda.PASString != string.Empty select scheda).First().PASString : string.Empty;
                    textBoxPAD_15mesi.Text = (from scheda in datiOutput1 where scheda.PADString != string.Empty select scheda).ToList().Count != 0 ? (from scheda in datiOutput1 where scheda.PADString != string.Empty select scheda).First().PADString : string.Empty;
                    // Shows Sì if any record in the window has a Fumo value other than false as
                    // text, otherwise No.
                    textBoxFumo_15mesi.Text = (from scheda in datiOutput1 where scheda.Fumo.ToString().ToLower() != "false" select scheda).ToList().Count != 0 ? (from scheda in datiOutput1 where scheda.Fumo.ToString().ToLower() != "false" select scheda).First().Fumo.ToString().ToLower().Replace("true", "Sì") : "No";
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Reports the error with the window title. Boxes already filled before the failure
                // keep their values.
                MessageBox.Show("Errore: " + ex.Message, this.Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
