/*
 * Drives the program's generated SOAP clients through send and receive jobs against services
 * hosted by QuickServices. The host keeps what arrives in a temporary folder and exposes it
 * through Schede, Risultati and SchedeValtavia. xUnit creates a new instance for each test, so
 * each test gets its own folder and host, which are disposed and deleted afterwards. Client points
 * any generated client family at the same UrlQuick endpoint with credentials. Each test then
 * checks both the counts the service returns and what it stored.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web.Services.Protocols;
using Microsoft.Web.Services2.Dime;
using Xunit;

namespace Quick_Dislipidemie_2.Tests
{
    // Each send and receive job through the program's own clients, against the stand-in servers.
    public class WebServiceTests : IDisposable
    {
        /// <summary>
        /// The folder name is unique per instance, and Dispose checks that the folder exists before
        /// deleting it because it may never have been created.
        /// </summary>
        private readonly string cartella = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly QuickServices.QuickServices servizi;

        public WebServiceTests()
        {
            ItalianCulture.Set();
            servizi = new QuickServices.QuickServices(cartella);
        }

        public void Dispose()
        {
            servizi.Dispose();
            if (Directory.Exists(cartella))
                Directory.Delete(cartella, true);
        }

        /// <summary>
        /// The method is generic over SoapHttpClientProtocol so that one helper configures every
        /// generated client type and returns it for use inside an expression.
        /// </summary>
        private T Client<T>(T client) where T : SoapHttpClientProtocol
        {
            client.Url = servizi.UrlQuick;
            client.Credentials = new NetworkCredential("mmg", "password");
            client.PreAuthenticate = true;
            return client;
        }

        /// <summary>
        /// ColesteroloTotaleSpecified must be true for the XML serializer to emit the optional
        /// decimal; without it the value would not be sent.
        /// </summary>
        private static QuadeMex.SchedaDislipidemie Scheda(string codiceFiscale, DateTime dataVisita)
        {
            return new QuadeMex.SchedaDislipidemie { versione = "1.0", CodiceFiscale = codiceFiscale, Cognome = "Rossi", DataVisita = dataVisita, ColesteroloTotale = 212.5m, ColesteroloTotaleSpecified = true };
        }

        [Fact]
        public void SchedeInviate_SiRicevonoPerCodiceFiscaleENelPeriodo()
        {
            var quick = Client(new QuadeMex.Quick());
            var header = new QuadeMex.Header { tipoMessaggioQuick = "SchedaDislipidemie", versione = "1.0" };
            // Two records share one fiscal code, one inside 2024 and one in 2023, and a third
            // belongs to another patient. The later query must therefore filter on both the fiscal
            // code and the period.
            var body = new QuadeMex.MessaggioQuickBody { Items = new object[] { Scheda("RSSMRA60A01H501U", new DateTime(2024, 3, 5)), Scheda("RSSMRA60A01H501U", new DateTime(2023, 1, 9)), Scheda("BNCLGU55B02F205X", new DateTime(2024, 3, 6)) } };
            Assert.Equal(3, quick.inviaMessaggio(header, body, out _, out int registrate, out _));
            Assert.Equal(3, registrate);

            // The records are read back through a separately generated client, so the decimal and
            // the date must round-trip between the two schemas.
            Client(new QuadeMex_Symenix.Quick_Symenix()).richiediSchede("SchedaDislipidemie", "1.0", "RSSMRA60A01H501U", new DateTime(2024, 1, 1), true, new DateTime(2024, 12, 31), true,
                out int trovate, out _, out int inviate, out _, out QuadeMex_Symenix.risultatoRichiestaSchedeSchede schede, out QuadeMex_Symenix.ErroreQuick errore);

            var ricevuta = schede.Items.Cast<QuadeMex_Symenix.SchedaDislipidemie>().Single();
            // Only the 5 March 2024 record matches: the 2023 visit is outside the period, and the
            // other record belongs to another patient.
            Assert.Equal(new[] { 1, 1 }, new[] { trovate, inviate });
            Assert.Null(errore);
            Assert.Equal(new DateTime(2024, 3, 5), ricevuta.DataVisita);
            Assert.Equal(212.5m, ricevuta.ColesteroloTotale);
        }

        [Fact]
        public void RisultatiAudit_SonoRegistrati()
        {
            // Optional counts such as TotaleAssistiti need their Specified flag set to be sent.
            var risultati = new QuadeMex_Test.RisultatiDislipidemieAudit
            {
                versione = "1.0",
                Totali = new[] { new QuadeMex_Test.RisultatiDislipidemieAuditTotali { TotalePazientiGestitiQuick = 40, TotaleAssistiti = 1500, TotaleAssistitiSpecified = true } },
                Eta = new[] { new QuadeMex_Test.RisultatiDislipidemieAuditEta { NumeroRilevazioneEta = 38, EtaMedia = 61.5m } },
                Fumo = new[] { new QuadeMex_Test.RisultatiDislipidemieAuditFumo { NumeroPazientiFumatori = 7 } }
            };
            var header = new QuadeMex_Test.Header { tipoMessaggioQuick = "RisultatiDislipidemieAudit", versione = "1.0" };

            int inviati = Client(new QuadeMex_Test.QuickTest()).inviaMessaggio(header, new QuadeMex_Test.MessaggioQuickBody { Items = new object[] { risultati } }, out _, out int registrati, out _);

            Assert.Equal(new[] { 1, 1 }, new[] { inviati, registrati });
            var ricevuti = servizi.Risultati.Single();
            // Each named field must appear exactly once in the stored element. EtaMedia is
            // expected with a dot decimal despite it-IT, because XML serialization does not follow
            // the thread culture.
            Assert.Equal(new[] { "1500", "61.5", "7" }, new[] { "TotaleAssistiti", "EtaMedia", "NumeroPazientiFumatori" }.Select(n => ricevuti.Descendants(n).Single().Value));
        }

        [Fact]
        public void SchedaSingola_ERegistrata()
        {
            var scheda = new QuadeMex_Singola.SchedaDislipidemie { versione = "1.0", CodiceFiscale = "RSSMRA60A01H501U", DataVisita = new DateTime(2024, 3, 5), Eta = 64, EtaSpecified = true };
            // The header period is the visit date itself.
            var header = new QuadeMex_Singola.Header { tipoMessaggioQuick = "SchedaDislipidemie", dataInizio = scheda.DataVisita, dataFine = scheda.DataVisita, versione = "1.0" };

            int inviate = Client(new QuadeMex_Singola.QuickSingola()).inviaSchedaSingola(header, new QuadeMex_Singola.MessaggioSchedaSingolaBody { Item = scheda }, out _, out int registrate, out _);

            Assert.Equal(new[] { 1, 1 }, new[] { inviate, registrate });
            // Eta arrives only because EtaSpecified was set.
            Assert.Equal("64", servizi.Schede.Single().Element("Eta").Value);
        }

        [Fact]
        public void SchedaSenzaCodiceFiscale_TornaErroreQuick()
        {
            var header = new QuadeMex_Test.Header { tipoMessaggioQuick = "SchedaDislipidemie", versione = "1.0" };
            // No CodiceFiscale is set, so the service must drop the record and report an error
            // instead of storing it.
            var scheda = new QuadeMex_Test.SchedaDislipidemie { versione = "1.0", DataVisita = DateTime.Today };

            Client(new QuadeMex_Test.QuickTest()).inviaMessaggio(header, new QuadeMex_Test.MessaggioQuickBody { Items = new object[] { scheda } }, out int eliminate, out int registrate, out QuadeMex_Test.ErroreQuick[] errori);

            // The rejection shows in three places: the eliminated count, the error array and an
            // empty Schede store.
            Assert.Equal(new[] { 1, 0 }, new[] { eliminate, registrate });
            Assert.Equal("Q01", errori.Single().codice);
            Assert.Empty(servizi.Schede);
        }

        [Fact]
        public void ErroreDelServer_ArrivaInErrorDelCompleted()
        {
            var quick = Client(new QuadeMex.Quick());
            QuadeMex.inviaMessaggioCompletedEventArgs esito = null;
            var fatto = new ManualResetEventSlim();
            // The completion handler can run on another thread, so the test waits on the event;
            // the async call itself returns at once.
            quick.inviaMessaggioCompleted += (s, e) => { esito = e; fatto.Set(); };

            quick.inviaMessaggioAsync(new QuadeMex.Header { tipoMessaggioQuick = "Sconosciuto", versione = "1.0" }, new QuadeMex.MessaggioQuickBody { Items = new object[0] });

            // The 20-second wait bounds the test if completion never fires.
            Assert.True(fatto.Wait(20000));
            // A server fault is delivered as a SoapException in Error instead of being thrown, and
            // its message must name the unknown message type.
            Assert.Contains("Sconosciuto", Assert.IsType<SoapException>(esito.Error).Message);
        }

        [Fact]
        public void ServiziDocumenti_RegistranoLaSchedaConEntrambiGliAllegati()
        {
            // The attachments read these files from disk, so the folder must exist before they are
            // written.
            Directory.CreateDirectory(cartella);
            string xml = Path.Combine(cartella, "scheda.xml"), metadata = Path.Combine(cartella, "metadata.properties");
            File.WriteAllText(xml, "<SchedaDislipidemie><CodicePaziente>42</CodicePaziente></SchedaDislipidemie>");
            File.WriteAllText(metadata, "CODICE_MMG=123456");
            // AggiungiServizioDocumenti registers a document service for the given address and
            // returns the URL that the client then sends to.
            var torlevio = new it.torlevio.www.DMSDocService { Url = servizi.AggiungiServizioDocumenti("https://www.torlevio.it:8443/dms/services/DMSDoc") };
            var raltaria = new Raltaria.DMSDocService { Url = servizi.AggiungiServizioDocumenti("https://dms.records.example/DocWS/services/DMSDoc") };
            // This third client shares the second URL but gets only the XML attachment.
            var senzaMetadata = new Raltaria.DMSDocService { Url = raltaria.Url };
            // Every client gets the XML file, and all but senzaMetadata also get the metadata
            // file. The attachments go on RequestSoapContext for the client's next call.
            foreach (var client in new Microsoft.Web.Services2.WebServicesClientProtocol[] { torlevio, raltaria, senzaMetadata })
                foreach (string file in client == senzaMetadata ? new[] { xml } : new[] { xml, metadata })
                    client.RequestSoapContext.Attachments.Add(new DimeAttachment("text/xml", TypeFormat.MediaType, file));
            string[] metDCM = { "metadata.properties" };

            // Completions arrive on other threads, and the blocking collection lets the test take
            // exactly two of them with a timeout. Each result is stored as a function so that
            // reading e.Result, which throws if the call failed, happens on the test thread.
            var esiti = new System.Collections.Concurrent.BlockingCollection<Func<string>>();
            torlevio.insertProtoInEteroCompleted += (s, e) => esiti.Add(() => e.Result);
            raltaria.insertProtoInEteroCompleted += (s, e) => esiti.Add(() => e.Result);

            // Both calls run at the same time, so their results are taken in whatever order they
            // finish and checked the same way.
            torlevio.insertProtoInEteroAsync("CLASS_025", null, null, "scheda.xml", metDCM);
            raltaria.insertProtoInEteroAsync("CLASS_025", null, null, "scheda.xml", metDCM);

            for (int i = 0; i < 2; i++)
            {
                Assert.True(esiti.TryTake(out var esito, 20000));
                Assert.Contains("<ExitCode>0</ExitCode>", esito());
            }
            // This call is synchronous, and without the metadata attachment the service must
            // answer with exit code 1.
            Assert.Contains("<ExitCode>1</ExitCode>", senzaMetadata.insertProtoInEtero("CLASS_025", null, null, "scheda.xml", metDCM));

            // Only the two accepted submissions leave a directory, each holding both attachments
            // under their file names.
            var registrati = Directory.GetDirectories(cartella);
            Assert.Equal(2, registrati.Length);
            foreach (string documento in registrati)
                Assert.Equal(new[] { File.ReadAllText(xml), "CODICE_MMG=123456" }, new[] { "scheda.xml", "metadata.properties" }.Select(n => File.ReadAllText(Path.Combine(documento, n))));
        }

        [Fact]
        public void Valtavia_AccettaLaSchedaORispondeConLErroreDellXml()
        {
            var valtavia = new Valtavia.SetDislipidemie { Url = servizi.UrlValtavia };

            // A well-formed XML string must be accepted and a truncated one must get a result
            // other than ok; only the first is expected in the store.
            Assert.Equal("ok", valtavia.CallSetDislipidemie("<SchedaDislipidemie><Eta>64</Eta></SchedaDislipidemie>", "123456", "1.0").RESULT);
            Assert.NotEqual("ok", valtavia.CallSetDislipidemie("<SchedaDislipidemie><Eta>", "123456", "1.0").RESULT);
            Assert.Equal("64", servizi.SchedeValtavia.Single().Value.Root.Element("Eta").Value);
        }
    }
}
