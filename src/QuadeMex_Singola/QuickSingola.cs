/*
 * inviaSchedaSingola sends a Header and a MessaggioSchedaSingolaBody in one SOAP call and unpacks
 * the risultatoElaborazioneQuick reply into a return count and three out parameters.
 * inviaSchedaSingolaAsync starts the same call, and its reply reaches inviaSchedaSingolaCompleted
 * subscribers as inviaSchedaSingolaCompletedEventArgs. Header and ErroreQuick here are types
 * separate from those in QuadeMex, with the same XML shape, so instances don't pass between the
 * two clients.
 */
namespace Quick_Dislipidemie_2.QuadeMex_Singola {
    // Client of the regional Quick service for one record: the message and answer of
    // QuadeMex_Test.QuickTest.inviaMessaggio, with a body holding a single SchedaDislipidemie.
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://www.quademex.it")]
    public class Header {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string tipoMessaggioQuick { get; set; }
        /// <summary>
        /// DataType date sends only the date part of dataInizio and dataFine.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date")] public DateTime dataInizio { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date")] public DateTime dataFine { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string versione { get; set; }
    }

    [XmlType(Namespace="http://www.quademex.it")]
    public class ErroreQuick {
        public string codice { get; set; }
        public string descrizione { get; set; }
        public string dettaglio { get; set; }
        public int numeroQuick { get; set; }
        /// <summary>
        /// numeroQuick is written only when this flag is true, and reading sets the flag only when
        /// the element is present.
        /// </summary>
        [XmlIgnore] public bool numeroQuickSpecified { get; set; }
    }

    [System.Web.Services.WebServiceBindingAttribute(Name="QuickSoap11Binding", Namespace="http://webService")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class QuickSingola : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private System.Threading.SendOrPostCallback inviaSchedaSingolaOperationCompleted;

        public QuickSingola() {
            // The endpoint has its own settings entry, read once when the client is built.
            this.Url = global::Quick_Dislipidemie_2.Properties.Settings.Default.Quick_Dislipidemie_2_QuadeMex_Singola_QuickSingola;
        }

        public event inviaSchedaSingolaCompletedEventHandler inviaSchedaSingolaCompleted;

        /// <summary>
        /// The SOAP action urn:inviaSchedaSingola and the request element messaggioSchedaSingola
        /// set this call apart from the bulk one. The reply element and its quickInviati return
        /// value are shaped the same way.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:inviaSchedaSingola", RequestElementName="messaggioSchedaSingola", RequestNamespace="http://www.quademex.it", ResponseElementName="risultatoElaborazioneQuick", ResponseNamespace="http://www.quademex.it", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElement("quickInviati", Form=XmlSchemaForm.Unqualified)]
        public int inviaSchedaSingola(Header header, MessaggioSchedaSingolaBody body, [XmlElement(Form=XmlSchemaForm.Unqualified)] out int quickEliminati, [XmlElement(Form=XmlSchemaForm.Unqualified)] out int quickRegistratiCorrettamente, [XmlElement("erroreQuick", Form=XmlSchemaForm.Unqualified)] out ErroreQuick[] erroreQuick) {
            // results holds the reply parts in signature order: the quickInviati count at 0, then
            // quickEliminati, quickRegistratiCorrettamente and the erroreQuick array at 1 to 3.
            object[] results = this.Invoke("inviaSchedaSingola", new object[] {
                        header,
                        body});
            quickEliminati = ((int)(results[1]));
            quickRegistratiCorrettamente = ((int)(results[2]));
            erroreQuick = ((ErroreQuick[])(results[3]));
            return ((int)(results[0]));
        }

        public void inviaSchedaSingolaAsync(Header header, MessaggioSchedaSingolaBody body) {
            this.inviaSchedaSingolaAsync(header, body, null);
        }

        public void inviaSchedaSingolaAsync(Header header, MessaggioSchedaSingolaBody body, object userState) {
            // The callback is created on the first async call and reused afterwards.
            if ((this.inviaSchedaSingolaOperationCompleted == null)) {
                this.inviaSchedaSingolaOperationCompleted = new System.Threading.SendOrPostCallback(this.OninviaSchedaSingolaOperationCompleted);
            }
            this.InvokeAsync("inviaSchedaSingola", new object[] {
                        header,
                        body}, this.inviaSchedaSingolaOperationCompleted, userState);
        }

        private void OninviaSchedaSingolaOperationCompleted(object arg) {
            // With no subscriber the completed reply is discarded.
            if ((this.inviaSchedaSingolaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inviaSchedaSingolaCompleted(this, new inviaSchedaSingolaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    public delegate void inviaSchedaSingolaCompletedEventHandler(object sender, inviaSchedaSingolaCompletedEventArgs e);

    public class inviaSchedaSingolaCompletedEventArgs : WebServiceCompletedEventArgs {
        internal inviaSchedaSingolaCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Indexes 0 to 3 follow the same results order as the synchronous call.
        /// </summary>
        public int Result => this.Results<int>(0);
        public int quickEliminati => this.Results<int>(1);
        public int quickRegistratiCorrettamente => this.Results<int>(2);
        public ErroreQuick[] erroreQuick => this.Results<ErroreQuick[]>(3);
    }
}
