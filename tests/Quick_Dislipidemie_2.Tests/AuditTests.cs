using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Quick_Dislipidemie_2.Tests
{
    // The audit indicators themselves are computed inside the Audit window (a WPF type, which does
    // not load under Mono); these tests cover the record rules they rest on.
    public class AuditTests
    {
        private static Assistito Scheda(string cf, string dataVisita, params XElement[] campi) =>
            new Assistito(new XElement("SchedaDislipidemie", new XElement("CodiceFiscale", cf),
                new XElement("Nome", "Mario"), new XElement("Cognome", "Rossi"), new XElement("DataVisita", dataVisita), campi));

        [Fact]
        public void OgniPazienteContaUnaVoltaConLaSchedaPiuRecente()
        {
            ItalianCulture.Set();
            var schede = new[]
            {
                Scheda("RSSMRA", "01/02/2020", new XElement("ColesteroloLDL", "170")),
                Scheda("RSSMRA", "01/03/2021", new XElement("ColesteroloLDL", "95")),
                Scheda("BNCLRA", "10/10/2020"),
            };

            var distinte = schede.OrderByDescending(s => s.DataVisita).Distinct(new AssistitiComparer()).ToList();

            Assert.Equal(2, distinte.Count);
            Assert.Equal(95, distinte.Single(s => s.CodiceFiscale == "RSSMRA").ColesteroloLDL);
        }

        [Fact]
        public void LaSchedaSiLeggeComeLaScriveIlProgramma()
        {
            ItalianCulture.Set();
            var scheda = Scheda("RSSMRA", "01/03/2021",
                new XElement("BMI", "27.5"), new XElement("EventiCVNota13", "true"),
                new XElement("PrecedentiEventiCardiovascolari", "false"), new XElement("LivelloRCVPreTrattamento", "Alto"),
                new XElement("CalcoloRCVIndividualeCuoreISS", "non valutabile"));

            Assert.Equal(27.5, scheda.BMI);
            Assert.True(scheda.Coronopatia);
            Assert.False(scheda.PrecedentiEventiCardiovascolari);
            Assert.Equal("Alto", scheda.RCVPreTrattamento);
            Assert.True(double.IsNaN(scheda.RCVIndividuale));
            Assert.Equal(string.Empty, scheda.RCVIndividualeString);
            Assert.Equal(new DateTime(2021, 3, 1), scheda.DataVisita);
        }
    }
}
