using System;
using System.Data.SQLite;
using System.IO;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Aggiorna il database SQLite del programma (QuickDislipidemie2.db nella cartella di
    /// installazione), creandolo se manca. App lo esegue dopo un aggiornamento avviato con /patch;
    /// eseguirlo di nuovo non cambia nulla.
    /// </summary>
    public class SqliteUpdate
    {
        // Versione dello schema di questa versione del programma (PRAGMA user_version)
        private const int VersioneSchema = 1;

        private readonly string connectionString;

        public SqliteUpdate(string installDir)
        {
            connectionString = "Data Source=" + Path.Combine(installDir, "QuickDislipidemie2.db");
        }

        /// <summary>
        /// Crea, se non c'è, la tabella dei numeri di serie degli Stabil-O-Graph da cui vengono
        /// le misurazioni della pressione.
        /// </summary>
        public void AddSerialiStabilo()
        {
            Esegui("CREATE TABLE IF NOT EXISTS SerialiStabilo (Seriale TEXT PRIMARY KEY NOT NULL, DataRegistrazione TEXT NOT NULL)");
        }

        /// <summary>
        /// Porta lo schema del database a questa versione: le tabelle che le mancano e il numero
        /// di versione.
        /// </summary>
        public void ModifyDatabase()
        {
            AddSerialiStabilo();

            using (SQLiteConnection connessione = new SQLiteConnection(connectionString))
            {
                connessione.Open();
                SQLiteCommand comando = new SQLiteCommand("PRAGMA user_version", connessione);
                if (Convert.ToInt32(comando.ExecuteScalar()) < VersioneSchema)
                {
                    // PRAGMA non accetta parametri: il valore è una costante del programma
                    comando.CommandText = "PRAGMA user_version = " + VersioneSchema;
                    comando.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Registra il numero di serie dello Stabil-O-Graph (una sola volta per apparecchio).
        /// </summary>
        public void RegistraSerialeStabilo(string seriale)
        {
            Esegui("INSERT OR IGNORE INTO SerialiStabilo (Seriale, DataRegistrazione) VALUES (@seriale, @data)",
                new SQLiteParameter("@seriale", seriale), new SQLiteParameter("@data", DateTime.Now.ToString("s")));
        }

        private void Esegui(string sql, params SQLiteParameter[] parametri)
        {
            using (SQLiteConnection connessione = new SQLiteConnection(connectionString))
            {
                connessione.Open();
                SQLiteCommand comando = new SQLiteCommand(sql, connessione);
                comando.Parameters.AddRange(parametri);
                comando.ExecuteNonQuery();
            }
        }
    }
}
