/*
 * Handles the main window's menu and window events. These open companion windows and web pages,
 * check the license, download and launch an update, and bold the statins in the drug combo boxes
 * that reach the target LDL reduction. The update runs in steps. MenuItemAggiorna_Click checks the
 * license date, reads the remote patch list, stores the patch path in processFile, shows
 * progressWindow and starts an asynchronous download. DownloadProgress moves the bar, and
 * DownloadFileCompleted saves the settings to an XML file, starts processFile and closes this
 * window. processingControl.IsContentProcessing is set when the update starts and cleared on each
 * path that ends without launching the patch.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using CarlosAg.ExcelXmlWriter;
using Quick_Dislipidemie_2.Properties;
using Quick_Dislipidemie_2.Valtavia;
using System.Xml.Linq;
using System.Windows.Resources;
using System.Windows.Controls;
using System.IO;
using System.Net;
using System.Xml;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Linq;
using System.ComponentModel.Design;
using System.Windows.Interop;
using System.Xml.Serialization;


namespace Quick_Dislipidemie_2
{
	/// <summary>
	/// Logica di interazione per Window1.xaml
	/// </summary>
	public partial class Window1 : Window
	{
		/// <summary>
		/// Reuses an open Window2 instead of opening a second one: an owned Window2 is restored and
		/// focused, and a new one is created only when none is found.
		/// </summary>
		private void HyperlinkRiduzioneCLDL_Click(object sender, RoutedEventArgs e)
		{
			bool mioWindowIsOpen = false;
			
			foreach (Window mioWindow in OwnedWindows)
			{
				if (mioWindow is Window2)
				{
					mioWindow.WindowState = WindowState.Normal;
					mioWindow.Focus();
					mioWindowIsOpen = true;
				}
			}

			if (!mioWindowIsOpen)
			{
				Window2 window2 = new Window2();
				// Setting Owner puts the new window in OwnedWindows, which is how the loop above
				// finds it on the next click.
				window2.Owner = window1;
				window2.Show();
			}
		}

		private void MenuItemOpzioni_Click(object sender, RoutedEventArgs e)
		{
			Opzioni opzioniPanel = new Opzioni();
			// ShowDialog blocks this window until the options window is closed.
			opzioniPanel.ShowDialog();
		}

		private void MenuItemBelrario_Click(object sender, RoutedEventArgs e)
		{
			// Opens the page in Internet Explorer as a separate process; the handler does not wait
			// for it.
			Process.Start("iexplore.exe", "http://www.vendor.example");
		}

		private void menuItemAppropriatezza_Click(object sender, RoutedEventArgs e)
		{
			Process.Start("iexplore.exe", "http://www.appropriatezza.it");
		}

		/// <summary>
		/// Progress handler for the update download. Value += (BytesReceived - Value) leaves Value
		/// equal to BytesReceived: with Value 300 and 1000 bytes received, it adds 700 and ends at
		/// 1000. Maximum is reassigned on every event to the total size reported for the download.
		/// </summary>
		private void DownloadProgress(object sender, System.Net.DownloadProgressChangedEventArgs e)
		{
			try
			{
				progressWindow.progressBar.Minimum = 0;
				progressWindow.progressBar.Maximum = e.TotalBytesToReceive;
				progressWindow.progressBar.Value += (e.BytesReceived - progressWindow.progressBar.Value);
			}
			catch
			{
				// If the bar cannot be updated, the last update check date is reset to
				// DateTime.MinValue and saved, so the stored date no longer records this check.
				Settings.Default.LastCheckForUpdate = DateTime.MinValue;
				Settings.Default.Save();
			}
		}

		/// <summary>
		/// Completion handler of the download started in MenuItemAggiorna_Click; it relies on
		/// processFile, which that method set to the downloaded file path before starting the
		/// download.
		/// </summary>
		private void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			// The progress window is closed first, whether the download failed or succeeded.
			progressWindow.exitFromIcon = false;
			progressWindow.Close();

			// On a download error the user is told, the busy indicator is cleared and nothing is
			// started.
			if (e.Error != null)
			{
				MessageBox.Show("Errore durante l'operazione di aggiornamento (" + e.Error.Message + "). Si prega di riprovare in un secondo momento.", "Errore", MessageBoxButton.OK, MessageBoxImage.Hand);
				processingControl.IsContentProcessing = false;
				return;
			}

			MessageBox.Show("Aggiornamento scaricato. Verrà avviata la procedura di installazione.");

			try
			{
				XDocument updateFile;
				string installDir = string.Empty;

				// BaseDirectory is the folder the running program was loaded from; it is written
				// as InstallDir and, with the executable name appended, as ProgramFile.
				installDir = AppDomain.CurrentDomain.BaseDirectory;

				#region Salvataggio in XML di tutti le impostazioni dell'applicazione (Settings) per ripristino in seguito aggiornamento

				// Expiration is written in the short date format of the current culture, so
				// reading it back depends on that culture.
				updateFile = new XDocument(
					new XDeclaration("1.0", "utf-8", "yes"),
					new XElement("Settings",
						 new XElement("Address", Settings.Default.Address),
						 new XElement("Availability", Settings.Default.Availability),
						 new XElement("CompleteName", Settings.Default.CompleteName),
						 new XElement("Email", Settings.Default.Email),
						 new XElement("Expiration", Settings.Default.Expiration.ToShortDateString()),
						 new XElement("Phone", Settings.Default.Phone),
						 new XElement("RegionalCode", Settings.Default.RegionalCode),
						 new XElement("Serial", Settings.Default.Serial),
						 new XElement("Username", Settings.Default.Username),
						 new XElement("Password", Settings.Default.Password),
						 new XElement("ProgramFile", installDir + "Quick_Dislipidemie_2.exe"),
						 new XElement("InstallDir", installDir)
						)
				   );
				// The EndsWith test keeps a single backslash between the Documents folder and the
				// relative path, whether or not the folder path ends with one. The Updates folder
				// exists because MenuItemAggiorna_Click created it before the download.
				updateFile.Save(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\Updates\update.dat" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\Updates\update.dat");
				// The check date is stored only after the settings file is written; the failure
				// paths reset it to DateTime.MinValue instead.
				Settings.Default.LastCheckForUpdate = DateTime.Now;
				Settings.Default.Save();

				#endregion

				#region Avvio installazione aggiornamento
				// Starts the downloaded patch file as its own process, then sets exitFromMenu and
				// closes this window.
				Process updateProc = new Process();
				updateProc.StartInfo.FileName = processFile;
				updateProc.Start();
				exitFromMenu = true;
				Close();
				#endregion
			}
			catch (Exception ex)
			{
				// A failure while writing the settings or starting the patch resets the check date
				// and clears the busy indicator, and the application stays open.
				MessageBox.Show("Errore durante l'operazione di aggiornamento (" + ex.Message + "). Contattare il supporto tecnico di belraRio.", "Errore", MessageBoxButton.OK, MessageBoxImage.Hand);
				Settings.Default.LastCheckForUpdate = DateTime.MinValue;
				Settings.Default.Save();
				processingControl.IsContentProcessing = false;
			}
		}

		/// <summary>
		/// Update check started from the menu. The busy indicator shown here is cleared on each
		/// path that ends without a download. When a download starts, it stays on until
		/// DownloadFileCompleted.
		/// </summary>
		private void MenuItemAggiorna_Click(object sender, RoutedEventArgs e)
		{
			processingControl.IsContentProcessing = true;

			#region Recupero data online

			DateTime dataOnline;

			try
			{
				// The reference date comes from an NTP time server; if creating the client,
				// connecting or reading the timestamp throws, the local clock is used instead.
				NTPClient nTimePClient;
				nTimePClient = new NTPClient("time.nist.gov");
				nTimePClient.Connect();
				dataOnline = nTimePClient.ReceiveTimestamp;
			}
			catch (Exception)
			{
				dataOnline = DateTime.Now;
			}
			#endregion

			#region Controllo della data di scadenza della licenza
			// TotalDays is the time left on the license, positive before the expiration date.
			// Below 0 the license is marked inactive, which blocks the update further down.
			// Example: 20 days left is not below 0 or 15 but is below 30, so the reminder is
			// shown; 40 days left shows nothing.
			if ((Settings.Default.Expiration.Subtract(dataOnline)).TotalDays < 0)
			{
				MessageBox.Show("La licenza è scaduta. Si prega di contattare belraRio srl per il rinnovo.", "Licenza scaduta", MessageBoxButton.OK, MessageBoxImage.Hand);
				// LicenzaAttiva is only cleared here, never set, so the check below uses whatever
				// value it already held when the license is still valid.
				App.LicenzaAttiva = false;
			}
			else
			{
				if ((Settings.Default.Expiration.Subtract(dataOnline)).TotalDays < 15)
				{
					MessageBox.Show("La licenza scadrà il " + Settings.Default.Expiration.ToShortDateString() + ". Si prega di contattare belraRio srl per il rinnovo.", "Licenza in scadenza", MessageBoxButton.OK, MessageBoxImage.Asterisk);
				}
				else
				{
					if ((Settings.Default.Expiration.Subtract(dataOnline)).TotalDays < 30)
					{
						MessageBox.Show("La licenza scadrà il " + Settings.Default.Expiration.ToShortDateString() + ". Si prega di contattare belraRio srl per il rinnovo.", "Licenza in scadenza", MessageBoxButton.OK, MessageBoxImage.Asterisk);
					}
				}
			}

			#endregion

			try
			{
				if (App.LicenzaAttiva)
				{
					#region Check for Update
					// The patch list is fetched synchronously on the UI thread with a 10000 ms (10
					// s) timeout; a timeout or HTTP error goes to the catch below.
					HttpWebRequest httpReq = (HttpWebRequest) HttpWebRequest.Create("http://www.vendor.example/developers/patches.list.xml");
					httpReq.Timeout = 10000;

					WebResponse webResp = httpReq.GetResponse();
					Stream xmlStream = webResp.GetResponseStream();

					XmlTextReader xmlReader = new XmlTextReader(xmlStream);
					// A null XmlResolver stops the reader from fetching external resources, such
					// as a DTD referenced by the downloaded file.
					xmlReader.XmlResolver = null;

					XDocument checkVersion = XDocument.Load(xmlReader);
					// Selects Patch entries under Patches whose Quick is "Dislipidemie" and whose
					// Version equals the running assembly version, so an entry is matched by the
					// version currently installed. The query is lazy: Count() and each First()
					// below run it again over the loaded document.
					var elements = from p in checkVersion.Elements("Patches").Elements("Patch")
								   where (p.Element("Quick") != null && p.Element("Quick").Value == "Dislipidemie") && (p.Element("Version") != null && p.Element("Version").Value == Assembly.GetExecutingAssembly().GetName().Version.ToString())
								   select p;
					#endregion

					if (elements.Count() > 0)
					{
						MessageBoxResult checkResult = MessageBox.Show("E' disponibile un aggiornamento del Quick Dislipidemie. Vuoi scaricarlo adesso ed installarlo automaticamente?", "Aggiornamento", MessageBoxButton.YesNo, MessageBoxImage.Question);
						if (checkResult == MessageBoxResult.Yes)
						{
							#region Download Update

							// Only the first matching entry is used. Its PatchFile is appended to
							// the developers folder address, and a missing PatchFile element
							// throws into the catch below.
							Uri uriPatchFile = new Uri("http://www.vendor.example/developers/" + elements.First().Element("PatchFile").Value);
							WebClient download = new WebClient();
							download.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgress);
							download.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadFileCompleted);
							DirectoryInfo downloadDirectory = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
							// CreateSubdirectory builds the whole nested path and does not fail
							// when it already exists.
							downloadDirectory.CreateSubdirectory("belraRio\\QuickDislipidemie 2\\Updates");
							// processFile is a field so that DownloadFileCompleted can later start
							// the same file; the EndsWith test avoids a doubled backslash.
							processFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\Updates\" + elements.First().Element("PatchFile").Value : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\Updates\" + elements.First().Element("PatchFile").Value;

							// The progress window must exist before the download starts, because
							// DownloadProgress and DownloadFileCompleted both use progressWindow.
							progressWindow = new ProgressWindow();
							progressWindow.Show();
							// DownloadFileAsync returns at once; progress and completion arrive
							// later through the two handlers attached above.
							download.DownloadFileAsync(uriPatchFile, processFile);
							#endregion
						}
						else
						{
							processingControl.IsContentProcessing = false;
						}
					}
					else
					{
						MessageBox.Show("Non ci sono nuove versioni disponibili.", "Aggiornamento", MessageBoxButton.OK, MessageBoxImage.Asterisk);
						processingControl.IsContentProcessing = false;
					}
				}
				else
				{
					MessageBox.Show("Impossibile aggiornare, l'abbonamento è scaduto. Si prega di contattare belraRio srl per il rinnovo.", "Licenza scaduta", MessageBoxButton.OK, MessageBoxImage.Hand);
					processingControl.IsContentProcessing = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Errore durante il recupero delle informazioni di aggiornamento (" + ex.Message + ").\nSi prega di riprovare più tardi.", "Errore", MessageBoxButton.OK, MessageBoxImage.Hand);
				processingControl.IsContentProcessing = false;
			}
		}

		/// <summary>
		/// When the list opens, bolds the statins in comboBoxTerapiaInCorso that can reach the
		/// required LDL reduction. The target is read from textBlockRiduzioneLDLTarget and parsed
		/// with the current culture, so "45%" becomes 45; empty text becomes NaN.
		/// </summary>
		private void comboBoxTerapiaInCorso_DropDownOpened(object sender, EventArgs e)
		{
			double RiduzioneLDLTarget = 0.0;

            if (textBlockRiduzioneLDLTarget.Text != "")
            {
                RiduzioneLDLTarget = Convert.ToDouble(textBlockRiduzioneLDLTarget.Text.Replace("%", ""));
            }
            else
            {
                RiduzioneLDLTarget = double.NaN;
            }
			
			Statins statins = new Statins();

			//recupero gli elementi del combobox
			for (int i = 0; i < comboBoxTerapiaInCorso.Items.Count; i++)
			{
				ComboBoxItem cbItem = (comboBoxTerapiaInCorso.Items[i] as ComboBoxItem);
				
				// se la riduzione non è possibile non la metto in evidenza
				// inquadro il farmaco consigliato da statins
				foreach (Statin s in statins.Elenco)
				{
					// Each item is matched by its text to a statin from Statins.Elenco; items with
					// no matching name keep their weight. With target 45, efficacy 50 is bold and
					// 40 is normal. With target 60 the rule above 55 applies, so efficacy 57 is
					// bold although below 60. With a NaN target every comparison is false, so
					// matched items turn normal.
					if (s.Name == cbItem.Content.ToString() && (RiduzioneLDLTarget != double.NaN))
					{
						//se il target è > del 55% allora basta che il farmaco vada oltre
						if (RiduzioneLDLTarget > 55 && s.Efficacy >= 56)
						{
							cbItem.FontWeight = FontWeights.Bold;
						}
						else if (s.Efficacy >= RiduzioneLDLTarget)
						{
							cbItem.FontWeight = FontWeights.Bold;
						}
						else
						{
							cbItem.FontWeight = FontWeights.Normal;
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies the same target parsing and bolding rule as
		/// comboBoxTerapiaInCorso_DropDownOpened, to the items of comboBoxPrimoFarmacoConsigliato.
		/// </summary>
		private void comboBoxPrimoFarmacoConsigliato_DropDownOpened(object sender, EventArgs e)
		{
			double RiduzioneLDLTarget = 0.0;

            if (textBlockRiduzioneLDLTarget.Text != "")
            {
                RiduzioneLDLTarget = Convert.ToDouble(textBlockRiduzioneLDLTarget.Text.Replace("%", ""));
            }
            else
            {
                RiduzioneLDLTarget = double.NaN;
            }

			Statins statins = new Statins();

			//recupero gli elementi del combobox
			for (int i = 0; i < comboBoxPrimoFarmacoConsigliato.Items.Count; i++)
			{
				ComboBoxItem cbItem = (comboBoxPrimoFarmacoConsigliato.Items[i] as ComboBoxItem);

				// se la riduzione non è possibile non la metto in evidenza
				// inquadro il farmaco consigliato da statins
				foreach (Statin s in statins.Elenco)
				{
					if (s.Name == cbItem.Content.ToString() && (RiduzioneLDLTarget != double.NaN))
					{
						//se il target è > del 55% allora basta che il farmaco vada oltre
						if (RiduzioneLDLTarget > 55 && s.Efficacy >= 56)
						{
							cbItem.FontWeight = FontWeights.Bold;
						}
						else if (s.Efficacy >= RiduzioneLDLTarget)
						{
							cbItem.FontWeight = FontWeights.Bold;
						}
						else
						{
							cbItem.FontWeight = FontWeights.Normal;
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies the same target parsing and bolding rule as
		/// comboBoxTerapiaInCorso_DropDownOpened, to the items of
		/// comboBoxSecondoFarmacoConsigliato.
		/// </summary>
		private void comboBoxSecondoFarmacoConsigliato_DropDownOpened(object sender, EventArgs e)
		{
			double RiduzioneLDLTarget = 0.0;

            if (textBlockRiduzioneLDLTarget.Text != "")
            {
                RiduzioneLDLTarget = Convert.ToDouble(textBlockRiduzioneLDLTarget.Text.Replace("%", ""));
            }
            else
            {
                RiduzioneLDLTarget = double.NaN;
            }
			
			Statins statins = new Statins();

			//recupero gli elementi del combobox
			for (int i = 0; i < comboBoxSecondoFarmacoConsigliato.Items.Count; i++)
			{
				ComboBoxItem cbItem = (comboBoxSecondoFarmacoConsigliato.Items[i] as ComboBoxItem);
				
				// se la riduzione non è possibile non la metto in evidenza
				// inquadro il farmaco consigliato da statins
				foreach (Statin s in statins.Elenco)
				{
					if (s.Name == cbItem.Content.ToString() && (RiduzioneLDLTarget != double.NaN))
					{
						//se il target è > del 55% allora basta che il farmaco vada oltre
						if (RiduzioneLDLTarget > 55 && s.Efficacy >= 56)
						{
							cbItem.FontWeight = FontWeights.Bold;
						}
						else if (s.Efficacy >= RiduzioneLDLTarget)
						{
							cbItem.FontWeight = FontWeights.Bold;
						}
						else
						{
							cbItem.FontWeight = FontWeights.Normal;
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies the same target parsing and bolding rule as
		/// comboBoxTerapiaInCorso_DropDownOpened, to the items of comboBoxTerzoFarmacoConsigliato.
		/// </summary>
		private void comboBoxTerzoFarmacoConsigliato_DropDownOpened(object sender, EventArgs e)
		{
			double RiduzioneLDLTarget = 0.0;

            if (textBlockRiduzioneLDLTarget.Text != "")
            {
                RiduzioneLDLTarget = Convert.ToDouble(textBlockRiduzioneLDLTarget.Text.Replace("%", ""));
            }
            else
            {
                RiduzioneLDLTarget = double.NaN;
            }

			Statins statins = new Statins();

			//recupero gli elementi del combobox
			for (int i = 0; i < comboBoxTerzoFarmacoConsigliato.Items.Count; i++)
			{
				ComboBoxItem cbItem = (comboBoxTerzoFarmacoConsigliato.Items[i] as ComboBoxItem);
				
				// se la riduzione non è possibile non la metto in evidenza
				// inquadro il farmaco consigliato da statins
				foreach (Statin s in statins.Elenco)
				{
					if (s.Name == cbItem.Content.ToString() && (RiduzioneLDLTarget != double.NaN))
					{
						//se il target è > del 55% allora basta che il farmaco vada oltre
						if (RiduzioneLDLTarget > 55 && s.Efficacy >= 56)
						{
							cbItem.FontWeight = FontWeights.Bold;
						}
						else if (s.Efficacy >= RiduzioneLDLTarget)
						{
							cbItem.FontWeight = FontWeights.Bold;
						}
						else
						{
							cbItem.FontWeight = FontWeights.Normal;
						}
					}
				}
			}
		}

        /// <summary>
        /// Runs after the window content is first rendered. App.ShowAudit opens Audit as an owned
        /// window. App.FirstRun or App.Patch closes this window at once, with exitFromMenu set as
        /// it is before closing for an update.
        /// </summary>
        private void window1_ContentRendered(object sender, EventArgs e)
        {
            if (App.ShowAudit)
            {
                Audit auditDisplay = new Audit();
                auditDisplay.Owner = window1;
                auditDisplay.Show();
            }

            if (App.FirstRun || App.Patch)
            {
                exitFromMenu = true;
                this.Close();
            }
        }
    }
}
