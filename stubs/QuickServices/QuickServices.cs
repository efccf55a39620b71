// Stand-in for the three servers the program sends to, which can't be had: the regional Quick
// service (inviaMessaggio, inviaSchedaSingola, richiediSchede), the document services of
// TorleVio and Raltaria (insertProtoInEtero, a record with its files as DIME attachments) and
// the Valtavia service (CallSetDislipidemie). One HttpListener on 127.0.0.1 serves them all, keeps
// what it receives (in memory, and under its folder) and answers from it. The tests start it
// in-process at a free port; Program starts it at the addresses of App.config.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace QuickServices
{
    public sealed class QuickServices : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        private static readonly XNamespace Quademex = "http://www.quademex.it";
        private const string Encoding = "http://schemas.xmlsoap.org/soap/encoding/";

        private readonly HttpListener listener = new HttpListener();
        private readonly List<XNamespace> serviziDocumenti = new List<XNamespace>();
        private readonly string cartellaDocumenti;

        /// <summary>The records the Quick service has registered.</summary>
        public List<XElement> Schede { get; } = new List<XElement>();
        /// <summary>The audit results the Quick service has registered.</summary>
        public List<XElement> Risultati { get; } = new List<XElement>();
        /// <summary>The records Valtavia has accepted, by physician code.</summary>
        public List<KeyValuePair<string, XDocument>> SchedeValtavia { get; } = new List<KeyValuePair<string, XDocument>>();

        public string Url { get; }
        public string UrlQuick => Url + "quick";
        public string UrlValtavia => Url + "valtavia";

        /// <summary>
        /// Starts the services at the given port (0: a free one); what they receive is kept under
        /// cartellaDocumenti.
        /// </summary>
        public QuickServices(string cartellaDocumenti, int numeroPorta = 0)
        {
            this.cartellaDocumenti = cartellaDocumenti;
            var porta = new TcpListener(IPAddress.Loopback, numeroPorta);
            porta.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)porta.LocalEndpoint).Port + "/";
            porta.Stop();
            listener.Prefixes.Add(Url);
            listener.AuthenticationSchemeSelectorDelegate = r => r.Url.AbsolutePath == "/quick" ? AuthenticationSchemes.Basic : AuthenticationSchemes.Anonymous;
            listener.Start();
            new Thread(Ascolta) { IsBackground = true }.Start();
        }

        /// <summary>A document service answering in the namespace its clients expect; returns its address.</summary>
        public string AggiungiServizioDocumenti(string namespaceRisposta)
        {
            serviziDocumenti.Add(namespaceRisposta);
            return Url + "dms" + (serviziDocumenti.Count - 1);
        }

        public void Dispose() => listener.Close();

        private void Ascolta()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                Rispondi(context);
            }
        }

        private void Rispondi(HttpListenerContext context)
        {
            XElement risposta;
            int stato = 200;
            try
            {
                var richiesta = new MemoryStream();
                context.Request.InputStream.CopyTo(richiesta);
                string percorso = context.Request.Url.AbsolutePath;
                if (percorso == "/quick")
                    risposta = Quick(Corpo(richiesta.ToArray()));
                else if (percorso == "/valtavia")
                    risposta = Valtavia(Corpo(richiesta.ToArray()));
                else if (percorso.StartsWith("/dms"))
                    risposta = Documenti(serviziDocumenti[int.Parse(percorso.Substring(4))], context.Request.ContentType, richiesta.ToArray());
                else
                    throw new InvalidOperationException("Servizio inesistente: " + percorso);
                Conserva();
            }
            catch (Exception ex)
            {
                stato = 500;
                risposta = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message), new XElement("detail"));
            }
            var envelope = new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", Soap), new XAttribute(XNamespace.Xmlns + "xsi", Xsi),
                new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
                new XElement(Soap + "Body", risposta));
            byte[] dati = new UTF8Encoding(false).GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = stato;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = dati.Length;
            context.Response.OutputStream.Write(dati, 0, dati.Length);
            context.Response.Close();
        }

        /// <summary>Writes the kept records, audit results and Valtavia records under the folder.</summary>
        private void Conserva()
        {
            Directory.CreateDirectory(cartellaDocumenti);
            new XElement("Schede", Schede).Save(Path.Combine(cartellaDocumenti, "Schede.xml"));
            new XElement("Risultati", Risultati).Save(Path.Combine(cartellaDocumenti, "Risultati.xml"));
            new XElement("SchedeValtavia", SchedeValtavia.Select(s => new XElement("SchedaValtavia", new XAttribute("CODM", s.Key ?? ""), s.Value.Root)))
                .Save(Path.Combine(cartellaDocumenti, "SchedeValtavia.xml"));
        }

        /// <summary>The first element of the SOAP body: the operation and its parameters.</summary>
        private static XElement Corpo(byte[] envelope) => XDocument.Load(new MemoryStream(envelope)).Root.Element(Soap + "Body").Elements().First();

        /// <summary>The value of an RPC-encoded parameter; an array (href to a multi-ref) as its items.</summary>
        private static string[] Parametro(XElement operazione, string nome)
        {
            XElement valore = operazione.Elements().FirstOrDefault(e => e.Name.LocalName == nome);
            if (valore == null || (string)valore.Attribute(Xsi + "nil") == "true")
                return null;
            string href = (string)valore.Attribute("href");
            if (href == null)
                return new[] { valore.Value };
            return operazione.Parent.Elements().First(e => (string)e.Attribute("id") == href.Substring(1)).Elements().Select(e => e.Value).ToArray();
        }

        private static string Valore(XElement elemento, string nome) => elemento.Elements().FirstOrDefault(e => e.Name.LocalName == nome)?.Value;

        private XElement Quick(XElement messaggio)
        {
            if (messaggio.Name.LocalName == "messaggioRichiestaSchede")
                return RichiediSchede(messaggio);
            string tipo = Valore(messaggio.Elements().First(e => e.Name.LocalName == "header"), "tipoMessaggioQuick");
            if (tipo != "SchedaDislipidemie" && tipo != "RisultatiDislipidemieAudit")
                throw new InvalidOperationException("Tipo messaggio non previsto: " + tipo);
            var elementi = messaggio.Elements().First(e => e.Name.LocalName == "body").Elements().ToList();
            var errori = new List<XElement>();
            for (int i = 0; i < elementi.Count; i++)
            {
                if (elementi[i].Name.LocalName == "risultatiDislipidemieAudit")
                    Risultati.Add(elementi[i]);
                else if (string.IsNullOrEmpty(Valore(elementi[i], "CodiceFiscale")))
                    errori.Add(ErroreQuick(new XElement("erroreQuick"), "Q01", "Scheda senza codice fiscale", "La scheda non è stata registrata", i + 1));
                else
                    Schede.Add(elementi[i]);
            }
            return new XElement(Quademex + "risultatoElaborazioneQuick",
                new XElement("quickInviati", elementi.Count),
                new XElement("quickEliminati", errori.Count),
                new XElement("quickRegistratiCorrettamente", elementi.Count - errori.Count),
                errori);
        }

        private static XElement ErroreQuick(XElement errore, string codice, string descrizione, string dettaglio, int numero)
        {
            errore.Add(new XElement(Quademex + "codice", codice), new XElement(Quademex + "descrizione", descrizione),
                new XElement(Quademex + "dettaglio", dettaglio), new XElement(Quademex + "numeroQuick", numero));
            return errore;
        }

        /// <summary>The kept records of the patient asked for (all, when none is) with the visit in the period.</summary>
        private XElement RichiediSchede(XElement messaggio)
        {
            string assistito = Valore(messaggio, "assistito");
            DateTime inizio = DateTime.Parse(Valore(messaggio, "dataInizio")), fine = DateTime.Parse(Valore(messaggio, "dataFine"));
            var trovate = Schede.Where(s => (assistito == null || Valore(s, "CodiceFiscale") == assistito)
                && DateTime.Parse(Valore(s, "DataVisita")).Date >= inizio && DateTime.Parse(Valore(s, "DataVisita")).Date <= fine).ToList();
            return new XElement(Quademex + "risultatoRichiestaSchede",
                new XElement(Quademex + "schedeTrovate", trovate.Count),
                new XElement(Quademex + "schedeInviate", trovate.Count),
                new XElement(Quademex + "schede", trovate.Select(s => new XElement(Quademex + "schedaDislipidemie", s.Attributes(), s.Elements()))),
                trovate.Count == 0 ? ErroreQuick(new XElement(Quademex + "erroreQuick"), "Q02", "Nessuna scheda trovata", "Nessuna scheda per i criteri richiesti", 0) : null);
        }

        /// <summary>
        /// insertProtoInEtero: a DIME message, the envelope first and then the file named by
        /// filename and those named by filenames, in that order. The files are kept in a folder of
        /// their own; the answer's ExitCode is 0, or 1 when a file is missing.
        /// </summary>
        private XElement Documenti(XNamespace namespaceRisposta, string contentType, byte[] richiesta)
        {
            List<byte[]> record = contentType.StartsWith("application/dime") ? LeggiDime(richiesta) : new List<byte[]> { richiesta };
            XElement operazione = Corpo(record[0]);
            if (operazione.Name.LocalName != "insertProtoInEtero")
                throw new InvalidOperationException("Operazione non disponibile: " + operazione.Name.LocalName);
            var nomi = new[] { Parametro(operazione, "filename")?[0] }.Concat(Parametro(operazione, "filenames") ?? new string[0]).ToList();
            string esito;
            if (record.Count - 1 < nomi.Count)
                esito = "<Risposta><ExitCode>1</ExitCode><Messaggio>Allegato mancante: " + nomi[record.Count - 1] + "</Messaggio></Risposta>";
            else
            {
                string codice = Guid.NewGuid().ToString("N");
                string cartella = Directory.CreateDirectory(Path.Combine(cartellaDocumenti, codice)).FullName;
                for (int i = 0; i < nomi.Count; i++)
                    File.WriteAllBytes(Path.Combine(cartella, Path.GetFileName(nomi[i])), record[i + 1]);
                esito = "<Risposta><ExitCode>0</ExitCode><CodiceDocumento>" + codice + "</CodiceDocumento></Risposta>";
            }
            return new XElement(namespaceRisposta + "insertProtoInEteroResponse",
                new XAttribute(Soap + "encodingStyle", Encoding),
                new XElement("insertProtoInEteroReturn", new XAttribute(Xsi + "type", "xsd:string"), esito));
        }

        /// <summary>The DATA of each DIME record (12-byte header; OPTIONS, ID, TYPE and DATA padded to 4 bytes).</summary>
        private static List<byte[]> LeggiDime(byte[] messaggio)
        {
            var record = new List<byte[]>();
            int posizione = 0;
            bool fine = false;
            while (!fine)
            {
                fine = (messaggio[posizione] & 0x02) != 0;
                int opzioni = messaggio[posizione + 2] << 8 | messaggio[posizione + 3];
                int id = messaggio[posizione + 4] << 8 | messaggio[posizione + 5];
                int tipo = messaggio[posizione + 6] << 8 | messaggio[posizione + 7];
                int dati = messaggio[posizione + 8] << 24 | messaggio[posizione + 9] << 16 | messaggio[posizione + 10] << 8 | messaggio[posizione + 11];
                posizione += 12 + Allinea(opzioni) + Allinea(id) + Allinea(tipo);
                record.Add(messaggio.Skip(posizione).Take(dati).ToArray());
                posizione += Allinea(dati);
            }
            return record;
        }

        private static int Allinea(int lunghezza) => (lunghezza + 3) / 4 * 4;

        /// <summary>CallSetDislipidemie: keeps SCHEDAXML when it parses; RESULT is "ok" or the parse error.</summary>
        private XElement Valtavia(XElement operazione)
        {
            string scheda = Parametro(operazione, "SCHEDAXML")?[0], esito = "ok";
            try
            {
                SchedeValtavia.Add(new KeyValuePair<string, XDocument>(Parametro(operazione, "CODM")?[0], XDocument.Parse(scheda)));
            }
            catch (Exception ex)
            {
                esito = ex.Message;
            }
            XNamespace ns = operazione.Name.Namespace;
            return new XElement(ns + "CallSetDislipidemieResponse",
                new XAttribute(Soap + "encodingStyle", Encoding), new XAttribute(XNamespace.Xmlns + "ns1", ns),
                new XElement("RESULT", new XAttribute(Xsi + "type", "ns1:Dislipidemie"),
                    new XElement("SCHEDAXML", new XAttribute(Xsi + "type", "xsd:string"), scheda),
                    new XElement("RESULT", new XAttribute(Xsi + "type", "xsd:string"), esito)));
        }
    }
}
