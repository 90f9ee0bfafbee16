using System;

namespace DAO
{
    public class Conexao
    {
        /// <summary>
        /// The connection string of the project's SQLite database: the file that the WELDARA_DB
        /// environment setting names, else weldara.db in the working folder.
        /// </summary>
        public static string GetStringConexao()
        {
            return "Data Source=" + (Environment.GetEnvironmentVariable("WELDARA_DB") ?? "weldara.db");
        }
    }
}
