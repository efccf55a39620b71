using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Data;
using System.Xml;
using System.Xml.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Diagnostics;
using System.Net;
using System.ComponentModel;
using System.Threading;
using Quick_Dislipidemie_2.QuadeMex_Symenix;

namespace Quick_Dislipidemie_2
{
    public class textBlockLivelloRCVPreTrattamentoConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            #region SCARICO I VALORI DEI TEXTBOXES
            string infartoFamiliareString = values[0].ToString();
            string rlFamiliareString = values[1].ToString();
            string coronaropatiaIctusArteriopatiaString = values[2].ToString();
            string infartoString = values[3].ToString();
            string posovascolareInfString = values[4].ToString();
            string rivascolarizzazioneString = values[5].ToString();
            string fasciaRischioCuoreIss = (string)values[6];
            string rischioCuoreIssCartaString = values[7].ToString();
            string terapiaIpocolesterolemizzanteString = values[8].ToString();
            string iperlipidemiaFamiliareAffiniString = values[9].ToString();
            string sessoString = values[10].ToString();
            string etaString = values[11].ToString();
            string fumoString = values[12].ToString();
            string pAsistolicaString = values[13].ToString();
            string pAdiastolicaString = values[14].ToString();
            string hdlString = values[15].ToString();
            string ipertensioneString = values[16].ToString();

            bool infartoFamiliare = false;
            bool rlFamiliare = false;
            bool coronaropatiaIctusArteriopatia = false;
            bool infarto = false;
            bool posovascolareInf = false;
            bool rivascolarizzazione = false;
            double rischioCuoreIssCarta = 0;
            bool terapiaIpocolesterolemizzante = false;
            bool iperlipidemiaFamiliareAffini = false;
            uint eta = 0;
            bool fumatore = false;
            uint pressioneSist = 0;
            uint pressioneDiast = 0;
            double hdl = 0;
            bool ipertensioni = false;

            bool.TryParse(infartoFamiliareString, out infartoFamiliare);
            bool.TryParse(rlFamiliareString, out rlFamiliare);
            bool.TryParse(coronaropatiaIctusArteriopatiaString, out coronaropatiaIctusArteriopatia);
            bool.TryParse(infartoString, out infarto);
            bool.TryParse(posovascolareInfString, out posovascolareInf);
            bool.TryParse(rivascolarizzazioneString, out rivascolarizzazione);
            double.TryParse(rischioCuoreIssCartaString, out rischioCuoreIssCarta);
            bool.TryParse(terapiaIpocolesterolemizzanteString, out terapiaIpocolesterolemizzante);
            bool.TryParse(iperlipidemiaFamiliareAffiniString, out iperlipidemiaFamiliareAffini);
            uint.TryParse(etaString, out eta);
            bool.TryParse(fumoString, out fumatore);
            uint.TryParse(pAsistolicaString, out pressioneSist);
            uint.TryParse(pAdiastolicaString, out pressioneDiast);
            double.TryParse(hdlString, out hdl);
            bool.TryParse(ipertensioneString, out ipertensioni);
            #endregion


            #region CALCOLO FATTORI DI RISCHIO
            int numeroFattoriRischioSupplementari = 0;
            //ETA
            if (sessoString == "M" && eta > 45)
                numeroFattoriRischioSupplementari++;
            if (sessoString == "F" && eta > 55)
                numeroFattoriRischioSupplementari++;
            //FUMO
            if (fumatore == true)
                numeroFattoriRischioSupplementari = numeroFattoriRischioSupplementari + 1;
            //IPERTENSIONE ARTERIOSA
            if (pressioneSist > 140 || pressioneDiast > 90 || ipertensioni)
                numeroFattoriRischioSupplementari++;

            if (hdlString != string.Empty && hdl < 40)
                numeroFattoriRischioSupplementari++;

            #endregion


            #region ARRIVO AL REPORT
            try
            {
                if (coronaropatiaIctusArteriopatia)
                {
                    if (rivascolarizzazione)
                    {
                        return "Molto Alto";
                    }
                }

                if (infartoFamiliare || rlFamiliare || coronaropatiaIctusArteriopatia || infarto || posovascolareInf || rivascolarizzazione || iperlipidemiaFamiliareAffini)
                {
                    return "Alto";
                }

                if (rischioCuoreIssCarta >= 20 || fasciaRischioCuoreIss == "20-30%" || fasciaRischioCuoreIss == "oltre 30%")
                {
                    return "Alto";
                }

                // The input file is read only when the flags and the heart-chart risk have not
                // already decided the level; if it or a drug entry can't be read, the level is null.
                XDocument docDislipidemia;
                if (Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\"))
                    docDislipidemia = XDocument.Load(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\SchedaDislipidemieInput.xml");
                else
                    docDislipidemia = XDocument.Load(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\SchedaDislipidemieInput.xml");
                var listaTerapie = (from farmaco in docDislipidemia.Elements("SchedaDislipidemie").Elements("Farmaci").Elements("Farmaco")
                                    where farmaco.Element("codice_atc_significativo").ToString().Contains("C10")
                                    select new Farmaco(farmaco)).OrderByDescending(farmaco => farmaco.DataPrescrizioneDateTime);
                #endregion

                if (terapiaIpocolesterolemizzante && listaTerapie.Count() > 0 && listaTerapie.First().TipoConcessione.Contains("A"))
                {
                    return "Alto";
                }

                if (numeroFattoriRischioSupplementari >= 2)
                {
                    if (terapiaIpocolesterolemizzante && listaTerapie.Count() > 0 && listaTerapie.First().TipoConcessione.Contains("C"))
                    {
                        return "Medio";
                    }
                }

                if (rischioCuoreIssCarta > 3 && rischioCuoreIssCarta < 20 || (fasciaRischioCuoreIss == "5-10%" || fasciaRischioCuoreIss == "10-15%" || fasciaRischioCuoreIss == "15-20%"))
                {
                    return "Medio";
                }

                if (numeroFattoriRischioSupplementari <= 1)
                {
                    if (terapiaIpocolesterolemizzante && listaTerapie.Count() > 0 && listaTerapie.First().TipoConcessione.Contains("C"))
                    {
                        return "Basso";
                    }
                }

                if (rischioCuoreIssCartaString != string.Empty && rischioCuoreIssCarta <= 3 || fasciaRischioCuoreIss == "sotto 5%")
                {
                    return "Basso";
                }

                if (terapiaIpocolesterolemizzante && numeroFattoriRischioSupplementari >= 2)
                {
                    return "Medio";
                }

                if (terapiaIpocolesterolemizzante && numeroFattoriRischioSupplementari <= 1)
                {
                    return "Basso";
                }

                return null;

            }
            catch
            {
                return null;
            }

        }

        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) { throw new NotSupportedException(); }
    }

    public class textBoxReportConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string testoReport =
"Nome: " + values[28].ToString()
+ " - Cognome: " + values[29].ToString()
+ " - C.F.: " + values[30].ToString()
+ " - Livello RCV PreTratt: " + values[0].ToString()
+ " - Livello LDL PreTratt: " + values[1].ToString()
+ " - Target LDL: " + values[2].ToString()
+ " - Riduzione LDL Target: " + values[3].ToString()
+ " - Colesterolo LDL: " + values[4].ToString()
+ " - Terapia Ipocolesterol: " + values[5].ToString()
+ " - Terapia in corso: " + values[31].ToString()
+ " - Diabete: " + values[6].ToString()
+ " - Colesterolo Totale: " + values[7].ToString()
+ " - Colesterolo HDL: " + values[8].ToString()
+ " - Trigliceridemia: " + values[9].ToString()
+ " - PA Sistolica Prima: " + values[10].ToString()
+ " - PA Sistolica Seconda: " + values[11].ToString()
+ " - PA Diastolica Prima: " + values[12].ToString()
+ " - PA Diastolica Seconda: " + values[13].ToString()
+ " - Terapia Antipertensiva: " + values[14].ToString()
+ " - Precedenti Eventi CV: " + values[15].ToString()
+ " - Calcolo RCV (Carta Cuore ISS): " + values[16].ToString()
+ " - Calcolo RCV (Individuale Cuore ISS): " + values[17].ToString()
+ " - Coronaropatia Ictus Arteriopatia: " + values[18].ToString()
+ " - Pregresso Infarto: " + values[19].ToString()
+ " - Dislipidemia Familiare: " + values[20].ToString()
+ " - Iperlipidemia Farmacologica: " + values[21].ToString()
+ " - Iperlipidemia IRC: " + values[22].ToString()
+ " - BMI: " + values[23].ToString()
+ " - Circonferenza Addome: " + values[24].ToString()
+ " - Età: " + values[25].ToString()
+ " - Sesso: " + values[26].ToString()
+ " - Fumo: " + values[27].ToString()
+ " - ";
              testoReport= testoReport.Replace("True", "Sì");
               testoReport = testoReport.Replace("False", "No");

                return testoReport;
        }
        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) { throw new NotSupportedException(); }
    }
    public class datePickerConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            DateTime date;

            DateTime.TryParse(value.ToString(),out date);
            
            switch (targetType.Name)
            {
                case "String":
                    return date.ToString("yyyy-MM-dd", culture);
            }
            return value;
        }

        #endregion
    }
    
    public class PazientiImportComparer : IComparer<SchedaDiabete>
    {
        public int Compare(SchedaDiabete x, SchedaDiabete y)
        {
            if (x.DataVisita.Equals(y.DataVisita))
                return String.Compare(x.Cognome, y.Cognome);

            if (x.DataVisita < y.DataVisita)
                return 1;
            else
                return -1;
        }
    }
}
namespace Quick_Dislipidemie_2.QuadeMex_Symenix
{
    public class TrustAllCertificatePolicy : System.Net.ICertificatePolicy
    {
        public TrustAllCertificatePolicy()
        { }

        public bool CheckValidationResult(ServicePoint sp, System.Security.Cryptography.X509Certificates.X509Certificate cert,
        WebRequest req, int problem)
        {
            return problem == 0;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.quademex.it")]
    public class Header
    {
        private string tipoMessaggioQuickField;
        private System.DateTime dataInizioField;
        private System.DateTime dataFineField;
        private string versioneField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoMessaggioQuick
        {
            get
            {
                return this.tipoMessaggioQuickField;
            }
            set
            {
                this.tipoMessaggioQuickField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "date")]
        public System.DateTime dataInizio
        {
            get
            {
                return this.dataInizioField;
            }
            set
            {
                this.dataInizioField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "date")]
        public System.DateTime dataFine
        {
            get
            {
                return this.dataFineField;
            }
            set
            {
                this.dataFineField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string versione
        {
            get
            {
                return this.versioneField;
            }
            set
            {
                this.versioneField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.quademex.it")]
    public class ErroreQuick
    {
        private string codiceField;
        private string descrizioneField;
        private string dettaglioField;
        private int numeroQuickField;
        private bool numeroQuickFieldSpecified;

        public string codice
        {
            get
            {
                return this.codiceField;
            }
            set
            {
                this.codiceField = value;
            }
        }

        public string descrizione
        {
            get
            {
                return this.descrizioneField;
            }
            set
            {
                this.descrizioneField = value;
            }
        }

        public string dettaglio
        {
            get
            {
                return this.dettaglioField;
            }
            set
            {
                this.dettaglioField = value;
            }
        }

        public int numeroQuick
        {
            get
            {
                return this.numeroQuickField;
            }
            set
            {
                this.numeroQuickField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numeroQuickSpecified
        {
            get
            {
                return this.numeroQuickFieldSpecified;
            }
            set
            {
                this.numeroQuickFieldSpecified = value;
            }
        }
    }
    


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "QuickSoap11Binding", Namespace = "http://webService")]
    public class Quick_Symenix : System.Web.Services.Protocols.SoapHttpClientProtocol
    {

        private System.Threading.SendOrPostCallback richiediSchedeOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public Quick_Symenix()
        {
            this.Url = Quick_Dislipidemie_2.Properties.Settings.Default.Quick_Dislipidemie_2_QuadeMex_Symenix_Quick;

            if ((this.IsLocalFileSystemWebService(this.Url) == true))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true)
                            && (this.useDefaultCredentialsSetExplicitly == false))
                            && (this.IsLocalFileSystemWebService(value) == false)))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials
        {
            get
            {
                return base.UseDefaultCredentials;
            }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        protected override System.Net.WebRequest GetWebRequest(System.Uri uri)
        {
            HttpWebRequest webRequest = (HttpWebRequest)base.GetWebRequest(uri);
            webRequest.KeepAlive = false;

            if (PreAuthenticate)
            {
                NetworkCredential netCred = Credentials.GetCredential(uri, "Basic");

                if (netCred != null)
                {
                    byte[] credentialBuffer = new UTF8Encoding().GetBytes(netCred.UserName + ":" + netCred.Password);
                    webRequest.Headers["Authorization"] = "Basic " + Convert.ToBase64String(credentialBuffer);
                }
                else
                {
                    throw new ApplicationException("No network credentials");
                }
            }
            return webRequest;
        }

        public event richiediSchedeCompletedEventHandler richiediSchedeCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webService/richiediSchede", RequestElementName = "messaggioRichiestaSchede", RequestNamespace = "http://www.quademex.it", ResponseElementName = "risultatoRichiestaSchede", ResponseNamespace = "http://www.quademex.it", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void richiediSchede(string tipoMessaggioQuick, string versione, string assistito, [System.Xml.Serialization.XmlElementAttribute(DataType = "date")] System.DateTime dataInizio, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(DataType = "date")] bool dataInizioSpecified, [System.Xml.Serialization.XmlElementAttribute(DataType = "date")] System.DateTime dataFine, [System.Xml.Serialization.XmlElementAttribute(DataType = "date")] [System.Xml.Serialization.XmlIgnoreAttribute()] bool dataFineSpecified, out int schedeTrovate, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool schedeTrovateSpecified, out int schedeInviate, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool schedeInviateSpecified, out risultatoRichiestaSchedeSchede schede, out ErroreQuick erroreQuick)
        {
            object[] results = this.Invoke("richiediSchede", new object[] {
                        tipoMessaggioQuick,
                        versione,
                        assistito,
                        dataInizio,
                        dataInizioSpecified,
                        dataFine,
                        dataFineSpecified});
            schedeTrovate = ((int)(results[0]));
            schedeTrovateSpecified = ((bool)(results[1]));
            schedeInviate = ((int)(results[2]));
            schedeInviateSpecified = ((bool)(results[3]));
            schede = ((risultatoRichiestaSchedeSchede)(results[4]));
            erroreQuick = ((ErroreQuick)(results[5]));
        }

        public void richiediSchedeAsync(string tipoMessaggioQuick, string versione, string assistito, System.DateTime dataInizio, bool dataInizioSpecified, System.DateTime dataFine, bool dataFineSpecified)
        {
            this.richiediSchedeAsync(tipoMessaggioQuick, versione, assistito, dataInizio, dataInizioSpecified, dataFine, dataFineSpecified, null);
        }

        public void richiediSchedeAsync(string tipoMessaggioQuick, string versione, string assistito, [System.Xml.Serialization.XmlElementAttribute(DataType = "date")] System.DateTime dataInizio, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(DataType = "date")] bool dataInizioSpecified, [System.Xml.Serialization.XmlElementAttribute(DataType = "date")] System.DateTime dataFine, [System.Xml.Serialization.XmlElementAttribute(DataType = "date")] [System.Xml.Serialization.XmlIgnoreAttribute()] bool dataFineSpecified, object userState)
        {
            if ((this.richiediSchedeOperationCompleted == null))
            {
                this.richiediSchedeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrichiediSchedeOperationCompleted);
            }
            this.InvokeAsync("richiediSchede", new object[] {
                        tipoMessaggioQuick,
                        versione,
                        assistito,
                        dataInizio,
                        dataInizioSpecified,
                        dataFine,
                        dataFineSpecified}, this.richiediSchedeOperationCompleted, userState);
        }

        private void OnrichiediSchedeOperationCompleted(object arg)
        {
            if ((this.richiediSchedeCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.richiediSchedeCompleted(this, new richiediSchedeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url)
        {
            if (((url == null)
                        || (url == string.Empty)))
            {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024)
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0)))
            {
                return true;
            }
            return false;
        }

    }

}
