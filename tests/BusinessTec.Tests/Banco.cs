using System;
using System.Data.SQLite;
using System.IO;

namespace BusinessTec.Tests
{
    /// <summary>
    /// Each test gets a new database file made from the shipped schema, and WELDARA_DB points the
    /// library at it.
    /// </summary>
    public abstract class Banco : IDisposable
    {
        protected readonly string Arquivo = Path.Combine(Path.GetTempPath(), "bt-" + Guid.NewGuid().ToString("N") + ".db");

        protected Banco()
        {
            Environment.SetEnvironmentVariable("WELDARA_DB", Arquivo);
            Exec(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DAO", "schema.sql")));
        }

        protected string Conexao => "Data Source=" + Arquivo;

        protected object Exec(string sql, params object[] valores)
        {
            using (var conn = new SQLiteConnection(Conexao))
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                return cmd.ExecuteScalar();
            }
        }

        protected decimal Estoque(int idProduto, int idFilial) =>
            Convert.ToDecimal(Exec("SELECT QUANT FROM ESTOQUECC WHERE IDPRODUTO = @p0 AND IDFILIAL = @p1", idProduto, idFilial));

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            File.Delete(Arquivo);
        }
    }
}
