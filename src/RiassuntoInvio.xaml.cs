using System.Windows;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per RiassuntoInvio.xaml: mostra i dati che stanno per essere inviati;
    /// Invia li conferma, Annulla no.
    /// </summary>
    public partial class RiassuntoInvio : Window
    {
        public RiassuntoInvio(string testo)
        {
            InitializeComponent();
            textBox1.Text = testo;
            button1.Focus();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
