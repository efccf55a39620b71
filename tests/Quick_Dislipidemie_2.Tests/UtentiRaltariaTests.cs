using Xunit;

namespace Quick_Dislipidemie_2.Tests
{
    // The Raltaria login (Credentials_Raltaria) accepts a user and code only as a pair on one entry.
    public class UtentiRaltariaTests
    {
        [Fact(Skip = "Under Mono the run aborts when a test reaches an internal type while the program assembly carries ThemeInfo (PresentationFramework); unskip once that is solved")]
        public void Contiene_AcceptsOnlyAListedPair()
        {
            UtentiRaltaria utenti = new UtentiRaltaria();
            Assert.True(utenti.Contiene("Utente001", "CODICE_001"));
            Assert.True(utenti.Contiene("Utente049", "CODICE_050"));
            Assert.False(utenti.Contiene("Utente001", "CODICE_002"));
            Assert.False(utenti.Contiene("utente001", "CODICE_001"));
        }
    }
}
