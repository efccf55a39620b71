/*
 * Wraps a remote SOAP document-management service in a client proxy. Each public method sends one
 * remote operation and returns the service's reply as a string. Every operation comes in two
 * forms. The blocking form calls Invoke and casts the first result. The Async pair calls
 * InvokeAsync with a callback that is built once and reused; that callback later raises a public
 * Completed event carrying results, error, cancellation flag and user state. The constructor reads
 * the endpoint from application settings. The Url and UseDefaultCredentials properties share one
 * flag, so default credentials are switched on only for a localhost endpoint on port 1024 or above
 * and dropped again when the URL moves away, unless a caller set them explicitly. Three operations
 * are overloaded in C# and kept apart on the wire by a message name ending in 1.
 */
namespace Quick_Dislipidemie_2.it.torlevio.www {
    /// <summary>
    /// The binding attribute below names the binding and its XML namespace. The ResponseNamespace
    /// on every operation repeats that same string, and every RequestNamespace is also shared, so
    /// changing a namespace means changing all of them. The class derives from
    /// Microsoft.Web.Services2.WebServicesClientProtocol, whose Invoke and InvokeAsync do the
    /// serialization and transport. Members below marked new hide base members rather than override
    /// them, so code that holds this object as the base type bypasses the credential logic here.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="DMSDocSoapBinding", Namespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
    public class DMSDocService : Microsoft.Web.Services2.WebServicesClientProtocol {
        
        /// <summary>
        /// Cached completion callback for getDocumentAsync. It stays null until the first
        /// asynchronous call, then is built once and reused for the life of the proxy. Each field
        /// below follows the same pattern for its own operation, always pointing at the matching
        /// private On...OperationCompleted method, where InvokeAsync's outcome becomes a public
        /// event.
        /// </summary>
        private System.Threading.SendOrPostCallback getDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAttachmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback addAttachmentOperationCompleted;
        
        /// <summary>
        /// The checkServices callback differs from the others in what it forwards: that operation
        /// returns nothing, so its handler builds a bare AsyncCompletedEventArgs with no results
        /// array.
        /// </summary>
        private System.Threading.SendOrPostCallback checkServicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertInProtocolOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertOutProtocolOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertProtoInEteroOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertOutProtocolEteroOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback cancelProtocolOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProtocolInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeAttachmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback createLinkOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeLinkOperationCompleted;
        
        private System.Threading.SendOrPostCallback createLinkFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeLinkFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback findDocumentOperationCompleted;
        
        /// <summary>
        /// Callback for the one-argument findDocument overload. It is keyed by the message name
        /// findDocument1 rather than the C# method name, which the three-array overload also uses.
        /// </summary>
        private System.Threading.SendOrPostCallback findDocument1OperationCompleted;
        
        private System.Threading.SendOrPostCallback findDocumentByDigestOperationCompleted;
        
        private System.Threading.SendOrPostCallback findProtocolOperationCompleted;
        
        private System.Threading.SendOrPostCallback findDocumentByFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback chiusuraGiornalieraOperationCompleted;
        
        private System.Threading.SendOrPostCallback createRescueProtocolOperationCompleted;
        
        private System.Threading.SendOrPostCallback findRescueProtocolOperationCompleted;
        
        /// <summary>
        /// Callback for the parameterless findRescueProtocol overload. It is kept apart from the
        /// date-range one so each completion raises its own event.
        /// </summary>
        private System.Threading.SendOrPostCallback findRescueProtocol1OperationCompleted;
        
        private System.Threading.SendOrPostCallback removeFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback cancelFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFolderInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback findFolderOperationCompleted;
        
        /// <summary>
        /// Callback for the one-argument findFolder overload, which is sent under the message name
        /// findFolder1.
        /// </summary>
        private System.Threading.SendOrPostCallback findFolder1OperationCompleted;
        
        private System.Threading.SendOrPostCallback toggleOpenCloseOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyDocumentInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyProtocolInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyFolderInfoOperationCompleted;
        
        /// <summary>
        /// Records whether the current UseDefaultCredentials value counts as chosen by the caller.
        /// It is false only while the constructor's own local-URL switch is in effect. Any
        /// assignment through the UseDefaultCredentials property sets it to true, and from then on
        /// the Url setter leaves credentials alone.
        /// </summary>
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <summary>
        /// Builds the proxy against the endpoint stored in the application's settings under the
        /// property named on the next line. The URL is assigned through this class's own Url
        /// setter, so the credential rule there already applies. The local-endpoint check then
        /// decides whether default credentials are sent.
        /// </summary>
        public DMSDocService() {
            this.Url = global::Quick_Dislipidemie_2.Properties.Settings.Default.Quick_Dislipidemie_2_it_torlevio_www_DMSDocService;
            // A null or empty settings value counts as not local and takes the else branch. A
            // non-empty value that is not an absolute URI makes the System.Uri constructor inside
            // the check throw, so construction fails. Example: host localhost on port 8080 takes
            // this branch; the same host on port 80, or any named remote host, does not.
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                // Assigning through the property also sets useDefaultCredentialsSetExplicitly to
                // true. The next line must therefore come after it, so the choice is marked as
                // automatic. Swapping the two lines would leave the flag true, and the Url setter
                // would then never clear these credentials.
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                // For a non-local endpoint nothing is switched on here. Setting the flag to true
                // stops later Url changes from touching UseDefaultCredentials, so the base class
                // value stays until a caller sets it.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <summary>
        /// Hides the base Url so that changing the endpoint can undo credentials the constructor
        /// enabled automatically. Because it is declared new, the check runs only when the object
        /// is used through a DMSDocService reference.
        /// </summary>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                // All three conditions must hold: the current URL is local, the credentials were
                // switched on automatically, and the new URL is not local. Example: moving from
                // localhost:8080 to a remote host clears the credentials. Moving from
                // localhost:8080 to localhost:9090 keeps them. After any explicit
                // UseDefaultCredentials assignment, this branch never runs.
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    // Writes base.UseDefaultCredentials directly rather than this class's
                    // property, so the flag stays false. A later move back to a local URL does not
                    // switch credentials on again; only the constructor does that.
                    base.UseDefaultCredentials = false;
                }
                // The new value is stored only after the check, because the check must read the
                // old URL from base.Url.
                base.Url = value;
            }
        }
        
        /// <summary>
        /// Hides the base property so that any assignment, true or false, marks the credential
        /// choice as the caller's. After that, the Url setter can no longer override it.
        /// </summary>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                // Set after the base write. The constructor depends on resetting this flag right
                // after it uses this setter.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <summary>
        /// Raised when a getDocumentAsync call completes. Handlers must be attached before the call
        /// finishes: the callback checks for subscribers at completion time, and with none the
        /// outcome, including any error, is discarded.
        /// </summary>
        public event getDocumentCompletedEventHandler getDocumentCompleted;
        
        public event getAttachmentCompletedEventHandler getAttachmentCompleted;
        
        public event addAttachmentCompletedEventHandler addAttachmentCompleted;
        
        /// <summary>
        /// The completion raised for this event carries a plain AsyncCompletedEventArgs, because
        /// checkServices returns nothing; subscribers see only error, cancellation and user state.
        /// </summary>
        public event checkServicesCompletedEventHandler checkServicesCompleted;
        
        public event insertDocumentCompletedEventHandler insertDocumentCompleted;
        
        public event insertInProtocolCompletedEventHandler insertInProtocolCompleted;
        
        public event insertOutProtocolCompletedEventHandler insertOutProtocolCompleted;
        
        public event insertProtoInEteroCompletedEventHandler insertProtoInEteroCompleted;
        
        public event insertOutProtocolEteroCompletedEventHandler insertOutProtocolEteroCompleted;
        
        public event removeDocumentCompletedEventHandler removeDocumentCompleted;
        
        public event cancelProtocolCompletedEventHandler cancelProtocolCompleted;
        
        public event getProtocolInfoCompletedEventHandler getProtocolInfoCompleted;
        
        public event getDocumentInfoCompletedEventHandler getDocumentInfoCompleted;
        
        public event removeAttachmentCompletedEventHandler removeAttachmentCompleted;
        
        public event createLinkCompletedEventHandler createLinkCompleted;
        
        public event removeLinkCompletedEventHandler removeLinkCompleted;
        
        public event createLinkFolderCompletedEventHandler createLinkFolderCompleted;
        
        public event removeLinkFolderCompletedEventHandler removeLinkFolderCompleted;
        
        public event getDocumentHistoryCompletedEventHandler getDocumentHistoryCompleted;
        
        public event getHistoryCompletedEventHandler getHistoryCompleted;
        
        public event findDocumentCompletedEventHandler findDocumentCompleted;
        
        /// <summary>
        /// Raised for the one-argument findDocument overload started with findDocument1Async. It is
        /// separate from findDocumentCompleted, so a handler on one never sees completions of the
        /// other.
        /// </summary>
        public event findDocument1CompletedEventHandler findDocument1Completed;
        
        public event findDocumentByDigestCompletedEventHandler findDocumentByDigestCompleted;
        
        public event findProtocolCompletedEventHandler findProtocolCompleted;
        
        public event findDocumentByFolderCompletedEventHandler findDocumentByFolderCompleted;
        
        public event chiusuraGiornalieraCompletedEventHandler chiusuraGiornalieraCompleted;
        
        public event createRescueProtocolCompletedEventHandler createRescueProtocolCompleted;
        
        public event findRescueProtocolCompletedEventHandler findRescueProtocolCompleted;
        
        /// <summary>
        /// Raised for the parameterless findRescueProtocol started with findRescueProtocol1Async,
        /// never for the date-range form.
        /// </summary>
        public event findRescueProtocol1CompletedEventHandler findRescueProtocol1Completed;
        
        public event removeFolderCompletedEventHandler removeFolderCompleted;
        
        public event cancelFolderCompletedEventHandler cancelFolderCompleted;
        
        public event getFolderInfoCompletedEventHandler getFolderInfoCompleted;
        
        public event findFolderCompletedEventHandler findFolderCompleted;
        
        /// <summary>
        /// Raised for the one-argument findFolder overload started with findFolder1Async.
        /// </summary>
        public event findFolder1CompletedEventHandler findFolder1Completed;
        
        public event toggleOpenCloseCompletedEventHandler toggleOpenCloseCompleted;
        
        public event modifyDocumentInfoCompletedEventHandler modifyDocumentInfoCompleted;
        
        public event modifyProtocolInfoCompletedEventHandler modifyProtocolInfoCompleted;
        
        public event modifyFolderInfoCompletedEventHandler modifyFolderInfoCompleted;
        
        /// <summary>
        /// Sends getDocument with codDoc, unpack and versione as three RPC parameters and blocks
        /// until the reply arrives. The SoapElement on the return value names the XML element the
        /// reply is read from. Invoke returns the decoded values as an object array, with the
        /// string return at index 0. A SOAP fault or transport failure surfaces as an exception
        /// from Invoke, not as a return value.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("getDocumentReturn")]
        public string getDocument(string codDoc, bool unpack, string versione) {
            // The name passed to Invoke selects the proxy method whose attributes describe the
            // message. Values in the array are bound by position, so their order must match that
            // method's parameter order.
            object[] results = this.Invoke("getDocument", new object[] {
                        codDoc,
                        unpack,
                        versione});
            // The cast relies on the return element being a string. The proxy does not parse the
            // text, so any structure inside the reply is for the caller to read.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload with no user state. The completion arrives with a null UserState,
        /// so concurrent getDocument calls started this way cannot be told apart in the handler.
        /// </summary>
        public void getDocumentAsync(string codDoc, bool unpack, string versione) {
            this.getDocumentAsync(codDoc, unpack, versione, null);
        }
        
        /// <summary>
        /// Starts getDocument without blocking. The callback field is created on first use and
        /// shared by both async overloads. InvokeAsync sends the same three parameters and later
        /// calls OngetDocumentOperationCompleted. The userState object comes back in the event and
        /// is the token CancelAsync matches against.
        /// </summary>
        public void getDocumentAsync(string codDoc, bool unpack, string versione, object userState) {
            if ((this.getDocumentOperationCompleted == null)) {
                this.getDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDocumentOperationCompleted);
            }
            // The argument order must match the blocking getDocument, since both use the same
            // operation description.
            this.InvokeAsync("getDocument", new object[] {
                        codDoc,
                        unpack,
                        versione}, this.getDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the library's InvokeCompletedEventArgs into getDocumentCompletedEventArgs,
        /// passing results, error, cancellation flag and user state along unchanged. Errors reach
        /// subscribers through Error instead of being thrown. If nobody subscribed, the outcome is
        /// dropped silently.
        /// </summary>
        private void OngetDocumentOperationCompleted(object arg) {
            if ((this.getDocumentCompleted != null)) {
                // The cast relies on InvokeAsync handing the registered callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDocumentCompleted(this, new getDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches an attachment by its codice and returns the service's reply, using the same
        /// Invoke-then-index-0 path as getDocument.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("getAttachmentReturn")]
        public string getAttachment(string codice) {
            object[] results = this.Invoke("getAttachment", new object[] {
                        codice});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts getAttachment with a null user state; the reply arrives later through
        /// getAttachmentCompleted.
        /// </summary>
        public void getAttachmentAsync(string codice) {
            this.getAttachmentAsync(codice, null);
        }
        
        public void getAttachmentAsync(string codice, object userState) {
            if ((this.getAttachmentOperationCompleted == null)) {
                this.getAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAttachmentOperationCompleted);
            }
            // The single codice sits at the same position the blocking getAttachment uses.
            this.InvokeAsync("getAttachment", new object[] {
                        codice}, this.getAttachmentOperationCompleted, userState);
        }
        
        private void OngetAttachmentOperationCompleted(object arg) {
            if ((this.getAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the results array unchanged; reading the string out of it is left to
                // getAttachmentCompletedEventArgs.
                this.getAttachmentCompleted(this, new getAttachmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// addAttachment sends a whole string array as one RPC parameter. The proxy does not check
        /// the array or its contents; a null array is passed through.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("addAttachmentReturn")]
        public string addAttachment(string[] filenames) {
            // The explicit wrapping matters. A string[] converts implicitly to object[], so
            // passing filenames directly would make Invoke treat each name as a separate argument,
            // and the parameter count would no longer match.
            object[] results = this.Invoke("addAttachment", new object[] {
                        filenames});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// No user state here, so concurrent addAttachment calls started this way share a null
        /// UserState.
        /// </summary>
        public void addAttachmentAsync(string[] filenames) {
            this.addAttachmentAsync(filenames, null);
        }
        
        public void addAttachmentAsync(string[] filenames, object userState) {
            if ((this.addAttachmentOperationCompleted == null)) {
                this.addAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddAttachmentOperationCompleted);
            }
            // As in the blocking form, the array is one element of the argument list, not the list
            // itself.
            this.InvokeAsync("addAttachment", new object[] {
                        filenames}, this.addAttachmentOperationCompleted, userState);
        }
        
        private void OnaddAttachmentOperationCompleted(object arg) {
            if ((this.addAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addAttachmentCompleted(this, new addAttachmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// checkServices takes no arguments and returns nothing. The only signal it gives is
        /// whether Invoke returns normally or throws.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        public void checkServices() {
            // An empty array, not null, matches the empty parameter list, and the results Invoke
            // returns are discarded.
            this.Invoke("checkServices", new object[0]);
        }
        
        public void checkServicesAsync() {
            this.checkServicesAsync(null);
        }
        
        /// <summary>
        /// Shares one cached callback with the no-argument overload above; the outcome lands in
        /// OncheckServicesOperationCompleted.
        /// </summary>
        public void checkServicesAsync(object userState) {
            if ((this.checkServicesOperationCompleted == null)) {
                this.checkServicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckServicesOperationCompleted);
            }
            this.InvokeAsync("checkServices", new object[0], this.checkServicesOperationCompleted, userState);
        }
        
        private void OncheckServicesOperationCompleted(object arg) {
            if ((this.checkServicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No results are forwarded. A handler learns of success only from Error being null
                // and Cancelled being false.
                this.checkServicesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// insertDocument sends family, codDoc, filename and a filenames array, in that order. The
        /// lone filename and the array travel as separate parameters, with the array as a single
        /// element of the argument list.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("insertDocumentReturn")]
        public string insertDocument(string family, string codDoc, string filename, string[] filenames) {
            object[] results = this.Invoke("insertDocument", new object[] {
                        family,
                        codDoc,
                        filename,
                        filenames});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the five-argument form with a null user state; both overloads share one
        /// cached callback.
        /// </summary>
        public void insertDocumentAsync(string family, string codDoc, string filename, string[] filenames) {
            this.insertDocumentAsync(family, codDoc, filename, filenames, null);
        }
        
        public void insertDocumentAsync(string family, string codDoc, string filename, string[] filenames, object userState) {
            if ((this.insertDocumentOperationCompleted == null)) {
                this.insertDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OninsertDocumentOperationCompleted);
            }
            // The argument order must match the blocking insertDocument, since the same operation
            // description serves both.
            this.InvokeAsync("insertDocument", new object[] {
                        family,
                        codDoc,
                        filename,
                        filenames}, this.insertDocumentOperationCompleted, userState);
        }
        
        private void OninsertDocumentOperationCompleted(object arg) {
            if ((this.insertDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers to insertDocumentCompleted receive the results array wrapped in
                // insertDocumentCompletedEventArgs.
                this.insertDocumentCompleted(this, new insertDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// insertInProtocol has the same shape as insertDocument, but its second parameter is
        /// codProt instead of codDoc. Mixing up the two codes would still compile, because both are
        /// plain strings.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("insertInProtocolReturn")]
        public string insertInProtocol(string family, string codProt, string filename, string[] filenames) {
            object[] results = this.Invoke("insertInProtocol", new object[] {
                        family,
                        codProt,
                        filename,
                        filenames});
            return ((string)(results[0]));
        }
        
        public void insertInProtocolAsync(string family, string codProt, string filename, string[] filenames) {
            this.insertInProtocolAsync(family, codProt, filename, filenames, null);
        }
        
        public void insertInProtocolAsync(string family, string codProt, string filename, string[] filenames, object userState) {
            if ((this.insertInProtocolOperationCompleted == null)) {
                this.insertInProtocolOperationCompleted = new System.Threading.SendOrPostCallback(this.OninsertInProtocolOperationCompleted);
            }
            // Same four values in the same order as the blocking insertInProtocol.
            this.InvokeAsync("insertInProtocol", new object[] {
                        family,
                        codProt,
                        filename,
                        filenames}, this.insertInProtocolOperationCompleted, userState);
        }
        
        private void OninsertInProtocolOperationCompleted(object arg) {
            if ((this.insertInProtocolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.insertInProtocolCompleted(this, new insertInProtocolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// insertOutProtocol takes exactly the same four parameters as insertInProtocol and differs
        /// only in the operation name given to Invoke, so the method chosen alone decides which
        /// remote operation runs.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("insertOutProtocolReturn")]
        public string insertOutProtocol(string family, string codProt, string filename, string[] filenames) {
            object[] results = this.Invoke("insertOutProtocol", new object[] {
                        family,
                        codProt,
                        filename,
                        filenames});
            return ((string)(results[0]));
        }
        
        public void insertOutProtocolAsync(string family, string codProt, string filename, string[] filenames) {
            this.insertOutProtocolAsync(family, codProt, filename, filenames, null);
        }
        
        public void insertOutProtocolAsync(string family, string codProt, string filename, string[] filenames, object userState) {
            if ((this.insertOutProtocolOperationCompleted == null)) {
                this.insertOutProtocolOperationCompleted = new System.Threading.SendOrPostCallback(this.OninsertOutProtocolOperationCompleted);
            }
            // Sent under insertOutProtocol. Its cached callback is separate from
            // insertInProtocol's, so each raises only its own event.
            this.InvokeAsync("insertOutProtocol", new object[] {
                        family,
                        codProt,
                        filename,
                        filenames}, this.insertOutProtocolOperationCompleted, userState);
        }
        
        private void OninsertOutProtocolOperationCompleted(object arg) {
            if ((this.insertOutProtocolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.insertOutProtocolCompleted(this, new insertOutProtocolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// insertProtoInEtero is the five-parameter form, carrying both codProt and codDoc before
        /// filename and filenames. All five are positional, so the order here and in the async
        /// version must stay identical.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("insertProtoInEteroReturn")]
        public string insertProtoInEtero(string family, string codProt, string codDoc, string filename, string[] filenames) {
            object[] results = this.Invoke("insertProtoInEtero", new object[] {
                        family,
                        codProt,
                        codDoc,
                        filename,
                        filenames});
            return ((string)(results[0]));
        }
        
        public void insertProtoInEteroAsync(string family, string codProt, string codDoc, string filename, string[] filenames) {
            this.insertProtoInEteroAsync(family, codProt, codDoc, filename, filenames, null);
        }
        
        public void insertProtoInEteroAsync(string family, string codProt, string codDoc, string filename, string[] filenames, object userState) {
            if ((this.insertProtoInEteroOperationCompleted == null)) {
                this.insertProtoInEteroOperationCompleted = new System.Threading.SendOrPostCallback(this.OninsertProtoInEteroOperationCompleted);
            }
            // The five values go in the same order as the blocking insertProtoInEtero.
            this.InvokeAsync("insertProtoInEtero", new object[] {
                        family,
                        codProt,
                        codDoc,
                        filename,
                        filenames}, this.insertProtoInEteroOperationCompleted, userState);
        }
        
        private void OninsertProtoInEteroOperationCompleted(object arg) {
            if ((this.insertProtoInEteroCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.insertProtoInEteroCompleted(this, new insertProtoInEteroCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// insertOutProtocolEtero mirrors insertProtoInEtero parameter for parameter; only the
        /// operation name and the return element name change.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("insertOutProtocolEteroReturn")]
        public string insertOutProtocolEtero(string family, string codProt, string codDoc, string filename, string[] filenames) {
            object[] results = this.Invoke("insertOutProtocolEtero", new object[] {
                        family,
                        codProt,
                        codDoc,
                        filename,
                        filenames});
            return ((string)(results[0]));
        }
        
        public void insertOutProtocolEteroAsync(string family, string codProt, string codDoc, string filename, string[] filenames) {
            this.insertOutProtocolEteroAsync(family, codProt, codDoc, filename, filenames, null);
        }
        
        public void insertOutProtocolEteroAsync(string family, string codProt, string codDoc, string filename, string[] filenames, object userState) {
            if ((this.insertOutProtocolEteroOperationCompleted == null)) {
                this.insertOutProtocolEteroOperationCompleted = new System.Threading.SendOrPostCallback(this.OninsertOutProtocolEteroOperationCompleted);
            }
            // Five positional values, in the same order as the blocking insertOutProtocolEtero.
            this.InvokeAsync("insertOutProtocolEtero", new object[] {
                        family,
                        codProt,
                        codDoc,
                        filename,
                        filenames}, this.insertOutProtocolEteroOperationCompleted, userState);
        }
        
        private void OninsertOutProtocolEteroOperationCompleted(object arg) {
            if ((this.insertOutProtocolEteroCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.insertOutProtocolEteroCompleted(this, new insertOutProtocolEteroCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// removeDocument sends one codice and returns the reply string. A failure the service
        /// reports as a SOAP fault reaches the caller as an exception from Invoke. A failure
        /// reported inside the returned text is left for the caller to detect.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("removeDocumentReturn")]
        public string removeDocument(string codice) {
            object[] results = this.Invoke("removeDocument", new object[] {
                        codice});
            return ((string)(results[0]));
        }
        
        public void removeDocumentAsync(string codice) {
            this.removeDocumentAsync(codice, null);
        }
        
        public void removeDocumentAsync(string codice, object userState) {
            if ((this.removeDocumentOperationCompleted == null)) {
                this.removeDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveDocumentOperationCompleted);
            }
            this.InvokeAsync("removeDocument", new object[] {
                        codice}, this.removeDocumentOperationCompleted, userState);
        }
        
        private void OnremoveDocumentOperationCompleted(object arg) {
            if ((this.removeDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeDocumentCompleted(this, new removeDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// cancelProtocol sends protocollo followed by reason, both as strings, and returns the
        /// reply.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("cancelProtocolReturn")]
        public string cancelProtocol(string protocollo, string reason) {
            object[] results = this.Invoke("cancelProtocol", new object[] {
                        protocollo,
                        reason});
            return ((string)(results[0]));
        }
        
        public void cancelProtocolAsync(string protocollo, string reason) {
            this.cancelProtocolAsync(protocollo, reason, null);
        }
        
        public void cancelProtocolAsync(string protocollo, string reason, object userState) {
            if ((this.cancelProtocolOperationCompleted == null)) {
                this.cancelProtocolOperationCompleted = new System.Threading.SendOrPostCallback(this.OncancelProtocolOperationCompleted);
            }
            // protocollo first and reason second, matching the blocking cancelProtocol.
            this.InvokeAsync("cancelProtocol", new object[] {
                        protocollo,
                        reason}, this.cancelProtocolOperationCompleted, userState);
        }
        
        private void OncancelProtocolOperationCompleted(object arg) {
            if ((this.cancelProtocolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cancelProtocolCompleted(this, new cancelProtocolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// getProtocolInfo sends its codici array as one parameter, so several codes go in a single
        /// round trip; an empty array is still sent as an argument.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("getProtocolInfoReturn")]
        public string getProtocolInfo(string[] codici) {
            object[] results = this.Invoke("getProtocolInfo", new object[] {
                        codici});
            return ((string)(results[0]));
        }
        
        public void getProtocolInfoAsync(string[] codici) {
            this.getProtocolInfoAsync(codici, null);
        }
        
        public void getProtocolInfoAsync(string[] codici, object userState) {
            if ((this.getProtocolInfoOperationCompleted == null)) {
                this.getProtocolInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProtocolInfoOperationCompleted);
            }
            this.InvokeAsync("getProtocolInfo", new object[] {
                        codici}, this.getProtocolInfoOperationCompleted, userState);
        }
        
        private void OngetProtocolInfoOperationCompleted(object arg) {
            if ((this.getProtocolInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProtocolInfoCompleted(this, new getProtocolInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// getDocumentInfo takes codice and versione. Unlike getDocument, it has no unpack flag.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("getDocumentInfoReturn")]
        public string getDocumentInfo(string codice, string versione) {
            object[] results = this.Invoke("getDocumentInfo", new object[] {
                        codice,
                        versione});
            return ((string)(results[0]));
        }
        
        public void getDocumentInfoAsync(string codice, string versione) {
            this.getDocumentInfoAsync(codice, versione, null);
        }
        
        public void getDocumentInfoAsync(string codice, string versione, object userState) {
            if ((this.getDocumentInfoOperationCompleted == null)) {
                this.getDocumentInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDocumentInfoOperationCompleted);
            }
            this.InvokeAsync("getDocumentInfo", new object[] {
                        codice,
                        versione}, this.getDocumentInfoOperationCompleted, userState);
        }
        
        private void OngetDocumentInfoOperationCompleted(object arg) {
            if ((this.getDocumentInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDocumentInfoCompleted(this, new getDocumentInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// removeAttachment has the same single-codice shape as removeDocument and getAttachment;
        /// only the operation name differs.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("removeAttachmentReturn")]
        public string removeAttachment(string codice) {
            object[] results = this.Invoke("removeAttachment", new object[] {
                        codice});
            return ((string)(results[0]));
        }
        
        public void removeAttachmentAsync(string codice) {
            this.removeAttachmentAsync(codice, null);
        }
        
        public void removeAttachmentAsync(string codice, object userState) {
            if ((this.removeAttachmentOperationCompleted == null)) {
                this.removeAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveAttachmentOperationCompleted);
            }
            this.InvokeAsync("removeAttachment", new object[] {
                        codice}, this.removeAttachmentOperationCompleted, userState);
        }
        
        private void OnremoveAttachmentOperationCompleted(object arg) {
            if ((this.removeAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeAttachmentCompleted(this, new removeAttachmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// createLink sends codice_1 then codice_2. The proxy keeps them in the order given and
        /// does not compare or reorder them.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("createLinkReturn")]
        public string createLink(string codice_1, string codice_2) {
            object[] results = this.Invoke("createLink", new object[] {
                        codice_1,
                        codice_2});
            return ((string)(results[0]));
        }
        
        public void createLinkAsync(string codice_1, string codice_2) {
            this.createLinkAsync(codice_1, codice_2, null);
        }
        
        public void createLinkAsync(string codice_1, string codice_2, object userState) {
            if ((this.createLinkOperationCompleted == null)) {
                this.createLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateLinkOperationCompleted);
            }
            // codice_1 and codice_2 keep the positions they have in the blocking createLink.
            this.InvokeAsync("createLink", new object[] {
                        codice_1,
                        codice_2}, this.createLinkOperationCompleted, userState);
        }
        
        private void OncreateLinkOperationCompleted(object arg) {
            if ((this.createLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createLinkCompleted(this, new createLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// removeLink takes the same pair as createLink, in the same order.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("removeLinkReturn")]
        public string removeLink(string codice_1, string codice_2) {
            object[] results = this.Invoke("removeLink", new object[] {
                        codice_1,
                        codice_2});
            return ((string)(results[0]));
        }
        
        public void removeLinkAsync(string codice_1, string codice_2) {
            this.removeLinkAsync(codice_1, codice_2, null);
        }
        
        public void removeLinkAsync(string codice_1, string codice_2, object userState) {
            if ((this.removeLinkOperationCompleted == null)) {
                this.removeLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveLinkOperationCompleted);
            }
            this.InvokeAsync("removeLink", new object[] {
                        codice_1,
                        codice_2}, this.removeLinkOperationCompleted, userState);
        }
        
        private void OnremoveLinkOperationCompleted(object arg) {
            if ((this.removeLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeLinkCompleted(this, new removeLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// createLinkFolder and removeLinkFolder repeat the two-code shape of createLink and
        /// removeLink under their own operation names.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("createLinkFolderReturn")]
        public string createLinkFolder(string codice_1, string codice_2) {
            object[] results = this.Invoke("createLinkFolder", new object[] {
                        codice_1,
                        codice_2});
            return ((string)(results[0]));
        }
        
        public void createLinkFolderAsync(string codice_1, string codice_2) {
            this.createLinkFolderAsync(codice_1, codice_2, null);
        }
        
        public void createLinkFolderAsync(string codice_1, string codice_2, object userState) {
            if ((this.createLinkFolderOperationCompleted == null)) {
                this.createLinkFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateLinkFolderOperationCompleted);
            }
            this.InvokeAsync("createLinkFolder", new object[] {
                        codice_1,
                        codice_2}, this.createLinkFolderOperationCompleted, userState);
        }
        
        private void OncreateLinkFolderOperationCompleted(object arg) {
            if ((this.createLinkFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createLinkFolderCompleted(this, new createLinkFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("removeLinkFolderReturn")]
        public string removeLinkFolder(string codice_1, string codice_2) {
            object[] results = this.Invoke("removeLinkFolder", new object[] {
                        codice_1,
                        codice_2});
            return ((string)(results[0]));
        }
        
        public void removeLinkFolderAsync(string codice_1, string codice_2) {
            this.removeLinkFolderAsync(codice_1, codice_2, null);
        }
        
        public void removeLinkFolderAsync(string codice_1, string codice_2, object userState) {
            if ((this.removeLinkFolderOperationCompleted == null)) {
                this.removeLinkFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveLinkFolderOperationCompleted);
            }
            this.InvokeAsync("removeLinkFolder", new object[] {
                        codice_1,
                        codice_2}, this.removeLinkFolderOperationCompleted, userState);
        }
        
        private void OnremoveLinkFolderOperationCompleted(object arg) {
            if ((this.removeLinkFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeLinkFolderCompleted(this, new removeLinkFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// getDocumentHistory sends codice together with two booleans, onlyVersion and noLoad. The
        /// proxy does not interpret the flags; they travel as plain parameter values.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("getDocumentHistoryReturn")]
        public string getDocumentHistory(string codice, bool onlyVersion, bool noLoad) {
            object[] results = this.Invoke("getDocumentHistory", new object[] {
                        codice,
                        onlyVersion,
                        noLoad});
            return ((string)(results[0]));
        }
        
        public void getDocumentHistoryAsync(string codice, bool onlyVersion, bool noLoad) {
            this.getDocumentHistoryAsync(codice, onlyVersion, noLoad, null);
        }
        
        public void getDocumentHistoryAsync(string codice, bool onlyVersion, bool noLoad, object userState) {
            if ((this.getDocumentHistoryOperationCompleted == null)) {
                this.getDocumentHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDocumentHistoryOperationCompleted);
            }
            // The two flags follow codice in the same order as the blocking getDocumentHistory.
            this.InvokeAsync("getDocumentHistory", new object[] {
                        codice,
                        onlyVersion,
                        noLoad}, this.getDocumentHistoryOperationCompleted, userState);
        }
        
        private void OngetDocumentHistoryOperationCompleted(object arg) {
            if ((this.getDocumentHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDocumentHistoryCompleted(this, new getDocumentHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// getHistory sends a start and an end DateTime. Nothing here checks that dtStart precedes
        /// dtEnd, so an inverted range is sent as is.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("getHistoryReturn")]
        public string getHistory(System.DateTime dtStart, System.DateTime dtEnd) {
            object[] results = this.Invoke("getHistory", new object[] {
                        dtStart,
                        dtEnd});
            return ((string)(results[0]));
        }
        
        public void getHistoryAsync(System.DateTime dtStart, System.DateTime dtEnd) {
            this.getHistoryAsync(dtStart, dtEnd, null);
        }
        
        public void getHistoryAsync(System.DateTime dtStart, System.DateTime dtEnd, object userState) {
            if ((this.getHistoryOperationCompleted == null)) {
                this.getHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHistoryOperationCompleted);
            }
            // dtStart before dtEnd, as in the blocking getHistory.
            this.InvokeAsync("getHistory", new object[] {
                        dtStart,
                        dtEnd}, this.getHistoryOperationCompleted, userState);
        }
        
        private void OngetHistoryOperationCompleted(object arg) {
            if ((this.getHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHistoryCompleted(this, new getHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// findDocument sends three arrays, campo, operatore and valore, as three separate
        /// parameters. Nothing here checks that they have equal lengths or matches their entries;
        /// they reach the service exactly as passed.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("findDocumentReturn")]
        public string findDocument(string[] campo, string[] operatore, string[] valore) {
            object[] results = this.Invoke("findDocument", new object[] {
                        campo,
                        operatore,
                        valore});
            return ((string)(results[0]));
        }
        
        public void findDocumentAsync(string[] campo, string[] operatore, string[] valore) {
            this.findDocumentAsync(campo, operatore, valore, null);
        }
        
        public void findDocumentAsync(string[] campo, string[] operatore, string[] valore, object userState) {
            if ((this.findDocumentOperationCompleted == null)) {
                this.findDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindDocumentOperationCompleted);
            }
            // Three arrays in the same order as the blocking findDocument.
            this.InvokeAsync("findDocument", new object[] {
                        campo,
                        operatore,
                        valore}, this.findDocumentOperationCompleted, userState);
        }
        
        private void OnfindDocumentOperationCompleted(object arg) {
            if ((this.findDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findDocumentCompleted(this, new findDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This overload shares its C# name with the three-array findDocument but is published
        /// under the message name findDocument1, which is the name Invoke and InvokeAsync must be
        /// given below. Its return element keeps the name findDocumentReturn, so both overloads
        /// read their reply from an element of the same name.
        /// </summary>
        [global::System.Web.Services.WebMethodAttribute(MessageName="findDocument1")]
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("findDocumentReturn")]
        public string findDocument(string valore) {
            // Passing findDocument here instead of findDocument1 would select the other overload's
            // message description, which has three array parameters.
            object[] results = this.Invoke("findDocument1", new object[] {
                        valore});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The async methods and event use the findDocument1 name to match the message name,
        /// keeping them apart from findDocumentAsync, which serves the three-array form.
        /// </summary>
        public void findDocument1Async(string valore) {
            this.findDocument1Async(valore, null);
        }
        
        public void findDocument1Async(string valore, object userState) {
            if ((this.findDocument1OperationCompleted == null)) {
                this.findDocument1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindDocument1OperationCompleted);
            }
            // Sent as findDocument1, so the call reaches the one-string overload's operation.
            this.InvokeAsync("findDocument1", new object[] {
                        valore}, this.findDocument1OperationCompleted, userState);
        }
        
        private void OnfindDocument1OperationCompleted(object arg) {
            if ((this.findDocument1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises findDocument1Completed, not findDocumentCompleted.
                this.findDocument1Completed(this, new findDocument1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// findDocumentByDigest looks up by a single digest string. The proxy neither computes nor
        /// formats the digest, so the caller supplies it in whatever form the service compares
        /// against.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("findDocumentByDigestReturn")]
        public string findDocumentByDigest(string digest) {
            object[] results = this.Invoke("findDocumentByDigest", new object[] {
                        digest});
            return ((string)(results[0]));
        }
        
        public void findDocumentByDigestAsync(string digest) {
            this.findDocumentByDigestAsync(digest, null);
        }
        
        public void findDocumentByDigestAsync(string digest, object userState) {
            if ((this.findDocumentByDigestOperationCompleted == null)) {
                this.findDocumentByDigestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindDocumentByDigestOperationCompleted);
            }
            this.InvokeAsync("findDocumentByDigest", new object[] {
                        digest}, this.findDocumentByDigestOperationCompleted, userState);
        }
        
        private void OnfindDocumentByDigestOperationCompleted(object arg) {
            if ((this.findDocumentByDigestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findDocumentByDigestCompleted(this, new findDocumentByDigestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// findProtocol uses the same three-array search shape as findDocument, and as there, the
        /// arrays are not checked against each other.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("findProtocolReturn")]
        public string findProtocol(string[] campo, string[] operatore, string[] valore) {
            object[] results = this.Invoke("findProtocol", new object[] {
                        campo,
                        operatore,
                        valore});
            return ((string)(results[0]));
        }
        
        public void findProtocolAsync(string[] campo, string[] operatore, string[] valore) {
            this.findProtocolAsync(campo, operatore, valore, null);
        }
        
        public void findProtocolAsync(string[] campo, string[] operatore, string[] valore, object userState) {
            if ((this.findProtocolOperationCompleted == null)) {
                this.findProtocolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindProtocolOperationCompleted);
            }
            // The arrays go in the same order as the blocking findProtocol.
            this.InvokeAsync("findProtocol", new object[] {
                        campo,
                        operatore,
                        valore}, this.findProtocolOperationCompleted, userState);
        }
        
        private void OnfindProtocolOperationCompleted(object arg) {
            if ((this.findProtocolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findProtocolCompleted(this, new findProtocolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// findDocumentByFolder sends one folder value and returns the reply text.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("findDocumentByFolderReturn")]
        public string findDocumentByFolder(string folder) {
            object[] results = this.Invoke("findDocumentByFolder", new object[] {
                        folder});
            return ((string)(results[0]));
        }
        
        public void findDocumentByFolderAsync(string folder) {
            this.findDocumentByFolderAsync(folder, null);
        }
        
        public void findDocumentByFolderAsync(string folder, object userState) {
            if ((this.findDocumentByFolderOperationCompleted == null)) {
                this.findDocumentByFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindDocumentByFolderOperationCompleted);
            }
            this.InvokeAsync("findDocumentByFolder", new object[] {
                        folder}, this.findDocumentByFolderOperationCompleted, userState);
        }
        
        private void OnfindDocumentByFolderOperationCompleted(object arg) {
            if ((this.findDocumentByFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findDocumentByFolderCompleted(this, new findDocumentByFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// chiusuraGiornaliera sends a single DateTime dt. Nothing here truncates it, so any
        /// time-of-day part is sent along with the date.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("chiusuraGiornalieraReturn")]
        public string chiusuraGiornaliera(System.DateTime dt) {
            object[] results = this.Invoke("chiusuraGiornaliera", new object[] {
                        dt});
            return ((string)(results[0]));
        }
        
        public void chiusuraGiornalieraAsync(System.DateTime dt) {
            this.chiusuraGiornalieraAsync(dt, null);
        }
        
        public void chiusuraGiornalieraAsync(System.DateTime dt, object userState) {
            if ((this.chiusuraGiornalieraOperationCompleted == null)) {
                this.chiusuraGiornalieraOperationCompleted = new System.Threading.SendOrPostCallback(this.OnchiusuraGiornalieraOperationCompleted);
            }
            this.InvokeAsync("chiusuraGiornaliera", new object[] {
                        dt}, this.chiusuraGiornalieraOperationCompleted, userState);
        }
        
        private void OnchiusuraGiornalieraOperationCompleted(object arg) {
            if ((this.chiusuraGiornalieraCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.chiusuraGiornalieraCompleted(this, new chiusuraGiornalieraCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// createRescueProtocol sends dtStart, dtEnd, an int regNumber and a reason string, in that
        /// order. regNumber is an Int32, so values outside that range cannot be expressed through
        /// this proxy. No bounds check is made on the number or the dates.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("createRescueProtocolReturn")]
        public string createRescueProtocol(System.DateTime dtStart, System.DateTime dtEnd, int regNumber, string reason) {
            object[] results = this.Invoke("createRescueProtocol", new object[] {
                        dtStart,
                        dtEnd,
                        regNumber,
                        reason});
            return ((string)(results[0]));
        }
        
        public void createRescueProtocolAsync(System.DateTime dtStart, System.DateTime dtEnd, int regNumber, string reason) {
            this.createRescueProtocolAsync(dtStart, dtEnd, regNumber, reason, null);
        }
        
        public void createRescueProtocolAsync(System.DateTime dtStart, System.DateTime dtEnd, int regNumber, string reason, object userState) {
            if ((this.createRescueProtocolOperationCompleted == null)) {
                this.createRescueProtocolOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateRescueProtocolOperationCompleted);
            }
            // Four values in the order of the blocking createRescueProtocol, with regNumber boxed
            // as an Int32.
            this.InvokeAsync("createRescueProtocol", new object[] {
                        dtStart,
                        dtEnd,
                        regNumber,
                        reason}, this.createRescueProtocolOperationCompleted, userState);
        }
        
        private void OncreateRescueProtocolOperationCompleted(object arg) {
            if ((this.createRescueProtocolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createRescueProtocolCompleted(this, new createRescueProtocolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The two-date findRescueProtocol sends its range as two DateTime parameters under the
        /// operation name findRescueProtocol.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("findRescueProtocolReturn")]
        public string findRescueProtocol(System.DateTime dtStart, System.DateTime dtEnd) {
            object[] results = this.Invoke("findRescueProtocol", new object[] {
                        dtStart,
                        dtEnd});
            return ((string)(results[0]));
        }
        
        public void findRescueProtocolAsync(System.DateTime dtStart, System.DateTime dtEnd) {
            this.findRescueProtocolAsync(dtStart, dtEnd, null);
        }
        
        public void findRescueProtocolAsync(System.DateTime dtStart, System.DateTime dtEnd, object userState) {
            if ((this.findRescueProtocolOperationCompleted == null)) {
                this.findRescueProtocolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindRescueProtocolOperationCompleted);
            }
            // The date range goes out under findRescueProtocol, not findRescueProtocol1.
            this.InvokeAsync("findRescueProtocol", new object[] {
                        dtStart,
                        dtEnd}, this.findRescueProtocolOperationCompleted, userState);
        }
        
        private void OnfindRescueProtocolOperationCompleted(object arg) {
            if ((this.findRescueProtocolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findRescueProtocolCompleted(this, new findRescueProtocolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Parameterless overload of findRescueProtocol, published under the message name
        /// findRescueProtocol1. It shares the return element name findRescueProtocolReturn with the
        /// date-range form.
        /// </summary>
        [global::System.Web.Services.WebMethodAttribute(MessageName="findRescueProtocol1")]
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("findRescueProtocolReturn")]
        public string findRescueProtocol() {
            // An empty argument array matches the empty parameter list, and the name must be
            // findRescueProtocol1 to pick this overload's message.
            object[] results = this.Invoke("findRescueProtocol1", new object[0]);
            return ((string)(results[0]));
        }
        
        public void findRescueProtocol1Async() {
            this.findRescueProtocol1Async(null);
        }
        
        public void findRescueProtocol1Async(object userState) {
            if ((this.findRescueProtocol1OperationCompleted == null)) {
                this.findRescueProtocol1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindRescueProtocol1OperationCompleted);
            }
            // Empty argument list under findRescueProtocol1, mirroring the blocking call.
            this.InvokeAsync("findRescueProtocol1", new object[0], this.findRescueProtocol1OperationCompleted, userState);
        }
        
        private void OnfindRescueProtocol1OperationCompleted(object arg) {
            if ((this.findRescueProtocol1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises findRescueProtocol1Completed, separate from the date-range event.
                this.findRescueProtocol1Completed(this, new findRescueProtocol1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// removeFolder sends one folder value and returns the reply.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("removeFolderReturn")]
        public string removeFolder(string folder) {
            object[] results = this.Invoke("removeFolder", new object[] {
                        folder});
            return ((string)(results[0]));
        }
        
        public void removeFolderAsync(string folder) {
            this.removeFolderAsync(folder, null);
        }
        
        public void removeFolderAsync(string folder, object userState) {
            if ((this.removeFolderOperationCompleted == null)) {
                this.removeFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveFolderOperationCompleted);
            }
            this.InvokeAsync("removeFolder", new object[] {
                        folder}, this.removeFolderOperationCompleted, userState);
        }
        
        private void OnremoveFolderOperationCompleted(object arg) {
            if ((this.removeFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeFolderCompleted(this, new removeFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// cancelFolder has the same one-string shape as removeFolder; the two differ only in the
        /// operation requested.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("cancelFolderReturn")]
        public string cancelFolder(string folder) {
            object[] results = this.Invoke("cancelFolder", new object[] {
                        folder});
            return ((string)(results[0]));
        }
        
        public void cancelFolderAsync(string folder) {
            this.cancelFolderAsync(folder, null);
        }
        
        public void cancelFolderAsync(string folder, object userState) {
            if ((this.cancelFolderOperationCompleted == null)) {
                this.cancelFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OncancelFolderOperationCompleted);
            }
            this.InvokeAsync("cancelFolder", new object[] {
                        folder}, this.cancelFolderOperationCompleted, userState);
        }
        
        private void OncancelFolderOperationCompleted(object arg) {
            if ((this.cancelFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cancelFolderCompleted(this, new cancelFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// getFolderInfo returns the service's text for one folder, unparsed.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("getFolderInfoReturn")]
        public string getFolderInfo(string folder) {
            object[] results = this.Invoke("getFolderInfo", new object[] {
                        folder});
            return ((string)(results[0]));
        }
        
        public void getFolderInfoAsync(string folder) {
            this.getFolderInfoAsync(folder, null);
        }
        
        public void getFolderInfoAsync(string folder, object userState) {
            if ((this.getFolderInfoOperationCompleted == null)) {
                this.getFolderInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFolderInfoOperationCompleted);
            }
            this.InvokeAsync("getFolderInfo", new object[] {
                        folder}, this.getFolderInfoOperationCompleted, userState);
        }
        
        private void OngetFolderInfoOperationCompleted(object arg) {
            if ((this.getFolderInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFolderInfoCompleted(this, new getFolderInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// findFolder takes campo, operatore and valore arrays like findDocument and findProtocol,
        /// unchecked against each other.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("findFolderReturn")]
        public string findFolder(string[] campo, string[] operatore, string[] valore) {
            object[] results = this.Invoke("findFolder", new object[] {
                        campo,
                        operatore,
                        valore});
            return ((string)(results[0]));
        }
        
        public void findFolderAsync(string[] campo, string[] operatore, string[] valore) {
            this.findFolderAsync(campo, operatore, valore, null);
        }
        
        public void findFolderAsync(string[] campo, string[] operatore, string[] valore, object userState) {
            if ((this.findFolderOperationCompleted == null)) {
                this.findFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindFolderOperationCompleted);
            }
            this.InvokeAsync("findFolder", new object[] {
                        campo,
                        operatore,
                        valore}, this.findFolderOperationCompleted, userState);
        }
        
        private void OnfindFolderOperationCompleted(object arg) {
            if ((this.findFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findFolderCompleted(this, new findFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The one-string findFolder overload. Here the WebMethod attribute carrying MessageName
        /// findFolder1 comes after the SOAP attributes, which makes no difference because attribute
        /// order is not significant. As with findDocument, the name used below must match it.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("findFolderReturn")]
        [global::System.Web.Services.WebMethodAttribute(MessageName="findFolder1")]
        public string findFolder(string valore) {
            object[] results = this.Invoke("findFolder1", new object[] {
                        valore});
            return ((string)(results[0]));
        }
        
        public void findFolder1Async(string valore) {
            this.findFolder1Async(valore, null);
        }
        
        public void findFolder1Async(string valore, object userState) {
            if ((this.findFolder1OperationCompleted == null)) {
                this.findFolder1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindFolder1OperationCompleted);
            }
            // Sent as findFolder1, reaching the one-string overload's operation.
            this.InvokeAsync("findFolder1", new object[] {
                        valore}, this.findFolder1OperationCompleted, userState);
        }
        
        private void OnfindFolder1OperationCompleted(object arg) {
            if ((this.findFolder1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises findFolder1Completed, not findFolderCompleted.
                this.findFolder1Completed(this, new findFolder1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// toggleOpenClose sends one folder value. Calling it twice sends two separate requests;
        /// the proxy keeps no record of the folder between them.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("toggleOpenCloseReturn")]
        public string toggleOpenClose(string folder) {
            object[] results = this.Invoke("toggleOpenClose", new object[] {
                        folder});
            return ((string)(results[0]));
        }
        
        public void toggleOpenCloseAsync(string folder) {
            this.toggleOpenCloseAsync(folder, null);
        }
        
        public void toggleOpenCloseAsync(string folder, object userState) {
            if ((this.toggleOpenCloseOperationCompleted == null)) {
                this.toggleOpenCloseOperationCompleted = new System.Threading.SendOrPostCallback(this.OntoggleOpenCloseOperationCompleted);
            }
            this.InvokeAsync("toggleOpenClose", new object[] {
                        folder}, this.toggleOpenCloseOperationCompleted, userState);
        }
        
        private void OntoggleOpenCloseOperationCompleted(object arg) {
            if ((this.toggleOpenCloseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.toggleOpenCloseCompleted(this, new toggleOpenCloseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// modifyDocumentInfo sends only codDoc; no other values pass through this method.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("modifyDocumentInfoReturn")]
        public string modifyDocumentInfo(string codDoc) {
            object[] results = this.Invoke("modifyDocumentInfo", new object[] {
                        codDoc});
            return ((string)(results[0]));
        }
        
        public void modifyDocumentInfoAsync(string codDoc) {
            this.modifyDocumentInfoAsync(codDoc, null);
        }
        
        public void modifyDocumentInfoAsync(string codDoc, object userState) {
            if ((this.modifyDocumentInfoOperationCompleted == null)) {
                this.modifyDocumentInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyDocumentInfoOperationCompleted);
            }
            this.InvokeAsync("modifyDocumentInfo", new object[] {
                        codDoc}, this.modifyDocumentInfoOperationCompleted, userState);
        }
        
        private void OnmodifyDocumentInfoOperationCompleted(object arg) {
            if ((this.modifyDocumentInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyDocumentInfoCompleted(this, new modifyDocumentInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// modifyProtocolInfo takes only codProt, the protocol counterpart of modifyDocumentInfo.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("modifyProtocolInfoReturn")]
        public string modifyProtocolInfo(string codProt) {
            object[] results = this.Invoke("modifyProtocolInfo", new object[] {
                        codProt});
            return ((string)(results[0]));
        }
        
        public void modifyProtocolInfoAsync(string codProt) {
            this.modifyProtocolInfoAsync(codProt, null);
        }
        
        public void modifyProtocolInfoAsync(string codProt, object userState) {
            if ((this.modifyProtocolInfoOperationCompleted == null)) {
                this.modifyProtocolInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyProtocolInfoOperationCompleted);
            }
            this.InvokeAsync("modifyProtocolInfo", new object[] {
                        codProt}, this.modifyProtocolInfoOperationCompleted, userState);
        }
        
        private void OnmodifyProtocolInfoOperationCompleted(object arg) {
            if ((this.modifyProtocolInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyProtocolInfoCompleted(this, new modifyProtocolInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// modifyFolderInfo takes a single folder value, in the same shape as the two modify
        /// operations above.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.ws.dms.k2", ResponseNamespace="https://www.torlevio.it:8443/dms/services/DMSDoc")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("modifyFolderInfoReturn")]
        public string modifyFolderInfo(string folder) {
            object[] results = this.Invoke("modifyFolderInfo", new object[] {
                        folder});
            return ((string)(results[0]));
        }
        
        public void modifyFolderInfoAsync(string folder) {
            this.modifyFolderInfoAsync(folder, null);
        }
        
        public void modifyFolderInfoAsync(string folder, object userState) {
            if ((this.modifyFolderInfoOperationCompleted == null)) {
                this.modifyFolderInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyFolderInfoOperationCompleted);
            }
            this.InvokeAsync("modifyFolderInfo", new object[] {
                        folder}, this.modifyFolderInfoOperationCompleted, userState);
        }
        
        private void OnmodifyFolderInfoOperationCompleted(object arg) {
            if ((this.modifyFolderInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyFolderInfoCompleted(this, new modifyFolderInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Re-exposes the base CancelAsync on this type. It asks the base class to cancel the
        /// pending call started with the same userState object, whose Completed event then reports
        /// the cancellation.
        /// </summary>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            // Null and empty strings count as not local, which keeps the constructor and Url
            // setter from building a Uri out of them.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // Any other value must be an absolute URI. A relative or malformed string makes this
            // constructor throw, and the exception propagates out of the proxy's constructor or
            // the Url setter.
            System.Uri wsUri = new System.Uri(url);
            // When the URL gives no explicit port, Uri.Port returns the scheme default, 80 for
            // http and 443 for https. A localhost URL without a port therefore falls below 1024
            // and is not treated as local.
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
