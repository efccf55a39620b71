/*
 * A WPF window that can place two pressure readings into its text boxes and that cleans up a saved
 * XML file before it is parsed. ClearUpXML reads the whole file as text and removes every
 * ampersand. It collapses one doubled closing tag and turns each newline that follows a digit into
 * a comma. It then passes every single-line element to CheckTags, which normalises the numbers in
 * the listed fields, and returns an XmlReader over the repaired string. ReplaceLinefeed and
 * CheckTags are static MatchEvaluator callbacks that work only on the text of one regex match.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using System.IO;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml;
using System.Xml.XPath;
using CarlosAg.ExcelXmlWriter;
using Microsoft.Win32;
using Quick_Dislipidemie_2.QuadeMex_Symenix;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        private Mutex _m;
        private bool createdNew;
        private string autoreQuick="";
        private string firstNome="";
        private string firstCognome="";
        private string firstCodiceFiscale="";
        private bool exitFromMenu;
        private bool schedaSalvata;
        public Window1()
        {
            InitializeComponent();
            // Attach runs after InitializeComponent, so the named controls already exist when it
            // is called.
            Attach();
        }
        
        [DllImport("user32.dll", EntryPoint="SendMessage", CharSet=CharSet.Auto)]
        static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        #region CheckTags

        static string ReplaceLinefeed(Match m)
        {
            // Each single-character string converts to that char, so every newline in the match
            // becomes a comma.
            char replacementChar = Convert.ToChar(",");
            char carattereDaSostituire = Convert.ToChar("\n");
            // The match covers a digit plus a newline, so "5\n" comes back as "5,".
            string x = m.ToString();
            x = x.Replace(carattereDaSostituire, replacementChar);
            return x;
        }
        static string CheckTags(Match m) {
			// The parse result is never read; TryParse is used only to decide whether the content
			// needs stripping.
			double x = 0;
			string a, b, c;
            string toReturn;
            string stringaSulMatch = m.ToString();
            //costruisco l'apertura del tag, il contenuto e la chiusura del tag
            try
            {
                // The match is split into opening tag, content and closing tag. For
                // "<Peso>72.5</Peso>", the first '>' is at 5, giving a = "<Peso>".
                a = stringaSulMatch.Substring(0, (stringaSulMatch.IndexOf(">") + 1));
                // The content runs from just after the first '>' to the last '<'. In the example
                // that is Substring(6, 10 - 6) = "72.5".
                b = stringaSulMatch.Substring((stringaSulMatch.IndexOf(">") + 1), ((stringaSulMatch.LastIndexOf("<") -(stringaSulMatch.IndexOf(">") + 1))));
                // The closing tag runs from the last '<' to the last '>'. In the example that is
                // Substring(10, 16 - 10 + 1) = "</Peso>".
                c = stringaSulMatch.Substring(stringaSulMatch.LastIndexOf("<"), (stringaSulMatch.LastIndexOf(">") - stringaSulMatch.LastIndexOf("<") + 1));
                //sostituisco i caratteri non utf8
                a = a.Replace("à", "a").Replace("è", "e").Replace("é", "e").Replace("ì", "i").Replace("ò", "o").Replace("ù", "u");
                // Accented vowels are replaced in both tags, so the switch compares the plain
                // spelling. Tags with attributes never equal a case label and pass through
                // unchanged.
                c = c.Replace("à", "a").Replace("è", "e").Replace("é", "e").Replace("ì", "i").Replace("ò", "o").Replace("ù", "u");


                //sostituisco le stringhe non utf 8 nei numeri con numeri utf8
                switch (a)
                {
                    // Every numeric case below applies the same rule. Empty content is left alone.
                    // Otherwise dots become commas, and if the result still does not parse as a
                    // double, everything except digits and commas is removed.
                    case "<PASistolicaPrimaMisurazione>":
                        if (b != "")
                        {
                            // For "72.5kg" this gives "72,5kg".
                            b = b.Replace(".", ",");
                            if (!Double.TryParse(b, out x))
                            {
                                // "72,5kg" fails to parse because of the unit, so it is stripped
                                // to "72,5". "1.234.5" would become "1,234,5" and keep both
                                // commas.
                                b = System.Text.RegularExpressions.Regex.Replace(b, "[^0-9,]", "");
                            }
                        }

                        break;
                    case "<PASistolicaSecondaMisurazione>":
                        if (b != "")
                        {
                            b = b.Replace(".", ",");
                            if (!Double.TryParse(b, out x))
                            {
                                b = System.Text.RegularExpressions.Regex.Replace(b, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<PADiastolicaPrimaMisurazione>":
                        if (b != "")
                        {
                            b = b.Replace(".", ",");
                            if (!Double.TryParse(b, out x))
                            {
                                b = System.Text.RegularExpressions.Regex.Replace(b, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<PADiastolicaSecondaMisurazione>":
                        if (b != "")
                        {
                            b = b.Replace(".", ",");
                            if (!Double.TryParse(b, out x))
                            {
                                b = System.Text.RegularExpressions.Regex.Replace(b, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<CirconferenzaAddome>":
                        if (b != "")
                        {
                            b = b.Replace(".", ",");
                            if (!Double.TryParse(b, out x))
                            {
                                b = System.Text.RegularExpressions.Regex.Replace(b, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<ColesteroloHDL>":
                        if (b != "")
                        {
                            b = b.Replace(".", ",");
                            if (!Double.TryParse(b, out x))
                            {
                                b = System.Text.RegularExpressions.Regex.Replace(b, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<ColesteroloTotale>":
                        if (b != "")
                        {
                            b = b.Replace(".", ",");
                            if (!Double.TryParse(b, out x))
                            {
                                b = System.Text.RegularExpressions.Regex.Replace(b, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<Trigliceridemia>":
                        if (b != "")
                        {
                            
                            b = b.Replace(".", ",");
                            if (!Double.TryParse(b, out x))
                            {
                                b = System.Text.RegularExpressions.Regex.Replace(b, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<LivelloLDLPreTrattamento>":
                        if (b != "")
                        {
                            
                            b = b.Replace(".", ",");
                            if (!Double.TryParse(b, out x))
                            {
                                b = System.Text.RegularExpressions.Regex.Replace(b, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<TargetLDL>":
                        if (b != "")
                        {
                            
                            b = b.Replace(".", ",");
                            if (!Double.TryParse(b, out x))
                            {
                                b = System.Text.RegularExpressions.Regex.Replace(b, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<RiduzioneLDLTarget>":
                        if (b != "")
                        {
                            
                            b = b.Replace(".", ",");
                            if (!Double.TryParse(b, out x))
                            {
                                b = System.Text.RegularExpressions.Regex.Replace(b, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<Eta>":
                        if (b != "")
                        {
                            
                            b = b.Replace(".", ",");
                            if (!Double.TryParse(b, out x))
                            {
                                b = System.Text.RegularExpressions.Regex.Replace(b, "[^0-9,]", "");
                            }
                        }
                        break;

                    case "<Peso>":
                        if (b != "")
                        {
                            
                            b = b.Replace(".", ",");
                            if (!Double.TryParse(b, out x))
                            {
                                b = System.Text.RegularExpressions.Regex.Replace(b, "[^0-9,]", "");
                            }
                        }
                        break;
                    case "<Altezza>":
                        if (b != "")
                        {
                            
                            b = b.Replace(".", ",");
                            if (!Double.TryParse(b, out x))
                            {
                                b = System.Text.RegularExpressions.Regex.Replace(b, "[^0-9,]", "");
                            }
                        }
                        break;                   
                }
                //ricostruisco la stringa
                toReturn = a + b + c;
            }
            catch
            {
                // On any exception, such as a negative Substring length, the match is returned
                // unchanged instead of failing the whole Regex.Replace.
                toReturn = stringaSulMatch;
            }
            return toReturn;
		}

		#endregion
        /// <summary>
        /// Both values are written with the current culture's ToString, so the decimal separator
        /// follows the user's settings.
        /// </summary>
        public void UpdateFromStabilOGraph(Double pas, Double pad)
        {
            this.textBoxPASistolicaPrimaMisurazione.Text = pas.ToString();
            this.textBoxPADiastolicaPrimaMisurazione.Text = pad.ToString();
        }
        private static XmlReader ClearUpXML(string fileXML)
        {
            // The pattern is a single digit followed by a newline; a newline after any other
            // character is kept.
            Regex RegEx_caratteri = new Regex(@"[0-9]" + "\n");
            // The pattern is case-sensitive, so the tag name must start with an uppercase letter.
            // Opening and closing names are not required to match. The lazy (.*?) stops at the
            // first closing tag and, without Singleline, never crosses a newline, so only one-line
            // elements reach CheckTags.
            Regex RegEx_tags = new Regex("<([A-Z][A-Z0-9]*)[^>]*>(.*?)</([A-Z][A-Z0-9]*)[^>]*>");
            // The whole file is read into memory, and the reader is closed before any edits are
            // made.
            System.IO.TextReader tr = new System.IO.StreamReader(fileXML);
            string xml = tr.ReadToEnd();
            tr.Close();
			//replace di stringhe non compatibili con xml
            xml = xml.Replace("&", "");

            // A closing tag that appears twice with a newline between them is collapsed to one, so
            // the reader does not meet an unmatched end tag.
            xml = xml.Replace("</TipoMisurazionePressione>\n</TipoMisurazionePressione>", "</TipoMisurazionePressione>");
        
            //cerca e sostituisce gli a capo
            xml = RegEx_caratteri.Replace(xml, new MatchEvaluator(Window1.ReplaceLinefeed));
            // This step runs after the newline replacement. Multi-line numeric content such as
            // "120\n130" has then become "120,130" and fits on one line where the tag pattern can
            // match it.
            xml = RegEx_tags.Replace(xml, new MatchEvaluator(Window1.CheckTags));
            // The reader parses the in-memory string, not the file, so the edits above never touch
            // the file on disk.
            return XmlReader.Create(new StringReader(xml));
        }
        /// <summary>
        /// This starts as an empty string rather than null, so string operations on it work before
        /// it is assigned.
        /// </summary>
        private string processFile = "";

        /// <summary>
        /// The field is static, so every Window1 instance shares a single progress window
        /// reference.
        /// </summary>
        private static ProgressWindow progressWindow;
    }
}
