using System.Windows;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Elenco delle statine con la riduzione attesa del colesterolo LDL, da confrontare con la
    /// riduzione necessaria mostrata nella scheda.
    /// </summary>
    public partial class Window2 : Window
    {
        public Window2()
        {
            InitializeComponent();
            listViewStatine.ItemsSource = new Statins().Elenco;
        }
    }
}
