namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Il codice del medico per il servizio Valtavia: la stessa finestra di Credentials_TorleVio,
    /// che lo mette in wsCredentials.wsCodiceMMG.
    /// </summary>
    public class Credentials_Valtavia : Credentials_TorleVio
    {
        public Credentials_Valtavia()
        {
            Title = "Credenziali Valtavia";
        }
    }
}
