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

        /// <summary>
        /// Two cities, two clients (a 14-digit CNPJ in category 1, an 11-digit CPF in category 2),
        /// branch 1, products A ("P"), B ("I") and a service ("S"), and 10 of A and of B at branch 1.
        /// </summary>
        protected void Cadastros()
        {
            Exec(@"INSERT INTO CIDADE VALUES ('4205407', 'Florianópolis', 'SC'), ('3550308', 'São Paulo', 'SP');
INSERT INTO CLIENTE VALUES (1, 'Agro Sul', '12345678000190', 'Rua A', '10', '4205407', 'SC', 1),
    (2, 'João Silva', '12345678901', 'Rua B', '20', '3550308', 'SP', 2);
INSERT INTO CLICC VALUES (1, 1, 'Rua C', '30', '3550308', 'SP');
INSERT INTO FILIAL VALUES (1, 'Matriz', '4205407');
INSERT INTO PRODUTO VALUES (1, 'A', 'Peça A', 'P', 'L2', 90), (2, 'B', 'Insumo B', 'I', 'L1', 0), (3, 'S', 'Serviço S', 'S', NULL, 30);
INSERT INTO ESTOQUECC VALUES (1, 1, 10), (2, 1, 10);");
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
