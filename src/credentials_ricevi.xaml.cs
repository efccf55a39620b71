using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Xml;
using System.IO;
using System.Xml.Linq;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per Credentials_Ricevi.xaml
    /// </summary>
    public partial class Credentials_Ricevi : Window
    {
        public Credentials_Ricevi()
        {
            InitializeComponent();
            // Saved settings fill both fields only when no username is held yet. Otherwise only
            // the username is restored and the password box stays empty.
            if (wsCredentials.wsUsername == string.Empty)
            {
                textBox1.Text = Quick_Dislipidemie_2.Properties.Settings.Default.Email;
                passwordBox1.Password = Quick_Dislipidemie_2.Properties.Settings.Default.Password;
            }
            else
            {
                textBox1.Text = wsCredentials.wsUsername;
            }
            // button1_Click sets wsInizio and wsFine only when a picker has a value. Whatever this
            // call leaves in them is what an empty picker sends.
            wsCredentials.resetDates();
            RiempiCodiciFiscali();
            textBox1.Focus();
        }
        /// <summary>
        /// Two Assistito are equal when their CodiceFiscale strings are equal by ordinal,
        /// case-sensitive comparison.
        /// </summary>
        public class CodiceFiscaleComparer : IEqualityComparer<Assistito>
        {
            public bool Equals(Assistito x, Assistito y)
            {
                if (x.CodiceFiscale == y.CodiceFiscale)
                    return true;
                else
                    return false;
            }

            public int GetHashCode(Assistito obj)
            {
                return obj.ToString().GetHashCode();
            }
        }
        /// <summary>
        /// Sostituisce il "line feed" con una virgola.
        /// </summary>
        /// <param name="m">Strinca con il numero senza separatori</param>
        /// <returns></returns>
        private static string ReplaceLinefeed(Match m)
        {
            // Converts "digit + LF" into "digit + comma", e.g. "5\n" becomes "5,".
            char lf = Convert.ToChar(10); // line feed
            char virgola = Convert.ToChar(","); // virgola
            string output = m.ToString();
            output = output.Replace(lf, virgola);
            return output;
        }

        /// <summary>
        /// Rebuilds one element matched by the regex in ClearUpXML. It splits at the first '&gt;'
        /// and the last '&lt;', so "&lt;Peso&gt;72.5&lt;/Peso&gt;" gives "&lt;Peso&gt;", "72.5" and
        /// "&lt;/Peso&gt;", and the value becomes "72,5". num is never read afterwards. Only
        /// whether parsing succeeds matters, and that depends on the current culture. A value that
        /// fails is stripped to digits and commas, so "nd" becomes "" and "80 kg" becomes "80".
        /// </summary>
        private static string CheckTags(Match m)
        {
            double num = 0;
            string openTag, valore, closeTag, output;
            string input = m.ToString();
            try
            {
                // Divido l'inizio, il valore ed il tag di chiusura
                openTag = input.Substring(0, input.IndexOf(">") + 1);
                valore = input.Substring(input.IndexOf(">") + 1, input.LastIndexOf("<") - input.IndexOf(">") - 1);
                closeTag = input.Substring(input.LastIndexOf("<"), input.LastIndexOf(">") - input.LastIndexOf("<") + 1);

                // sostituisco le vocali accentate
                openTag = openTag.Replace("à", "a").Replace("è", "e").Replace("é", "e").Replace("ì", "i").Replace("ò", "o").Replace("ù", "u");
                // The close tag gets the same replacements as the open tag, so a pair like
                // "<Età>…</Età>" stays matched as "<Eta>…</Eta>".
                closeTag = closeTag.Replace("à", "a").Replace("è", "e").Replace("é", "e").Replace("ì", "i").Replace("ò", "o").Replace("ù", "u");

                // Controllo il valore del campo
                switch (openTag)
                {
                    case "<PASistolicaPrimaMisurazione>":
                        if (valore != "")
                        {
                            valore = valore.Replace(".", ",");
                            if (!double.TryParse(valore, out num))
                            {
                                // Significa che è stato inserito un valore non numerico (es. 'nd')
                                // quindi la sostituisco con ""
                                valore = Regex.Replace(valore, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<PASistolicaSecondaMisurazione>":
                        if (valore != "")
                        {
                            valore = valore.Replace(".", ",");
                            if (!double.TryParse(valore, out num))
                            {
                                // Significa che è stato inserito un valore non numerico (es. 'nd')
                                // quindi la sostituisco con ""
                                valore = Regex.Replace(valore, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<PADiastolicaPrimaMisurazione>":
                        if (valore != "")
                        {
                            valore = valore.Replace(".", ",");
                            if (!double.TryParse(valore, out num))
                            {
                                // Significa che è stato inserito un valore non numerico (es. 'nd')
                                // quindi la sostituisco con ""
                                valore = Regex.Replace(valore, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<PADiastolicaSecondaMisurazione>":
                        if (valore != "")
                        {
                            valore = valore.Replace(".", ",");
                            if (!double.TryParse(valore, out num))
                            {
                                // Significa che è stato inserito un valore non numerico (es. 'nd')
                                // quindi la sostituisco con ""
                                valore = Regex.Replace(valore, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<CirconferenzaAddome>":
                        if (valore != "")
                        {
                            valore = valore.Replace(".", ",");
                            if (!double.TryParse(valore, out num))
                            {
                                // Significa che è stato inserito un valore non numerico (es. 'nd')
                                // quindi la sostituisco con ""
                                valore = Regex.Replace(valore, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<ColesteroloHDL>":
                        if (valore != "")
                        {
                            valore = valore.Replace(".", ",");
                            if (!double.TryParse(valore, out num))
                            {
                                // Significa che è stato inserito un valore non numerico (es. 'nd')
                                // quindi la sostituisco con ""
                                valore = Regex.Replace(valore, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<ColesteroloTotale>":
                        if (valore != "")
                        {
                            valore = valore.Replace(".", ",");
                            if (!double.TryParse(valore, out num))
                            {
                                // Significa che è stato inserito un valore non numerico (es. 'nd')
                                // quindi la sostituisco con ""
                                valore = Regex.Replace(valore, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<Trigliceridemia>":
                        if (valore != "")
                        {
                            valore = valore.Replace(".", ",");
                            if (!double.TryParse(valore, out num))
                            {
                                // Significa che è stato inserito un valore non numerico (es. 'nd')
                                // quindi la sostituisco con ""
                                valore = Regex.Replace(valore, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<LivelloLDLPreTrattamento>":
                        if (valore != "")
                        {
                            valore = valore.Replace(".", ",");
                            if (!double.TryParse(valore, out num))
                            {
                                // Significa che è stato inserito un valore non numerico (es. 'nd')
                                // quindi la sostituisco con ""
                                valore = Regex.Replace(valore, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<TargetLDL>":
                        if (valore != "")
                        {
                            valore = valore.Replace(".", ",");
                            if (!double.TryParse(valore, out num))
                            {
                                // Significa che è stato inserito un valore non numerico (es. 'nd')
                                // quindi la sostituisco con ""
                                valore = Regex.Replace(valore, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<RiduzioneLDLTarget>":
                        if (valore != "")
                        {
                            valore = valore.Replace(".", ",");
                            if (!double.TryParse(valore, out num))
                            {
                                // Significa che è stato inserito un valore non numerico (es. 'nd')
                                // quindi la sostituisco con ""
                                valore = Regex.Replace(valore, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<Eta>":
                        if (valore != "")
                        {
                            valore = valore.Replace(".", ",");
                            if (!double.TryParse(valore, out num))
                            {
                                // Significa che è stato inserito un valore non numerico (es. 'nd')
                                // quindi la sostituisco con ""
                                valore = Regex.Replace(valore, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<Peso>":
                        if (valore != "")
                        {
                            valore = valore.Replace(".", ",");
                            if (!double.TryParse(valore, out num))
                            {
                                // Significa che è stato inserito un valore non numerico (es. 'nd')
                                // quindi la sostituisco con ""
                                valore = Regex.Replace(valore, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<Altezza>":
                        if (valore != "")
                        {
                            valore = valore.Replace(".", ",");
                            if (!double.TryParse(valore, out num))
                            {
                                // Significa che è stato inserito un valore non numerico (es. 'nd')
                                // quindi la sostituisco con ""
                                valore = Regex.Replace(valore, "[^0-9,]", "");
                            }
                        }
                        break;
                    // Other tags keep their value as is but still lose accented vowels.
                    default:
                        break;
                }
                output = openTag + valore + closeTag;
            }
            catch
            { // Se da errore rimetto la stringa originale;
                // Any exception, e.g. Substring out of range on odd input, returns the match
                // unchanged.
                output = input;
            }
            return output;
        }

        private static XmlReader ClearUpXML(string fileXML)
        {
            Regex regex = new Regex("[0-9]\n");
            // The regex has no IgnoreCase, so only tags starting with an uppercase letter match;
            // the rest of the name is consumed by [^>]*. The closing name is not tied to the
            // opening one. Because '.' stops at a line feed, only elements whose open tag, text
            // and close tag share one line are matched.
            Regex r = new Regex(@"<([A-Z][A-Z0-9]*)[^>]*>(.*?)</([A-Z][A-Z0-9]*)[^>]*>");
            TextReader tr = new StreamReader(fileXML);
            string str1 = tr.ReadToEnd();
            tr.Close();

            str1 = str1.Replace("&", "");
            // Collapses a closing tag repeated on the next line. It only matches when the two are
            // separated by a single LF.
            str1 = str1.Replace("</TipoMisurazionePressione>\n</TipoMisurazionePressione>", "</TipoMisurazionePressione>");
            // This runs before CheckTags so that a value split by a line feed after a digit is
            // joined first, e.g. "12\n5" becomes "12,5" and can then match on one line. Only a
            // bare LF straight after a digit is replaced; "5\r\n" is left alone.
            str1 = regex.Replace(str1, new MatchEvaluator(ReplaceLinefeed));

            str1 = r.Replace(str1, new MatchEvaluator(CheckTags));
            // Restituisco l'Xml ripulito di caratteri non validi
            return XmlReader.Create(new StringReader(str1));
        }

        private void RiempiCodiciFiscali()
        {
            try
            {
                string file = string.Empty;
                // The Documents path may or may not end with a backslash, so the separator is
                // added only when needed.
                if (Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).EndsWith(@"\"))
                    file = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\SchedeDislipidemieAudit.xml";
                else
                    file = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\SchedeDislipidemieAudit.xml";

                // A missing or unparsable file ends up in the catch. The list is left empty, and a
                // tax code can still be typed by hand.
                XDocument schede = XDocument.Load(ClearUpXML(file));

                // Estraggo le schede degli assistiti, le ordino per cognome ed elimino gli assistiti con lo stesso "CodiceFiscale" con il metodo linq "Distinct"
                var estratto = (from scheda in schede.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                                select new Assistito(scheda)).OrderBy(scheda => scheda.Cognome).Distinct(new CodiceFiscaleComparer());

                // The query is deferred, so the Assistito constructors and the comparer run here,
                // inside the try.
                listView1.ItemsSource = estratto.ToList<Assistito>();
            }
            catch
            {
                listView1.ItemsSource = null;
            }
        }
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Username, password and patient code are always overwritten. The patient code is an
            // empty string when nothing was typed or picked.
            wsCredentials.wsUsername = textBox1.Text;
            wsCredentials.wsPassword = passwordBox1.Password;
            wsCredentials.wsAssistito = textBox2.Text;
            if (datePickerDataInizio.Value != null)
                wsCredentials.wsInizio = (DateTime)datePickerDataInizio.Value;
            if (datePickerDataFine.Value != null)
                wsCredentials.wsFine = (DateTime)datePickerDataFine.Value;

            // Setting DialogResult closes the window and is what ShowDialog returns.
            DialogResult = true;
        }
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // Cancel clears only the patient code. Username, password and dates keep the values
            // they had.
            wsCredentials.wsAssistito = string.Empty;
            DialogResult = false;
        }
        private void listView1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 0)
                return;
            Assistito estratto = e.AddedItems[0] as Assistito;
            // The text box, not the list selection, is what button1_Click reads. The user may edit
            // the code after picking a row.
            textBox2.Text = estratto.CodiceFiscale;
        }
    }
}
