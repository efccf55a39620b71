/*
 * Loads two XML files from the user's personal documents folder, an input sheet and a list of
 * saved sheets, and fills this follow-up window with their data. Before parsing, each file's raw
 * text goes through ClearUpXML, which runs ReplaceLinefeed and then CheckTags as regex evaluators
 * so that loose numeric values and accented tag names do not spoil the values. The constructor
 * stores both documents in fields and then calls the Calcola methods in sequence. Those methods
 * read the stored documents and CF, so the loads must come first. An exception anywhere in that
 * chain skips the remaining calls and shows a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;
using System.Xml.Linq;
using CarlosAg.ExcelXmlWriter;

namespace Quick_Dislipidemie_2
{
	/// <summary>
	/// Logica di interazione per FollowUp.xaml
	/// </summary>
	public partial class FollowUp : Window
	{
		#region Variabili Locali

        /// <summary>
        /// Value passed to the constructor as codiceFiscale; when empty, CalcolaInformazioni skips
        /// every lookup in the saved sheets and uses only the input sheet.
        /// </summary>
        string CF = string.Empty;

		#endregion

		#region Costruttore

		public FollowUp(string codiceFiscale)
		{
            // Assigned before any Calcola call, because CalcolaInformazioni filters the saved
            // sheets on it.
            CF = codiceFiscale;
            InitializeComponent();
			try
			{
				// A backslash is added only when the folder path does not already end with one, so
				// the path gets exactly one separator.
				schedaDislipidemieInput = XDocument.Load(ClearUpXML((Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\SchedaDislipidemieInput.xml" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\SchedaDislipidemieInput.xml")));                                              
                elencoSchede = XDocument.Load(ClearUpXML((Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\ListaSchedeDislipidemie.xml" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\ListaSchedeDislipidemie.xml")));
                // CalcolaInformazioni runs first and sets paziente and codicefiscale.
                CalcolaInformazioni(elencoSchede);
                CalcolaRisultati3Mesi(elencoSchede);
                CalcolaRisultati6Mesi(elencoSchede);
                CalcolaRisultati9Mesi(elencoSchede);
                CalcolaRisultati12Mesi(elencoSchede);
                CalcolaRisultati15Mesi(elencoSchede);
                CalcolaRisultati18Mesi(elencoSchede);
                CalcolaRisultati24Mesi(elencoSchede);
                CalcolaTerapie();
                CalcolaNote();
            }
			catch (System.Exception exc)
			{
                System.Windows.MessageBox.Show("Errore: " + exc.Message, this.Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
		}

		#endregion

		#region Regex

		/// <summary>
		/// Gets matches of a digit followed by a line feed, so "120\n" yields "120,". A number that
		/// ends a line is joined to what follows with a comma instead of a line break.
		/// </summary>
		static string ReplaceLinefeed(Match m)
		{
			char replace = Convert.ToChar(10);
			char replacewith = Convert.ToChar(",");
			string x = m.ToString();
			x = x.Replace(replace, replacewith);
			
			return x;
		}

		/// <summary>
		/// Gets matches of opening tag, content and closing tag on one line. It cleans numeric
		/// content for a fixed set of element names and returns the other matches rebuilt from
		/// their parts.
		/// </summary>
		static string CheckTags(Match m)
		{
			double dummy = 0;
			string x, y, z, returnString;

			string original = m.ToString();
			try
			{
				// Splits the match at its first '>' and its last '<': "<Peso>72.5 kg</Peso>" gives
				// x "<Peso>", y "72.5 kg" and z "</Peso>".
				x = original.Substring(0, original.IndexOf(">") + 1);
				y = original.Substring(original.IndexOf(">") + 1, original.LastIndexOf("<") - original.IndexOf(">") - 1);
				z = original.Substring(original.LastIndexOf("<"), original.LastIndexOf(">") - original.LastIndexOf("<") + 1);

				// Accents are removed from both tag names, so "<Età>" is written back as "<Eta>"
				// and reaches the "<Eta>" case below.
				x = x.Replace("à", "a").Replace("è", "e").Replace("é", "e").Replace("ì", "i").Replace("ò", "o").Replace("ù", "u");
				z = z.Replace("à", "a").Replace("è", "e").Replace("é", "e").Replace("ì", "i").Replace("ò", "o").Replace("ù", "u");

				switch (x)
				{
					// Each numeric tag in this switch gets the same handling. Dots become commas,
					// and if the text still fails Double.TryParse under the current culture,
					// everything except digits and commas is removed. For example "72.5 kg"
					// becomes "72,5 kg", fails to parse, and ends as "72,5". Empty content is left
					// as it is.
					case "<PASistolicaPrimaMisurazione>":
						if (y != "")
						{
							y = y.Replace(".", ",");
							if (!Double.TryParse(y, out dummy))
								y = Regex.Replace(y, "[^0-9,]", "");
						}
						break;
					case "<PASistolicaSecondaMisurazione>":
						if (y != "")
						{
							y = y.Replace(".", ",");
							if (!Double.TryParse(y, out dummy))
								y = Regex.Replace(y, "[^0-9,]", "");
						}
						break;
					case "<PADiastolicaPrimaMisurazione>":
						if (y != "")
						{
							y = y.Replace(".", ",");
							if (!Double.TryParse(y, out dummy))
								y = Regex.Replace(y, "[^0-9,]", "");
						}
						break;
					case "<PADiastolicaSecondaMisurazione>":
						if (y != "")
						{
							y = y.Replace(".", ",");
							if (!Double.TryParse(y, out dummy))
								y = Regex.Replace(y, "[^0-9,]", "");
						}
						break;
					case "<CirconferenzaAddome>":
						if (y != "")
						{
							y = y.Replace(".", ",");
							if (!Double.TryParse(y, out dummy))
								y = Regex.Replace(y, "[^0-9,]", "");
						}
						break;
					case "<ColesteroloHDL>":
						if (y != "")
						{
							y = y.Replace(".", ",");
							if (!Double.TryParse(y, out dummy))
								y = Regex.Replace(y, "[^0-9,]", "");
						}
						break;
					case "<ColesteroloTotale>":
						if (y != "")
						{
							y = y.Replace(".", ",");
							if (!Double.TryParse(y, out dummy))
								y = Regex.Replace(y, "[^0-9,]", "");
						}
						break;
					case "<Trigliceridemia>":
						if (y != "")
						{
							y = y.Replace(".", ",");
							if (!Double.TryParse(y, out dummy))
								y = Regex.Replace(y, "[^0-9,]", "");
						}
						break;
					case "<LivelloLDLPreTrattamento>":
						if (y != "")
						{
							y = y.Replace(".", ",");
							if (!Double.TryParse(y, out dummy))
								y = Regex.Replace(y, "[^0-9,]", "");
						}
						break;
					case "<TargetLDL>":
						if (y != "")
						{
							y = y.Replace(".", ",");
							if (!Double.TryParse(y, out dummy))
								y = Regex.Replace(y, "[^0-9,]", "");
						}
						break;
					case "<RiduzioneLDLTarget>":
						if (y != "")
						{
							y = y.Replace(".", ",");
							if (!Double.TryParse(y, out dummy))
								y = Regex.Replace(y, "[^0-9,]", "");
						}
						break;
					case "<Eta>":
						if (y != "")
						{
							y = y.Replace(".", ",");
							if (!Double.TryParse(y, out dummy))
								y = Regex.Replace(y, "[^0-9,]", "");
						}
						break;
					case "<Peso>":
						if (y != "")
						{
							y = y.Replace(".", ",");
							if (!Double.TryParse(y, out dummy))
								y = Regex.Replace(y, "[^0-9,]", "");
						}
						break;
					case "<Altezza>":
						if (y != "")
						{
							y = y.Replace(".", ",");
							if (!Double.TryParse(y, out dummy))
								y = Regex.Replace(y, "[^0-9,]", "");
						}
						break;
				}

				// Tags whose name matches no case come back with the same content, apart from
				// accents removed from the tag names.
				returnString = x + y + z;
			}
			catch
			{
				// If the match does not split as expected, for example when a Substring call
				// throws, the original text is kept unchanged.
				returnString = original;
			}

			return returnString;

		}
		
		#endregion

		#region Clear-up XML (tag malformati e/o caratteri non validi in strutture di tipo numerico)

		private static XmlReader ClearUpXML(string fileXML)
		{
			// Matches any digit followed directly by a line feed.
			const string CAPUT_LINEFEED = "[0-9]\n";

			// Case-sensitive pattern: each tag starts with an uppercase letter, and the lazy
			// content cannot cross a line break. Only elements written on one line are matched,
			// and each match ends at the first closing tag.
			const string ANY_TAG = "<([A-Z][A-Z0-9]*)[^>]*>(.*?)</([A-Z][A-Z0-9]*)[^>]*>";

			//loading already existing database
			System.IO.TextReader reader = new System.IO.StreamReader(fileXML);

			Regex rCL = new Regex(CAPUT_LINEFEED);
			Regex rAT = new Regex(ANY_TAG);

			// The whole file is read into memory and the reader is closed. The later replacements
			// work on this string only and leave the file on disk as it was.
			string read = reader.ReadToEnd();

			reader.Close();

			//Removing unwanted chars (&)
			read = read.Replace("&", "");

			//removing malformed tag
			read = read.Replace("</TipoMisurazionePressione>\n</TipoMisurazionePressione>", "</TipoMisurazionePressione>");

			//replacing '\n' within numeric values with ','
			read = rCL.Replace(read, new MatchEvaluator(ReplaceLinefeed));

			//replacing invalid chars (only remains , or digits) with '' within numeric values
			read = rAT.Replace(read, new MatchEvaluator(CheckTags));

			// The line-feed pass runs before CheckTags so that values split across lines are
			// already on one line, where ANY_TAG can match them.
			return XmlReader.Create(new StringReader(read));
		}

		#endregion

		#region Calcola Informazioni

		/// <summary>
		/// Calcola Informazioni sul Paziente
		/// </summary>
		private void CalcolaInformazioni(XDocument elencoSchede)
		{
			try
			{
				XElement schedaDislipidemieInputElement = schedaDislipidemieInput.Root;

				if (CF != string.Empty)
				{
					// Saved sheets for this CF that have a surname, newest visit first. The query
					// is deferred, so each Count and First call below runs it again and builds new
					// Assistito objects.
					IOrderedEnumerable<Assistito> listSchede = (from schedaXML in elencoSchede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie") where schedaXML.Element("Cognome") != null && schedaXML.Element("Cognome").Value != string.Empty && schedaXML.Element("CodiceFiscale").Value != string.Empty && schedaXML.Element("CodiceFiscale").Value == CF select new Assistito(schedaXML)).OrderByDescending(scheda => scheda.DataVisita);

					if (listSchede.Count() > 0)
					{
						labelPaziente.Content = "Scheda di Follow-up " + " " + listSchede.First().Cognome + " " + listSchede.First().Nome + " (" + listSchede.First().CodiceFiscale + ")";
						paziente = listSchede.First().Cognome + " " + listSchede.First().Nome;
						codicefiscale = listSchede.First().CodiceFiscale;
					}
					else
					{
						// No saved sheet matches, so the name comes from the input sheet and the
						// code falls back to CF.
						if (schedaDislipidemieInputElement.Element("Cognome") != null && schedaDislipidemieInputElement.Element("Nome") != null)
						{
							labelPaziente.Content = "Scheda di Follow-up " + " " + schedaDislipidemieInputElement.Element("Cognome").Value + " " + schedaDislipidemieInputElement.Element("Nome").Value + " (" + CF + ")";
							paziente = schedaDislipidemieInputElement.Element("Cognome").Value + " " + schedaDislipidemieInputElement.Element("Nome").Value;
						}
						else
						{
							labelPaziente.Content = string.Empty;
							paziente = string.Empty;
						}

						codicefiscale = CF;
					}

					// Picks the most recent saved sheet with a non-empty ConsensoGestioneIntegrata
					// element. The text box gets that sheet's ConsensoInformato value.
					IOrderedEnumerable<Assistito> listConsenso = (from schedaXML in elencoSchede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie") where schedaXML.Element("ConsensoGestioneIntegrata") != null && schedaXML.Element("ConsensoGestioneIntegrata").Value != string.Empty && schedaXML.Element("CodiceFiscale") != null && schedaXML.Element("CodiceFiscale").Value == CF select new Assistito(schedaXML)).OrderByDescending(scheda => scheda.DataVisita);

					if (listConsenso.Count() > 0)
						textBoxDataConsenso.Text = listConsenso.First().ConsensoInformato;

					// The compilation date is always today, in the short date format of the
					// current culture.
					textBoxDataCompilazione.Text = DateTime.Now.ToShortDateString();

					// This list is sorted on the InsorgenzaDislipidemie value itself, not on the
					// visit date. The first entry after the descending sort is shown, and the
					// input sheet is used only when no saved sheet has a value.
					IOrderedEnumerable<Assistito> listInsorgenza = (from schedaXML in elencoSchede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie") where schedaXML.Element("InsorgenzaDislipidemie") != null && schedaXML.Element("InsorgenzaDislipidemie").Value != string.Empty && schedaXML.Element("CodiceFiscale") != null && schedaXML.Element("CodiceFiscale").Value == CF select new Assistito(schedaXML)).OrderByDescending(scheda => scheda.InsorgenzaDislipidemie);

					if (listInsorgenza.Count() > 0)
						comboBoxInsorgenza.Text = listInsorgenza.First().InsorgenzaDislipidemie;
					else
						comboBoxInsorgenza.Text = schedaDislipidemieInputElement.Element("InsorgenzaDislipidemie") != null ? schedaDislipidemieInputElement.Element("InsorgenzaDislipidemie").Value : string.Empty;
				}
				else
				{
					if (schedaDislipidemieInputElement.Element("Cognome") != null && schedaDislipidemieInputElement.Element("Nome") != null)
					{
						// With no CF, the brackets in the label hold only a space.
						labelPaziente.Content = "Scheda di Follow-up " + " " + schedaDislipidemieInputElement.Element("Cognome").Value + " " + schedaDislipidemieInputElement.Element("Nome").Value + " (" + " " + ")";
						paziente = schedaDislipidemieInputElement.Element("Cognome").Value + " " + schedaDislipidemieInputElement.Element("Nome").Value;
					}
					else
					{
						labelPaziente.Content = string.Empty;
						paziente = string.Empty;
					}

					codicefiscale = string.Empty;

					textBoxDataCompilazione.Text = DateTime.Now.ToShortDateString();

					comboBoxInsorgenza.Text = schedaDislipidemieInputElement.Element("InsorgenzaDislipidemie") != null ? schedaDislipidemieInputElement.Element("InsorgenzaDislipidemie").Value : string.Empty;
				}

				// The contact fields come from the application settings in both branches.
				textBoxIndirizzo.Text = Properties.Settings.Default.Address;
				textBoxTelefono.Text = Properties.Settings.Default.Phone;
				textBoxEmail.Text = Properties.Settings.Default.Email;
				textBoxOrari.Text = Properties.Settings.Default.Availability;
			}
			catch (Exception exc)
			{
                System.Windows.MessageBox.Show("Errore: " + exc.Message, this.Title, MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}

		#endregion

		#region Calcola Risultati3Mesi

		/// <summary>
		/// Calcola Risultati3Mesi
		/// </summary>
		private void CalcolaRisultati3Mesi(XDocument elencoSchede)
		{
			DateTime dataVisita = DateTime.MinValue;

			try
			{
				// An XDocument has a single root element, so results holds at most one entry, and
				// only when the root is named SchedaDislipidemie.
				IEnumerable<Assistito> results = from scheda in schedaDislipidemieInput.Elements("SchedaDislipidemie") select new Assistito(scheda);

                if (results.Count() > 0)
                {
                    // Each field takes the first non-empty value among the results, or an empty
                    // string. The list is built only to count the matches, and the query is run
                    // again to take the first one.
                    textBoxBMI_3mesi.Text = results.Where(scheda => scheda.BMIString != string.Empty).ToList().Count != 0 ? results.Where(scheda => scheda.BMIString != string.Empty).First().BMIString : string.Empty;
                    textBoxCirconferenzaVita_3mesi.Text = results.Where(scheda => scheda.CirconferenzaAddomeString != string.Empty).ToList().Count != 0 ? results.Where(scheda => scheda.CirconferenzaAddomeString != string.Empty).First().CirconferenzaAddomeString : string.Empty;
                    textBoxPAS_3mesi.Text = results.Where(scheda => scheda.PASString != string.Empty).ToList().Count != 0 ? results.Where(scheda => scheda.PASString != string.Empty).First().PASString : string.Empty;
                    textBoxPAD_3mesi.Text = results.Where(scheda => scheda.PADString != string.Empty).ToList().Count != 0 ? results.Where(scheda => scheda.PADString != string.Empty).First().PADString : string.Empty;
                    // Any Fumo value whose lowercase text is not "false" counts as present, and
                    // "true" is shown as "Sì". When every value is false, or results is empty, the
                    // field shows "No".
                    textBoxFumo_3mesi.Text = results.Where(scheda => scheda.Fumo.ToString().ToLower() != "false").ToList().Count != 0 ? results.Where(scheda => scheda.Fumo.ToString().ToLower() != "false").First().Fumo.ToString().ToLower().Replace("true", "Sì") : "No";
                }
            }
			catch (System.Exception exc)
			{
                System.Windows.MessageBox.Show("Errore: " + exc.Message, this.Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
		}

		#endregion

	}
}
