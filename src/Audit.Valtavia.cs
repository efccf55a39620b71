using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using Quick_Dislipidemie_2.Valtavia;
using System.Xml.Serialization;

namespace Quick_Dislipidemie_2
{
	/// <summary>
	/// Interaction logic for Audit.xaml
	/// </summary>
	public partial class Audit : Window
	{
        #region Menu Valtavia

        /// <summary>
        /// Metodo per la gestione dell'evento di invio scheda audit a plasma sulla piattaforma di Valtavia (funzione di TEST)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSpedisciSchedeAuditDislipidemieValtaviaTest_Click(object sender, RoutedEventArgs e)
        {
            bool loginOk = false;
            string riassuntoDati = string.Empty;

            try
            {
                string xmlString;

                Credentials_Valtavia loginScreen = new Credentials_Valtavia();
                loginScreen.ShowDialog();
                if (loginScreen.DialogResult == true)
                    loginOk = true;
                else
                    loginOk = false;

                if (loginOk)
                {
                    riassuntoDati = RiassuntoDatiValtavia();
                    RiassuntoInvio riepilogo = new RiassuntoInvio(riassuntoDati);
                    riepilogo.ShowDialog();
                    if (riepilogo.DialogResult == true)
                        loginOk = true;
                    else
                        loginOk = false;

                    if (loginOk)
                    {
                        SetDislipidemie wsInfo = new SetDislipidemie();

                        wsInfo.Url = Properties.Settings.Default.ValtaviaTest;
                        wsInfo.UserAgent = "belraRio srl";
                        wsInfo.CallSetDislipidemieCompleted += new CallSetDislipidemieCompletedEventHandler(Valtavia_CallSetDislipidemieCompleted);
                        System.Net.ServicePointManager.Expect100Continue = false;
                        processingControl.IsContentProcessing = true;

                        xmlString = GetXmlStringValtavia();

                        wsInfo.CallSetDislipidemieAsync(xmlString, wsCredentials.wsCodiceMMG, "1.0");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore alla richiesta: " + ex.Message, "Errore");
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsCodiceMMG = string.Empty;
                processingControl.IsContentProcessing = false;
            }
        }

        /// <summary>
        /// Metodo per la gestione dell'evento di invio scheda terapia a plasma sulla piattaforma di Valtavia
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemSpedisciSchedeAuditDislipidemieValtavia_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Metodo per la gestione dell'evento di end di set dati su Valtavia Plasma
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Valtavia_CallSetDislipidemieCompleted(object sender, CallSetDislipidemieCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    if (e.Result.RESULT.ToLower() == "ok")
                        MessageBox.Show("Risultato Invio Schede Audit: le schede sono state correttamente inviate.", "Risultato Invio");
                    else
                        MessageBox.Show("Risultato Invio Schede Audit: " + e.Result.RESULT, "Risultato Invio");
                }
                else
                {
                    MessageBox.Show(e.Error.Message, "Errore");
                }

                processingControl.IsContentProcessing = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore in completamento richiesta: " + ex.Message, "Errore");
                processingControl.IsContentProcessing = false;
            }
        }

        #endregion

        #region Menu Eventi

        /// <summary>
		/// Metodo per la gestione della stampa del paziente visualizzato in scheda
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuItemStampa_Click(object sender, RoutedEventArgs e)
		{
            PrintDialog pd = new PrintDialog();

            if (pd.ShowDialog().Value)
            {
                pd.PrintVisual(audit, "QuickDislipidemie 2");
            }
		}

        #endregion
	}
}
