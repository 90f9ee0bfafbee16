/*
 * EF6 context over SQLite. Each instance opens its own connection from a connection string and
 * maps every entity or view class to the table of the same name. It also hands out per-company
 * blocks of numbers through the SEQUENCIA table. The business classes shown create one context per
 * operation inside a using block.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.SQLite;
using System.Linq;

namespace DAO
{
    /// <summary>
    /// The EF6 context over the project's database (SQLite, standing in for SQL Server); the
    /// schema comes from schema.sql, so the context creates nothing.
    /// </summary>
    [DbConfigurationType(typeof(WeldaraConfiguration))]
    public class WeldaraEntities : DbContext
    {
        static WeldaraEntities()
        {
            // A null initializer stops EF from creating, checking or migrating the database. The
            // static constructor runs once, before the first context is built.
            Database.SetInitializer<WeldaraEntities>(null);
        }

        public WeldaraEntities() : this(Conexao.GetStringConexao()) { }

        /// <summary>
        /// Passing true makes the context own the connection, so disposing the context also
        /// disposes the SQLiteConnection. This overload lets a caller point the context at any
        /// other database.
        /// </summary>
        public WeldaraEntities(string sqlconn) : base(new SQLiteConnection(sqlconn), true) { }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // With pluralizing removed, DbSet<tecOS> maps to the table named tecOS exactly, not to
            // a pluralized name.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }

        /// <summary>
        /// Each set reads the table or view named after its class. Because no initializer checks
        /// the schema, a class with no matching table fails only when its set is queried.
        /// </summary>
        public DbSet<tecOS> tecOS { get; set; }
        public DbSet<ViewTecOS> ViewTecOS { get; set; }
        public DbSet<tecOSITEM> tecOSITEM { get; set; }
        public DbSet<ViewTecOsItem> ViewTecOsItem { get; set; }
        public DbSet<tecOSCheckList> tecOSCheckList { get; set; }
        public DbSet<ViewTecOsCheckList> ViewTecOsCheckList { get; set; }
        public DbSet<tecOSATD> tecOSATD { get; set; }
        public DbSet<ViewTecOSATD> ViewTecOSATD { get; set; }
        public DbSet<tecOSINSPECAO> tecOSINSPECAO { get; set; }
        public DbSet<tecCheckList> tecCheckList { get; set; }
        public DbSet<tecCheckListItem> tecCheckListItem { get; set; }
        public DbSet<ViewTecCheckListItem> ViewTecCheckListItem { get; set; }
        public DbSet<TECCONTRATO> TECCONTRATO { get; set; }
        public DbSet<ViewTecContrato> ViewTecContrato { get; set; }
        public DbSet<ViewRECDUP> ViewRECDUP { get; set; }
        public DbSet<tecCONTRATOEQUIP> tecCONTRATOEQUIP { get; set; }
        public DbSet<tecOSMEC> tecOSMEC { get; set; }
        public DbSet<ViewTecOsMec> ViewTecOsMec { get; set; }
        public DbSet<tecOSMEC1> tecOSMEC1 { get; set; }
        public DbSet<ViewTecOsMec1> ViewTecOsMec1 { get; set; }
        public DbSet<tecOSMECPNEU> tecOSMECPNEU { get; set; }
        public DbSet<ViewTecOSMECPNEU> ViewTecOSMECPNEU { get; set; }
        public DbSet<tecEVENTO> tecEVENTO { get; set; }
        public DbSet<tecMARCA> tecMARCA { get; set; }
        public DbSet<tecEQUIPAM> tecEQUIPAM { get; set; }
        public DbSet<tecVEICULO> tecVEICULO { get; set; }
        public DbSet<tecROTA> tecROTA { get; set; }
        public DbSet<ViewTecRota> ViewTecRota { get; set; }
        public DbSet<tecROTACLIENTE> tecROTACLIENTE { get; set; }
        public DbSet<ViewTecRotaCliente> ViewTecRotaCliente { get; set; }
        public DbSet<tecEVENTOROTA> tecEVENTOROTA { get; set; }
        public DbSet<tecMARCAPNEU> tecMARCAPNEU { get; set; }
        public DbSet<tecMEDIDAPNEU> tecMEDIDAPNEU { get; set; }
        public DbSet<tecDESENHOPNEU> tecDESENHOPNEU { get; set; }
        public DbSet<tecBANDAPNEU> tecBANDAPNEU { get; set; }
        public DbSet<CLIENTE> CLIENTE { get; set; }
        public DbSet<viewCliente> viewCliente { get; set; }
        public DbSet<FILIAL> FILIAL { get; set; }
        public DbSet<ViewFilial> ViewFilial { get; set; }
        public DbSet<CLICC> CLICC { get; set; }
        public DbSet<CIDADE> CIDADE { get; set; }

        /// <summary>
        /// Hands out the next Qtde codes of the company's numbering for the table name, counted in
        /// the SEQUENCIA table (one row per company and table name), so each company starts at 1.
        /// </summary>
        public List<int?> GetId(int IDEMPRESA, string Tabela, int Qtde)
        {
            // The upsert and the read of the new ULTIMO happen in one statement. A first call
            // inserts ULTIMO = Qtde, and later calls add Qtde to the stored value.
            int ultimo = Database.SqlQuery<int>("INSERT INTO SEQUENCIA (IDEMPRESA, TABELA, ULTIMO) VALUES (@p0, @p1, @p2) " +
                "ON CONFLICT (IDEMPRESA, TABELA) DO UPDATE SET ULTIMO = ULTIMO + @p2 RETURNING ULTIMO", IDEMPRESA, Tabela, Qtde).Single();
            // The block ends at the new ULTIMO. With 5 stored and Qtde 3, the row becomes 8 and
            // the list is 6, 7, 8; a first call with Qtde 3 gives 1, 2, 3. Qtde 0 gives an empty
            // list, and a negative Qtde makes Enumerable.Range throw.
            return Enumerable.Range(ultimo - Qtde + 1, Qtde).Select(e => (int?)e).ToList();
        }
    }
}
