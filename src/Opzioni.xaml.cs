/*
 * Dialog that copies six user settings into its text boxes when opened. On OK it writes all six
 * back and saves them; nothing is written unless OK is clicked.
 */
using System.Windows;
using Quick_Dislipidemie_2.Properties;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Modifica le impostazioni dell'utente: dati dell'ambulatorio (stampati nel follow up),
    /// codice regionale e nome utente.
    /// </summary>
    public partial class Opzioni : Window
    {
        public Opzioni()
        {
            InitializeComponent();
            textBoxIndirizzo.Text = Settings.Default.Address;
            textBoxTelefono.Text = Settings.Default.Phone;
            textBoxEmail.Text = Settings.Default.Email;
            textBoxDisponibilita.Text = Settings.Default.Availability;
            textBoxCodiceRegionale.Text = Settings.Default.RegionalCode;
            textBoxUsername.Text = Settings.Default.Username;
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            Settings.Default.Address = textBoxIndirizzo.Text;
            Settings.Default.Phone = textBoxTelefono.Text;
            Settings.Default.Email = textBoxEmail.Text;
            Settings.Default.Availability = textBoxDisponibilita.Text;
            Settings.Default.RegionalCode = textBoxCodiceRegionale.Text;
            Settings.Default.Username = textBoxUsername.Text;
            // Save persists the values beyond this run of the application. Empty boxes are saved
            // as empty strings, with no check.
            Settings.Default.Save();
            DialogResult = true;
        }
    }
}
