/*
 * Checks that UtentiRaltaria accepts a user name only with its own code, and that no Codice in its
 * Utenti list equals a code as given.
 */
using Xunit;

namespace Quick_Dislipidemie_2.Tests
{
    public class UtentiRaltariaTests
    {
        [Fact]
        public void AcceptsOnlyAListedPairAndHoldsNoCodeInPlainText()
        {
            var utenti = new UtentiRaltaria();
            Assert.True(utenti.Contiene("Utente001", "CODICE_001"));
            Assert.True(utenti.Contiene("Utente093à", "CODICE_096"));
            // A known name paired with another code must be rejected.
            Assert.False(utenti.Contiene("Utente001", "CODICE_002"));
            Assert.DoesNotContain(utenti.Utenti, u => u.Codice == "CODICE_001");
        }
    }
}
