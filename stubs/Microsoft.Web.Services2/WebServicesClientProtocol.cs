// Stand-in for Web Services Enhancements 2.0 (Microsoft.Web.Services2.dll): the client protocol
// the document-service proxies derive from and the SOAP context that carries their attachments.
// A request made while attachments are present goes out as a DIME message (application/dime):
// the SOAP envelope first, then one record per attachment. Without attachments it stays plain SOAP.
using System;
using System.IO;
using System.Net;
using Microsoft.Web.Services2.Dime;

namespace Microsoft.Web.Services2
{
    public class SoapContext
    {
        public DimeAttachmentCollection Attachments { get; } = new DimeAttachmentCollection();
    }

    public class WebServicesClientProtocol : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public SoapContext RequestSoapContext { get; } = new SoapContext();

        protected override WebRequest GetWebRequest(Uri uri)
        {
            return new SoapWebRequest((HttpWebRequest)base.GetWebRequest(uri), RequestSoapContext);
        }
    }

    /// <summary>
    /// Keeps the envelope the protocol writes and sends it, framed in DIME when the context holds
    /// attachments, once the response is asked for.
    /// </summary>
    internal class SoapWebRequest : WebRequest
    {
        private readonly HttpWebRequest request;
        private readonly SoapContext context;
        private readonly MemoryStream envelope = new MemoryStream();

        internal SoapWebRequest(HttpWebRequest request, SoapContext context)
        {
            this.request = request;
            this.context = context;
        }

        public override string Method { get => request.Method; set => request.Method = value; }
        public override string ContentType { get => request.ContentType; set => request.ContentType = value; }
        /// <summary>
        /// The length the SOAP protocol sets is dropped on purpose. The wrapped HttpWebRequest is
        /// then not held to the envelope's size when DIME framing makes the body longer.
        /// </summary>
        public override long ContentLength { get => request.ContentLength; set { } }
        public override WebHeaderCollection Headers { get => request.Headers; set => request.Headers = value; }
        public override Uri RequestUri => request.RequestUri;
        public override ICredentials Credentials { get => request.Credentials; set => request.Credentials = value; }
        public override bool UseDefaultCredentials { get => request.UseDefaultCredentials; set => request.UseDefaultCredentials = value; }
        public override bool PreAuthenticate { get => request.PreAuthenticate; set => request.PreAuthenticate = value; }
        public override int Timeout { get => request.Timeout; set => request.Timeout = value; }
        public override IWebProxy Proxy { get => request.Proxy; set => request.Proxy = value; }
        public override string ConnectionGroupName { get => request.ConnectionGroupName; set => request.ConnectionGroupName = value; }
        public override void Abort() => request.Abort();

        /// <summary>
        /// The protocol's envelope only gathers in this memory buffer. Nothing reaches the server
        /// until GetResponse or BeginGetResponse calls Send, unlike a plain HttpWebRequest, whose
        /// request stream writes to the connection.
        /// </summary>
        public override Stream GetRequestStream() => envelope;

        /// <summary>
        /// This completes at once on the caller's thread, and the callback runs before the method
        /// returns.
        /// </summary>
        public override IAsyncResult BeginGetRequestStream(AsyncCallback callback, object state)
        {
            var done = new System.Threading.Tasks.TaskCompletionSource<Stream>(state);
            done.SetResult(envelope);
            callback?.Invoke(done.Task);
            return done.Task;
        }

        public override Stream EndGetRequestStream(IAsyncResult asyncResult) => ((System.Threading.Tasks.Task<Stream>)asyncResult).Result;

        public override WebResponse GetResponse()
        {
            Send();
            return request.GetResponse();
        }

        public override IAsyncResult BeginGetResponse(AsyncCallback callback, object state)
        {
            Send();
            return request.BeginGetResponse(callback, state);
        }

        public override WebResponse EndGetResponse(IAsyncResult asyncResult) => request.EndGetResponse(asyncResult);

        private void Send()
        {
            byte[] soap = envelope.ToArray();
            if (context.Attachments.Count > 0)
                request.ContentType = "application/dime";
            using (Stream output = request.GetRequestStream())
            {
                if (context.Attachments.Count == 0)
                {
                    output.Write(soap, 0, soap.Length);
                    return;
                }
                DimeWriter.WriteRecord(output, true, false, TypeFormat.Uri, "http://schemas.xmlsoap.org/soap/envelope/", "uuid:" + Guid.NewGuid(), soap);
                for (int i = 0; i < context.Attachments.Count; i++)
                {
                    DimeAttachment attachment = context.Attachments[i];
                    var data = new MemoryStream();
                    attachment.Stream.Position = 0;
                    attachment.Stream.CopyTo(data);
                    DimeWriter.WriteRecord(output, false, i == context.Attachments.Count - 1, attachment.TypeFormat, attachment.Type, attachment.Id, data.ToArray());
                }
            }
        }
    }
}
