/*
 * The synchronous inviaMessaggio sends a Header and a MessaggioQuickBody in one SOAP call and
 * unpacks the reply into a return value and three out parameters. inviaMessaggioAsync starts the
 * same call, and its reply reaches inviaMessaggioCompleted subscribers as
 * inviaMessaggioCompletedEventArgs. The endpoint comes from application settings when the client
 * is built. Header and ErroreQuick are the data classes XmlSerializer maps to elements of the
 * namespace in their XmlType.
 */
namespace Quick_Dislipidemie_2.QuadeMex {
    // Client of the regional Quick service (the production address of QuadeMex_Test.QuickTest,
    // with the same contract): sends the audit records and the audit results.
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://www.quademex.it")]
    public class Header {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string tipoMessaggioQuick { get; set; }
        /// <summary>
        /// DataType date serialises only the calendar date, so any time part of dataInizio and
        /// dataFine is not sent.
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
        /// numeroQuickSpecified tells XmlSerializer whether numeroQuick is present: reading sets it
        /// true only when the element appears, and numeroQuick is written only when it is true.
        /// </summary>
        [XmlIgnore] public bool numeroQuickSpecified { get; set; }
    }

    [System.Web.Services.WebServiceBindingAttribute(Name="QuickSoap11Binding", Namespace="http://webService")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Quick : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private System.Threading.SendOrPostCallback inviaMessaggioOperationCompleted;

        public Quick() {
            // The URL is read once here; changing the setting later does not affect an existing
            // instance, though Url can still be set directly.
            this.Url = global::Quick_Dislipidemie_2.Properties.Settings.Default.Quick_Dislipidemie_2_QuadeMex_Quick;
        }

        public event inviaMessaggioCompletedEventHandler inviaMessaggioCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:inviaMessaggioQuick", RequestElementName="messaggioQuick", RequestNamespace="http://www.quademex.it", ResponseElementName="risultatoElaborazioneQuick", ResponseNamespace="http://www.quademex.it", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElement("quickInviati", Form=XmlSchemaForm.Unqualified)]
        public int inviaMessaggio(Header header, MessaggioQuickBody body, [XmlElement(Form=XmlSchemaForm.Unqualified)] out int quickEliminati, [XmlElement(Form=XmlSchemaForm.Unqualified)] out int quickRegistratiCorrettamente, [XmlElement("erroreQuick", Form=XmlSchemaForm.Unqualified)] out ErroreQuick[] erroreQuick) {
            // results holds the reply parts in signature order: results[0] is the quickInviati
            // return value, then quickEliminati, quickRegistratiCorrettamente and the erroreQuick
            // array at 1 to 3.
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
            // The callback is created on the first async call and reused by later ones.
            if ((this.inviaMessaggioOperationCompleted == null)) {
                this.inviaMessaggioOperationCompleted = new System.Threading.SendOrPostCallback(this.OninviaMessaggioOperationCompleted);
            }
            this.InvokeAsync("inviaMessaggio", new object[] {
                        header,
                        body}, this.inviaMessaggioOperationCompleted, userState);
        }

        private void OninviaMessaggioOperationCompleted(object arg) {
            // With no subscriber the completed reply is discarded.
            if ((this.inviaMessaggioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inviaMessaggioCompleted(this, new inviaMessaggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    public delegate void inviaMessaggioCompletedEventHandler(object sender, inviaMessaggioCompletedEventArgs e);

    public class inviaMessaggioCompletedEventArgs : WebServiceCompletedEventArgs {
        internal inviaMessaggioCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Indexes 0 to 3 match the results order of the synchronous call.
        /// </summary>
        public int Result => this.Results<int>(0);
        public int quickEliminati => this.Results<int>(1);
        public int quickRegistratiCorrettamente => this.Results<int>(2);
        public ErroreQuick[] erroreQuick => this.Results<ErroreQuick[]>(3);
    }
}
