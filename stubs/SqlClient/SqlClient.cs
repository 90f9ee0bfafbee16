// Stand-in for System.Data.SqlClient (SQL Server's client, which can't reach the project's SQLite
// database): SqlConnection, SqlCommand and SqlDataAdapter with only the members that
// TecVeiculoBo.GetAllByEmpresaAlfa_DT calls, each handing on to System.Data.SQLite over the same
// connection string. Compiled into the library, it is taken before the framework's types (CS0436).
using System.Data;
using System.Data.SQLite;

namespace System.Data.SqlClient
{
    public class SqlConnection
    {
        internal readonly SQLiteConnection Conexao;

        public SqlConnection(string connectionString) { Conexao = new SQLiteConnection(connectionString); }

        public void Open() { Conexao.Open(); }

        public void Close() { Conexao.Close(); }
    }

    public class SqlCommand
    {
        internal readonly SQLiteCommand Comando = new SQLiteCommand();
        private SqlConnection connection;

        public SQLiteParameterCollection Parameters { get { return Comando.Parameters; } }

        public string CommandText { get { return Comando.CommandText; } set { Comando.CommandText = value; } }

        public CommandType CommandType { get { return Comando.CommandType; } set { Comando.CommandType = value; } }

        public SqlConnection Connection { get { return connection; } set { connection = value; Comando.Connection = value.Conexao; } }
    }

    public class SqlDataAdapter : IDisposable
    {
        private readonly SQLiteDataAdapter Adaptador;

        public SqlDataAdapter(SqlCommand selectCommand) { Adaptador = new SQLiteDataAdapter(selectCommand.Comando); }

        public int Fill(DataTable dataTable) { return Adaptador.Fill(dataTable); }

        public void Dispose() { Adaptador.Dispose(); }
    }
}
