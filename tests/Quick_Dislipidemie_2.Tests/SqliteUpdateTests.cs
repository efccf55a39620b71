/*
 * Checks that SqliteUpdate, run on an empty folder, creates the SerialiStabilo table and records a
 * serial. It also checks that a second full run on the same folder changes nothing. Stato captures
 * the schema, the serial rows and user_version as one string before and after the second run. A
 * duplicate row, a re-created table or a bumped version would all make the two strings differ.
 */
using System;
using System.Data.SQLite;
using System.IO;
using Xunit;

namespace Quick_Dislipidemie_2.Tests
{
    public class SqliteUpdateTests
    {
        [Fact]
        public void AggiornamentoCreaLaTabellaEUnaSecondaEsecuzioneLaLasciaComE()
        {
            string cartella = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(cartella);
            try
            {
                SqliteUpdate aggiornatore = new SqliteUpdate(cartella);
                aggiornatore.AddSerialiStabilo();
                aggiornatore.ModifyDatabase();
                aggiornatore.RegistraSerialeStabilo("SOG-1234");
                string prima = Stato(cartella);

                SqliteUpdate ancora = new SqliteUpdate(cartella);
                ancora.AddSerialiStabilo();
                ancora.ModifyDatabase();
                ancora.RegistraSerialeStabilo("SOG-1234");

                Assert.Contains("CREATE TABLE SerialiStabilo", prima);
                // SOG-1234|1|1 reads as the single serial, a row count of one and user_version 1.
                Assert.Contains("SOG-1234|1|1", prima);
                Assert.Equal(prima, Stato(cartella));
            }
            finally
            {
                // Pooled connections can keep the database file open, which would make deleting
                // the folder fail.
                SQLiteConnection.ClearAllPools();
                Directory.Delete(cartella, true);
            }
        }

        // Schema, righe della tabella dei seriali e versione dello schema
        private static string Stato(string cartella)
        {
            using (SQLiteConnection connessione = new SQLiteConnection("Data Source=" + Path.Combine(cartella, "QuickDislipidemie2.db")))
            {
                connessione.Open();
                // The parts are joined with / and |. If any subquery yields NULL the whole
                // concatenation is NULL, and Convert.ToString turns that into an empty string.
                SQLiteCommand comando = new SQLiteCommand("SELECT (SELECT group_concat(sql, ';') FROM sqlite_master) || '/' || (SELECT group_concat(Seriale) || '|' || COUNT(*) FROM SerialiStabilo) || '|' || (SELECT user_version FROM pragma_user_version)", connessione);
                return Convert.ToString(comando.ExecuteScalar());
            }
        }
    }
}
