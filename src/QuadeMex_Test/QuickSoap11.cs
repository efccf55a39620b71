namespace Quick_Dislipidemie_2.QuadeMex_Test {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    using Quick_Dislipidemie_2;


  
    using System.Xml.Schema;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.quademex.it")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Header {
        
        private string tipoMessaggioQuickField;
        
        private System.DateTime dataInizioField;
        
        private System.DateTime dataFineField;
        
        private string versioneField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoMessaggioQuick {
            get {
                return this.tipoMessaggioQuickField;
            }
            set {
                this.tipoMessaggioQuickField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime dataInizio {
            get {
                return this.dataInizioField;
            }
            set {
                this.dataInizioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime dataFine {
            get {
                return this.dataFineField;
            }
            set {
                this.dataFineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string versione {
            get {
                return this.versioneField;
            }
            set {
                this.versioneField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.quademex.it")]
    public class ErroreQuick {
        
        private string codiceField;
        
        private string descrizioneField;
        
        private string dettaglioField;
        
        private int numeroQuickField;
        
        private bool numeroQuickFieldSpecified;
        
        public string codice {
            get {
                return this.codiceField;
            }
            set {
                this.codiceField = value;
            }
        }
        
        public string descrizione {
            get {
                return this.descrizioneField;
            }
            set {
                this.descrizioneField = value;
            }
        }
        
        public string dettaglio {
            get {
                return this.dettaglioField;
            }
            set {
                this.dettaglioField = value;
            }
        }
        
        public int numeroQuick {
            get {
                return this.numeroQuickField;
            }
            set {
                this.numeroQuickField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numeroQuickSpecified {
            get {
                return this.numeroQuickFieldSpecified;
            }
            set {
                this.numeroQuickFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.belrario.com/")]
    public class RisultatiBPCOAudit {
        
        private RisultatiBPCOAuditBPCO bPCOField;
        
        private RisultatiBPCOAuditEtaSesso etaSessoField;
        
        private RisultatiBPCOAuditFumo fumoField;
        
        private RisultatiBPCOAuditEsposizione esposizioneField;
        
        private RisultatiBPCOAuditBMI bMIField;
        
        private RisultatiBPCOAuditStadiazione stadiazioneField;
        
        private RisultatiBPCOAuditRegistrazioniAnno registrazioniAnnoField;
        
        private RisultatiBPCOAuditSpecialistica1 specialistica1Field;
        
        private RisultatiBPCOAuditSpecialistica2 specialistica2Field;
        
        private RisultatiBPCOAuditStadiazioneTerapia stadiazioneTerapiaField;
        
        private RisultatiBPCOAuditComplianceTerapia complianceTerapiaField;
        
        private RisultatiBPCOAuditRischioBPCO rischioBPCOField;
        
        private string versioneField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RisultatiBPCOAuditBPCO BPCO {
            get {
                return this.bPCOField;
            }
            set {
                this.bPCOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RisultatiBPCOAuditEtaSesso EtaSesso {
            get {
                return this.etaSessoField;
            }
            set {
                this.etaSessoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RisultatiBPCOAuditFumo Fumo {
            get {
                return this.fumoField;
            }
            set {
                this.fumoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RisultatiBPCOAuditEsposizione Esposizione {
            get {
                return this.esposizioneField;
            }
            set {
                this.esposizioneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RisultatiBPCOAuditBMI BMI {
            get {
                return this.bMIField;
            }
            set {
                this.bMIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RisultatiBPCOAuditStadiazione Stadiazione {
            get {
                return this.stadiazioneField;
            }
            set {
                this.stadiazioneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RisultatiBPCOAuditRegistrazioniAnno RegistrazioniAnno {
            get {
                return this.registrazioniAnnoField;
            }
            set {
                this.registrazioniAnnoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RisultatiBPCOAuditSpecialistica1 Specialistica1 {
            get {
                return this.specialistica1Field;
            }
            set {
                this.specialistica1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RisultatiBPCOAuditSpecialistica2 Specialistica2 {
            get {
                return this.specialistica2Field;
            }
            set {
                this.specialistica2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RisultatiBPCOAuditStadiazioneTerapia StadiazioneTerapia {
            get {
                return this.stadiazioneTerapiaField;
            }
            set {
                this.stadiazioneTerapiaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RisultatiBPCOAuditComplianceTerapia ComplianceTerapia {
            get {
                return this.complianceTerapiaField;
            }
            set {
                this.complianceTerapiaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RisultatiBPCOAuditRischioBPCO RischioBPCO {
            get {
                return this.rischioBPCOField;
            }
            set {
                this.rischioBPCOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string versione {
            get {
                return this.versioneField;
            }
            set {
                this.versioneField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.belrario.com/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RisultatiBPCOAuditBPCO {
        
        private string totalePazientiGestitiQuickField;
        
        private string totalePazientiAssistitiField;
        
        private string totalePazientiBPCOField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string TotalePazientiGestitiQuick {
            get {
                return this.totalePazientiGestitiQuickField;
            }
            set {
                this.totalePazientiGestitiQuickField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string TotalePazientiAssistiti {
            get {
                return this.totalePazientiAssistitiField;
            }
            set {
                this.totalePazientiAssistitiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string TotalePazientiBPCO {
            get {
                return this.totalePazientiBPCOField;
            }
            set {
                this.totalePazientiBPCOField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Web.Services.WebServiceBindingAttribute(Name="QuickSoap11Binding", Namespace="http://webService")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class QuickTest : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private System.Threading.SendOrPostCallback inviaMessaggioOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public QuickTest() {
            this.Url = global::Quick_Dislipidemie_2.Properties.Settings.Default.Quick_Dislipidemie_2_QuadeMex_Test_Quick;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        protected override System.Net.WebRequest GetWebRequest(Uri uri)
        {
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)base.GetWebRequest(uri);
            request.KeepAlive = false;

            if (this.PreAuthenticate)
            {
                System.Net.NetworkCredential nc = this.Credentials.GetCredential(uri, "Basic");
                if (nc != null)
                {
                    System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
                    byte[] authBytes = encoding.GetBytes(nc.UserName + ":" + nc.Password);
                    request.Headers["Authorization"] = "Basic " + Convert.ToBase64String(authBytes);
                }
                else
                    throw new ApplicationException("No network credentials");

            }

            return request;
        }

        public event inviaMessaggioCompletedEventHandler inviaMessaggioCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:inviaMessaggioQuick", RequestElementName="messaggioQuick", RequestNamespace="http://www.quademex.it", ResponseElementName="risultatoElaborazioneQuick", ResponseNamespace="http://www.quademex.it", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("quickInviati", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int inviaMessaggio(Header header, MessaggioQuickBody body, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out int quickEliminati, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out int quickRegistratiCorrettamente, [System.Xml.Serialization.XmlElementAttribute("erroreQuick", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out ErroreQuick[] erroreQuick) {
            object[] results = this.Invoke("inviaMessaggio", new object[] {
                        header,
                        body});
            quickEliminati = ((int)(results[1]));
            quickRegistratiCorrettamente = ((int)(results[2]));
            erroreQuick = ((ErroreQuick[])(results[3]));
            return ((int)(results[0]));
        }
        
        public void inviaMessaggioAsync(Header header, MessaggioQuickBody body) {
            this.inviaMessaggioAsync(header, body, null);
        }
        
        public void inviaMessaggioAsync(Header header, MessaggioQuickBody body, object userState) {
            if ((this.inviaMessaggioOperationCompleted == null)) {
                this.inviaMessaggioOperationCompleted = new System.Threading.SendOrPostCallback(this.OninviaMessaggioOperationCompleted);
            }
            this.InvokeAsync("inviaMessaggio", new object[] {
                        header,
                        body}, this.inviaMessaggioOperationCompleted, userState);
        }
        
        private void OninviaMessaggioOperationCompleted(object arg) {
            if ((this.inviaMessaggioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inviaMessaggioCompleted(this, new inviaMessaggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url)
        {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }

    #region TrustAllCertificatePolicy for https security connections
    public class TrustAllCertificatePolicy : System.Net.ICertificatePolicy
    {
        public TrustAllCertificatePolicy() { }
        public bool CheckValidationResult(System.Net.ServicePoint sp,
           System.Security.Cryptography.X509Certificates.X509Certificate cert,
           System.Net.WebRequest req, int problem)
        {
            return problem == 0;
        }
    }
    #endregion
}
