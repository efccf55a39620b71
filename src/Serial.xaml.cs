/*
 * Registration window where the user enters a name and a license code. On confirm, the code is
 * normalized and matched against the Licenses list. On a match, a configuration.xml with install
 * and data paths is written under the user's Personal folder, and the name, code and expiration
 * are saved to application settings before the dialog closes with true. On load, a named mutex is
 * taken, and the application shuts down if another instance already created it. While the code is
 * typed, a dash is added after each group of four characters.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.IO;
using System.Threading;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Interaction logic for Serial.xaml
    /// </summary>
    public partial class Serial : Window
    {
        /// <summary>
        /// Named mutex taken in Serial_Loaded; createdNew is false when the name already existed,
        /// meaning another instance holds it.
        /// </summary>
        private Mutex _m;
        private bool createdNew;

        public Serial()
        {
            InitializeComponent();
            // Registers Serial_Loaded before the window loads, so the single-instance check runs
            // once the window is shown.
            Attach();
            textBox2.KeyDown += new KeyEventHandler(textBox2_KeyDown);
            textBox1.Focus();
        }

        /// <summary>
        /// KeyDown fires before the typed character is added, so at lengths 4, 9 and 14 the dash
        /// goes in first: typing "ABCD" then "E" gives "ABCD-E", producing groups like
        /// XXXX-XXXX-XXXX-XXXX. Only letter and digit keys trigger it.
        /// </summary>
        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || (e.Key >= Key.A && e.Key <= Key.Z))
                if (textBox2.Text.Length == 4 || textBox2.Text.Length == 9 || textBox2.Text.Length == 14)
                {
                    textBox2.Text += "-";
                    // Moves the caret to the end so the pending character lands after the new
                    // dash.
                    textBox2.SelectionStart = textBox2.Text.Length;
                }
        }
        private void Attach()
        {
            if (this != null)
                this.Loaded += new RoutedEventHandler(Serial_Loaded);
        }

        void Serial_Loaded(object sender, RoutedEventArgs e)
        {
            String mutexname = "belraRio.QuickDislipidemie2.Serial";
            // Passing true requests initial ownership; createdNew then tells whether this process
            // created the mutex.
            this._m = new Mutex(true, mutexname, out createdNew);
            if (createdNew == false)
            {
                MessageBox.Show("Un'altra istanza dell'applicazione è in esecuzione", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Hand);
                Application.Current.Shutdown();
            }
        }
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Despite its name, errore becomes true when a license matches, not on error.
            bool errore = false;
            License l = new License("", DateTime.Now);
            this.label3.Content = "";
            Licenses listalicenze = new Licenses();
            foreach (License le in listalicenze.Listing)
            {
                // The entered code is uppercased, stripped of dashes and trimmed, so "abcd-efgh"
                // and "ABCDEFGH" compare the same. If several entries match, the last one wins.
                if (le.StrippedCode == this.textBox2.Text.ToUpper().Replace("-", "").Trim())
                {
                    l = new License(le.Code, le.Expiration);
                    errore = true;
                }
            }

            if (errore)
            {
                XDocument document;
                try
                {
                    string dir;
                    // BaseDirectory feeds ProgramFile and InstallDir. Each Personal-folder path
                    // gets a backslash only when the folder path lacks one, so separators are
                    // never doubled.
                    dir = System.AppDomain.CurrentDomain.BaseDirectory;
                    Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                    document = new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                            new XElement("Settings", new XElement("Product", "QuickDislipidemie 2"),
                                new XElement("Publisher", "belraRio s.r.l."),
                                new XElement("Version", ver.ToString()),
                                new XElement("User", textBox1.Text),
                                new XElement("ProgramFile", dir + "Quick_Dislipidemie_2.exe"),
                                new XElement("InstallDir", dir),
                                new XElement("DataDir", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).EndsWith("\\") == true ?
                                System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2" :
                                System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\" + "belraRio\\QuickDislipidemie 2"),
                                new XElement("SchedaSingola", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).EndsWith("\\") == true ?
                                System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\" + "SchedaDislipidemieInput.xml" :
                                System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\" + "SchedaDislipidemieInput.xml"),
                                new XElement("SchedeGriglia", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).EndsWith("\\") == true ?
                                System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\" + "ListaSchedeDislipidemie.xml" :
                                System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\" + "ListaSchedeDislipidemie.xml"),
                                new XElement("SchedeAudit", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).EndsWith("\\") == true ?
                                System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\" + "SchedeDislipidemieAudit.xml" :
                                System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\" + "SchedeDislipidemieAudit.xml")));
                    DirectoryInfo oDir = new DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
                    // Creates the data folder before the save below, which would fail if the
                    // folder were missing. Creating an existing folder does not fail.
                    oDir.CreateSubdirectory(@"belraRio\QuickDislipidemie 2");                    
                    document.Save(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).EndsWith("\\") == true ?
                        System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\" + "configuration.xml" :
                        System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\" + "configuration.xml");
                    Properties.Settings.Default.CompleteName = textBox1.Text;
                    // Stores the normalized code without dashes, not the text as typed.
                    Properties.Settings.Default.Serial = l.StrippedCode;
                    Properties.Settings.Default.Expiration = l.Expiration;
                    Properties.Settings.Default.Save();
                    // When FirstRun is false, it is set to true and the user is asked to relaunch
                    // the program.
                    if (App.FirstRun == false)
                    {
                        App.FirstRun = true;
                        MessageBox.Show("Codice di licenza memorizzato. Si prega di rilanciare il Quick", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    DialogResult = true;

                }
                catch
                {
                    // Any failure while writing the file or saving settings closes the dialog with
                    // false and no message.
                    DialogResult = false;
                }

            }
            else
            {
                // The user name is checked only when no code matched; a matching code with an
                // empty name still registers.
                if (textBox1.Text == "")
                {
                    label3.Content = "Inserire il nome utente.";
                    return;
                }
                this.label3.Content = "Codice di licenza mancante o errato.";
            }
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void textBox1_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Clears the previous error message as soon as either field is edited.
            label3.Content = "";
        }

        private void textBox2_TextChanged(object sender, TextChangedEventArgs e)
        {
            label3.Content = "";
        }
    }
}
