/*
 * Tests that Assistito and AssistitoConFarmaci build a patient visit record from a
 * SchedaDislipidemie XElement. They cover numbers written with comma or dot decimals, mixed-case
 * sex and boolean text, an Italian-format visit date, and missing or unreadable values that should
 * read as blank. They also cover de-duplication through three comparers. xUnit builds a new class
 * instance for each test, so the constructor sets it-IT before every test. The one test that
 * switches the thread to en-US restores it-IT in a finally block, so later tests on that thread
 * see it-IT again.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Quick_Dislipidemie_2.Tests
{
    public class AssistitoTests
    {
        public AssistitoTests() { ItalianCulture.Set(); }

        /// <summary>
        /// Builds the minimal record that every test shares: fiscal code, first name, author and a
        /// fixed surname, with any extra child elements appended after them. Passing no extras
        /// yields a record with only those four fields.
        /// </summary>
        private static XElement Scheda(string cf, string nome, string autore, params XElement[] extra) =>
            new XElement("SchedaDislipidemie",
                new XElement("CodiceFiscale", cf), new XElement("Nome", nome),
                new XElement("Cognome", "Rossi"), new XElement("Autore", autore), extra);

        [Fact]
        public void ReadsAVisitRecordWrittenWithCommaOrDotDecimals()
        {
            // Both decimal forms appear on purpose: 212.5 with a dot and 48,5 with a comma must
            // both read as the same kind of double under it-IT.
            var a = new Assistito(Scheda("RSSMRA50A01H501U", "Mario", "Dott. Bianchi",
                new XElement("Eta", "62"), new XElement("Sesso", "m"),
                new XElement("ColesteroloTotale", "212.5"), new XElement("ColesteroloHDL", "48,5"),
                new XElement("Fumo", "true"), new XElement("Diabete", "False"),
                new XElement("LivelloRCVPreTrattamento", "Alto"),
                new XElement("DataVisita", "15/03/2024")));

            Assert.Equal(62, a.Età);
            // The sex is written in lower case and is expected back in upper case.
            Assert.Equal("M", a.Sesso);
            Assert.Equal(212.5, a.ColesteroloTotale);
            Assert.Equal(48.5, a.ColesteroloHDL);
            Assert.True(a.Fumo);
            // Diabete is kept as text, so a recognised value such as False comes back unchanged,
            // while Fumo becomes a bool.
            Assert.Equal("False", a.Diabete);
            Assert.Equal("Alto", a.RCVPreTrattamento);
            Assert.Equal(new DateTime(2024, 3, 15), a.DataVisita);
            // The parsed date is rendered back as dd/MM/yyyy.
            Assert.Equal("15/03/2024", a.DataVisitaString);
        }

        [Fact]
        public void DecimalsReadTheSameOnAMachineWithDotDecimals()
        {
            // Switching to en-US before building anything checks that parsing does not follow the
            // thread culture: the comma in 48,5 and the dot in 80.5 must both survive.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            var scheda = Scheda("X", "Mario", "A", new XElement("ColesteroloHDL", "48,5"), new XElement("Peso", "80.5"));
            try
            {
                var conFarmaci = new AssistitoConFarmaci(scheda);
                Assert.Equal(48.5, new Assistito(scheda).ColesteroloHDL);
                Assert.Equal(48.5, conFarmaci.ColesteroloHDL);
                Assert.Equal(80.5, conFarmaci.Peso);
            }
            finally { ItalianCulture.Set(); }
        }

        [Fact]
        public void MissingOrEmptyElementsReadAsBlankNotAsZero()
        {
            // Each value here is either empty or outside what the reader accepts, such as forse
            // for Diabete and altissimo for the risk level; all of them are expected to come back
            // blank.
            var a = new Assistito(Scheda("X", "Mario", "A",
                new XElement("ColesteroloLDL", ""), new XElement("Diabete", "forse"),
                new XElement("LivelloRCVPreTrattamento", "altissimo"), new XElement("DataVisita", "")));

            // An empty number becomes NaN and its string form is empty, so a blank field is not
            // shown as 0. Eta, which is absent altogether, reads the same way.
            Assert.True(double.IsNaN(a.ColesteroloLDL));
            Assert.Equal(string.Empty, a.ColesteroloLDLString);
            Assert.Equal(string.Empty, a.EtaString);
            Assert.Equal(string.Empty, a.Diabete);
            // Fumo has no blank state: a missing element reads as false.
            Assert.False(a.Fumo);
            Assert.Equal(string.Empty, a.RCVPreTrattamento);
            Assert.Equal(string.Empty, a.DataVisitaString);
        }

        [Fact]
        public void ComparersKeepOneRecordPerPatientAndPerAuthor()
        {
            // Three records share fiscal code CF1: one differs only in the case of the name and
            // one only in the author.
            var schede = new[]
            {
                new Assistito(Scheda("CF1", "Mario", "A")),
                new Assistito(Scheda("CF1", "Mario", "B")),
                new Assistito(Scheda("CF1", "mario", "A")),
                new Assistito(Scheda("CF2", "Luigi", "A")),
            };

            // Three patients out of four means the patient comparer ignores the author but treats
            // Mario and mario under CF1 as different. The author comparer keeps the first record
            // per author in first-seen order, giving A then B.
            Assert.Equal(3, schede.Distinct(new AssistitiComparer()).Count());
            Assert.Equal(new[] { "A", "B" }, schede.Distinct(new AutoreComparer()).Select(s => s.Autore));
        }

        [Fact]
        public void RecordWithDrugsReadsTheFarmacoListAndKeepsOnePerPatient()
        {
            // The first drug has every field. The second has only a name and a non-numeric
            // quantity, which is expected to read as 0 rather than fail.
            var conFarmaci = Scheda("CF1", "Mario", "A", new XElement("Peso", "80.5"),
                new XElement("Farmaci",
                    new XElement("Farmaco", new XElement("nome_prescrizione", "TORVASTATINA 20MG"),
                        new XElement("data_prescrizione", "02/01/2024"), new XElement("quantita", "2"),
                        new XElement("farmaco_continuativo", "TRUE")),
                    new XElement("Farmaco", new XElement("nome_prescrizione", "EZETIMIBE"),
                        new XElement("quantita", "molti"))));
            var a = new AssistitoConFarmaci(conFarmaci);
            // This record has the same patient and a different author, with no weight and no
            // Farmaci element at all.
            var senza = new AssistitoConFarmaci(Scheda("CF1", "Mario", "B"));

            Assert.Equal(80.5, a.Peso);
            Assert.Equal(2, a.Farmaci.Count);
            Assert.Equal("TORVASTATINA 20MG", a.Farmaci[0].NomePrescrizione);
            Assert.Equal("02/01/2024", a.Farmaci[0].DataPrescrizioneString);
            Assert.Equal(2, a.Farmaci[0].Quantita);
            Assert.True(a.Farmaci[0].FarmacoContinuativo);
            Assert.Equal(0, a.Farmaci[1].Quantita);
            // Without a Farmaci element the list stays null rather than empty, so code reading
            // Farmaci has to check for null.
            Assert.Null(senza.Farmaci);
            // The two records differ in author, weight and drugs, yet they must still count as one
            // patient.
            Assert.Single(new[] { a, senza }.Distinct(new AssistitiConFarmaciComparer()));
        }
    }
}
