using System.ComponentModel;
using System.Windows;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per ProgressWindow.xaml: avanzamento del download di un
    /// aggiornamento. Chi la chiude a download finito pone prima exitFromIcon a false.
    /// </summary>
    public partial class ProgressWindow : Window
    {
        public bool exitFromIcon = true;

        public ProgressWindow()
        {
            InitializeComponent();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Finché il download è in corso la chiusura dalla barra del titolo è rifiutata.
            e.Cancel = exitFromIcon;
        }
    }
}
