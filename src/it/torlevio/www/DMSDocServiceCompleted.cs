/*
 * Typed completion callbacks and event arguments for the asynchronous calls of the DMSDocService
 * proxy. Each argument object is built inside this assembly, since its constructor is internal,
 * from four things: the reply array, the call's exception, the cancelled flag and the caller's
 * state. A handler of the matching delegate type then reads Result, which goes through
 * WebServiceCompletedEventArgs.Results<T> and so rethrows a failure before touching the array. The
 * delegates and argument classes share no state, and each argument object holds only its own
 * call's outcome.
 */
namespace Quick_Dislipidemie_2.it.torlevio.www {
    // The completion delegates and event arguments of DMSDocService's asynchronous calls, as
    // wsdl.exe generates them: every reply is one string, read through Result; checkServices
    // has no reply and reports through the plain AsyncCompletedEventArgs.
    using System;

    /// <summary>
    /// Each delegate fixes the argument type of one operation's completion, so a handler reads
    /// e.Result as a string without casting. A handler written for one operation can't be attached
    /// where another operation's delegate type is expected, even though the argument classes look
    /// alike.
    /// </summary>
    public delegate void getDocumentCompletedEventHandler(object sender, getDocumentCompletedEventArgs e);
    public delegate void getAttachmentCompletedEventHandler(object sender, getAttachmentCompletedEventArgs e);
    public delegate void addAttachmentCompletedEventHandler(object sender, addAttachmentCompletedEventArgs e);
    /// <summary>
    /// With plain AsyncCompletedEventArgs nothing rethrows on its own, so a checkServices handler
    /// has to test e.Error and e.Cancelled itself. Otherwise a failed check looks the same as a
    /// successful one.
    /// </summary>
    public delegate void checkServicesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void insertDocumentCompletedEventHandler(object sender, insertDocumentCompletedEventArgs e);
    public delegate void insertInProtocolCompletedEventHandler(object sender, insertInProtocolCompletedEventArgs e);
    public delegate void insertOutProtocolCompletedEventHandler(object sender, insertOutProtocolCompletedEventArgs e);
    public delegate void insertProtoInEteroCompletedEventHandler(object sender, insertProtoInEteroCompletedEventArgs e);
    public delegate void insertOutProtocolEteroCompletedEventHandler(object sender, insertOutProtocolEteroCompletedEventArgs e);
    public delegate void removeDocumentCompletedEventHandler(object sender, removeDocumentCompletedEventArgs e);
    public delegate void cancelProtocolCompletedEventHandler(object sender, cancelProtocolCompletedEventArgs e);
    public delegate void getProtocolInfoCompletedEventHandler(object sender, getProtocolInfoCompletedEventArgs e);
    public delegate void getDocumentInfoCompletedEventHandler(object sender, getDocumentInfoCompletedEventArgs e);
    public delegate void removeAttachmentCompletedEventHandler(object sender, removeAttachmentCompletedEventArgs e);
    public delegate void createLinkCompletedEventHandler(object sender, createLinkCompletedEventArgs e);
    public delegate void removeLinkCompletedEventHandler(object sender, removeLinkCompletedEventArgs e);
    public delegate void createLinkFolderCompletedEventHandler(object sender, createLinkFolderCompletedEventArgs e);
    public delegate void removeLinkFolderCompletedEventHandler(object sender, removeLinkFolderCompletedEventArgs e);
    public delegate void getDocumentHistoryCompletedEventHandler(object sender, getDocumentHistoryCompletedEventArgs e);
    public delegate void getHistoryCompletedEventHandler(object sender, getHistoryCompletedEventArgs e);
    public delegate void findDocumentCompletedEventHandler(object sender, findDocumentCompletedEventArgs e);
    /// <summary>
    /// findDocument1 has its own delegate and argument type, distinct from findDocument's, so a
    /// handler for one won't bind to the other's event. Attach each handler to the event of the
    /// operation actually called.
    /// </summary>
    public delegate void findDocument1CompletedEventHandler(object sender, findDocument1CompletedEventArgs e);
    public delegate void findDocumentByDigestCompletedEventHandler(object sender, findDocumentByDigestCompletedEventArgs e);
    public delegate void findProtocolCompletedEventHandler(object sender, findProtocolCompletedEventArgs e);
    public delegate void findDocumentByFolderCompletedEventHandler(object sender, findDocumentByFolderCompletedEventArgs e);
    public delegate void chiusuraGiornalieraCompletedEventHandler(object sender, chiusuraGiornalieraCompletedEventArgs e);
    public delegate void createRescueProtocolCompletedEventHandler(object sender, createRescueProtocolCompletedEventArgs e);
    public delegate void findRescueProtocolCompletedEventHandler(object sender, findRescueProtocolCompletedEventArgs e);
    public delegate void findRescueProtocol1CompletedEventHandler(object sender, findRescueProtocol1CompletedEventArgs e);
    public delegate void removeFolderCompletedEventHandler(object sender, removeFolderCompletedEventArgs e);
    public delegate void cancelFolderCompletedEventHandler(object sender, cancelFolderCompletedEventArgs e);
    public delegate void getFolderInfoCompletedEventHandler(object sender, getFolderInfoCompletedEventArgs e);
    public delegate void findFolderCompletedEventHandler(object sender, findFolderCompletedEventArgs e);
    public delegate void findFolder1CompletedEventHandler(object sender, findFolder1CompletedEventArgs e);
    public delegate void toggleOpenCloseCompletedEventHandler(object sender, toggleOpenCloseCompletedEventArgs e);
    public delegate void modifyDocumentInfoCompletedEventHandler(object sender, modifyDocumentInfoCompletedEventArgs e);
    public delegate void modifyProtocolInfoCompletedEventHandler(object sender, modifyProtocolInfoCompletedEventArgs e);
    public delegate void modifyFolderInfoCompletedEventHandler(object sender, modifyFolderInfoCompletedEventArgs e);

    /// <summary>
    /// Only the first slot of the reply array is read, here and in every class below, so any
    /// further values the array holds stay unread. No class outside this assembly can derive from
    /// it, because the only constructor is internal.
    /// </summary>
    public class getDocumentCompletedEventArgs : WebServiceCompletedEventArgs {
        /// <summary>
        /// Nothing is checked here: the array reference, exception and flag go straight to the
        /// base. A failed call may therefore pass a null or empty array, and no error surfaces
        /// until Result is read.
        /// </summary>
        internal getDocumentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Result is not cached: each read checks the outcome again and casts slot 0. If the call
        /// failed with a WebException, reading Result throws a TargetInvocationException whose
        /// InnerException is that WebException. On success, a null in slot 0 gives a null Result,
        /// and a non-string in slot 0 throws InvalidCastException.
        /// </summary>
        public string Result => this.Results<string>(0);
    }
    public class getAttachmentCompletedEventArgs : WebServiceCompletedEventArgs {
        internal getAttachmentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class addAttachmentCompletedEventArgs : WebServiceCompletedEventArgs {
        internal addAttachmentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class insertDocumentCompletedEventArgs : WebServiceCompletedEventArgs {
        internal insertDocumentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    /// <summary>
    /// The userState passed to this constructor reaches the base unchanged, and e.UserState returns
    /// it. It is how a handler tells apart two overlapping calls of the same operation, since both
    /// complete through the same event and argument type.
    /// </summary>
    public class insertInProtocolCompletedEventArgs : WebServiceCompletedEventArgs {
        internal insertInProtocolCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class insertOutProtocolCompletedEventArgs : WebServiceCompletedEventArgs {
        internal insertOutProtocolCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class insertProtoInEteroCompletedEventArgs : WebServiceCompletedEventArgs {
        internal insertProtoInEteroCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class insertOutProtocolEteroCompletedEventArgs : WebServiceCompletedEventArgs {
        internal insertOutProtocolEteroCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class removeDocumentCompletedEventArgs : WebServiceCompletedEventArgs {
        internal removeDocumentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class cancelProtocolCompletedEventArgs : WebServiceCompletedEventArgs {
        internal cancelProtocolCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class getProtocolInfoCompletedEventArgs : WebServiceCompletedEventArgs {
        internal getProtocolInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// After a cancelled call, reading Result throws InvalidOperationException even when an
        /// array was supplied. The cancelled flag is checked before the index is read; an error, if
        /// one was also recorded, is thrown in its place.
        /// </summary>
        public string Result => this.Results<string>(0);
    }
    public class getDocumentInfoCompletedEventArgs : WebServiceCompletedEventArgs {
        internal getDocumentInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class removeAttachmentCompletedEventArgs : WebServiceCompletedEventArgs {
        internal removeAttachmentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class createLinkCompletedEventArgs : WebServiceCompletedEventArgs {
        internal createLinkCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class removeLinkCompletedEventArgs : WebServiceCompletedEventArgs {
        internal removeLinkCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class createLinkFolderCompletedEventArgs : WebServiceCompletedEventArgs {
        internal createLinkFolderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class removeLinkFolderCompletedEventArgs : WebServiceCompletedEventArgs {
        internal removeLinkFolderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class getDocumentHistoryCompletedEventArgs : WebServiceCompletedEventArgs {
        internal getDocumentHistoryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class getHistoryCompletedEventArgs : WebServiceCompletedEventArgs {
        internal getHistoryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class findDocumentCompletedEventArgs : WebServiceCompletedEventArgs {
        internal findDocumentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class findDocument1CompletedEventArgs : WebServiceCompletedEventArgs {
        internal findDocument1CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class findDocumentByDigestCompletedEventArgs : WebServiceCompletedEventArgs {
        internal findDocumentByDigestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class findProtocolCompletedEventArgs : WebServiceCompletedEventArgs {
        internal findProtocolCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class findDocumentByFolderCompletedEventArgs : WebServiceCompletedEventArgs {
        internal findDocumentByFolderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    /// <summary>
    /// A handler that reads Result outside a try block lets a failed call's exception propagate out
    /// of the event handler itself. Catch it there, or test e.Error and e.Cancelled before reading.
    /// </summary>
    public class chiusuraGiornalieraCompletedEventArgs : WebServiceCompletedEventArgs {
        internal chiusuraGiornalieraCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class createRescueProtocolCompletedEventArgs : WebServiceCompletedEventArgs {
        internal createRescueProtocolCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class findRescueProtocolCompletedEventArgs : WebServiceCompletedEventArgs {
        internal findRescueProtocolCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class findRescueProtocol1CompletedEventArgs : WebServiceCompletedEventArgs {
        internal findRescueProtocol1CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class removeFolderCompletedEventArgs : WebServiceCompletedEventArgs {
        internal removeFolderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class cancelFolderCompletedEventArgs : WebServiceCompletedEventArgs {
        internal cancelFolderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class getFolderInfoCompletedEventArgs : WebServiceCompletedEventArgs {
        internal getFolderInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class findFolderCompletedEventArgs : WebServiceCompletedEventArgs {
        internal findFolderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class findFolder1CompletedEventArgs : WebServiceCompletedEventArgs {
        internal findFolder1CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    /// <summary>
    /// Every class here repeats the same two members and differs only in name. Code that handles
    /// several operations can take WebServiceCompletedEventArgs or AsyncCompletedEventArgs for the
    /// shared status, but Result is declared per class and can only be read through the concrete
    /// type.
    /// </summary>
    public class toggleOpenCloseCompletedEventArgs : WebServiceCompletedEventArgs {
        internal toggleOpenCloseCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class modifyDocumentInfoCompletedEventArgs : WebServiceCompletedEventArgs {
        internal modifyDocumentInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class modifyProtocolInfoCompletedEventArgs : WebServiceCompletedEventArgs {
        internal modifyProtocolInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result => this.Results<string>(0);
    }
    public class modifyFolderInfoCompletedEventArgs : WebServiceCompletedEventArgs {
        internal modifyFolderInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A new operation with a non-string reply needs a Result with the matching T. Reading an
        /// out parameter means passing its position, 1 for the first, because the return value
        /// holds 0.
        /// </summary>
        public string Result => this.Results<string>(0);
    }
}
