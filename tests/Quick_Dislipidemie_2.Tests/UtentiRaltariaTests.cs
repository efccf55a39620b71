using Xunit;

namespace Quick_Dislipidemie_2.Tests
{
    // The Raltaria login (Credentials_Raltaria) accepts a user and code only as a pair on one entry.
    public class UtentiRaltariaTests
    {
        [Fact]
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
