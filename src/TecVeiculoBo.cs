/*
 * Manages a company's vehicle records (tecVEICULO), found by id or by plate. Entity Framework
 * lookups use a short-lived context and detach the result. The DataTable listing instead runs SQL
 * text over a SqlConnection for a prefix search on name or plate. Salvar assigns CODVEICULO from
 * GetId before inserting through ClasseBaseDao, which also handles updates and deletes.
 */
using DAO;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace BusinessTec
{
    public class TecVeiculoBo
    {
        public static List<string> Validar(tecVEICULO objTecVeiculo)
        {
            List<string> erros = new List<string>();
            // Plates shorter than two characters are rejected, a null one too.
            if ((objTecVeiculo.PLACA ?? "").Length <= 1)
            {
                erros.Add("Descrição deve ser preenchida");
            }
            return erros;
        }

        public static tecVEICULO getTecVeiculo(int IDVEICULO)
        {
            tecVEICULO objTecVeiculo = null;
            using (WeldaraEntities _context = new WeldaraEntities())
            {
                objTecVeiculo = _context.tecVEICULO.Where(e => e.IDVEICULO == IDVEICULO).FirstOrDefault();
                if (objTecVeiculo != null)
                    _context.Entry(objTecVeiculo).State = System.Data.Entity.EntityState.Detached;
            }
            return objTecVeiculo;
        }

        public static tecVEICULO getTecVeiculoByPlaca(string Placa,int IdEmpresa)
        {
            tecVEICULO objTecVeiculo = null;
            using (WeldaraEntities _context = new WeldaraEntities())
            {
                // The plate lookup is limited to one company, so the same plate can exist under
                // another IDEMPRESA without matching.
                objTecVeiculo = _context.tecVEICULO.Where(e => e.PLACA == Placa && e.IDEMPRESA==IdEmpresa).FirstOrDefault();
                if (objTecVeiculo!=null)
                    _context.Entry(objTecVeiculo).State = System.Data.Entity.EntityState.Detached;
            }
            return objTecVeiculo;
        }
        public static bool ExistePlaca(string Placa, int IdEmpresa)
        {
            string wPlaca = "";
            using (WeldaraEntities _context = new WeldaraEntities())
            {
                // Only the PLACA column is selected, so no entity is loaded. wPlaca stays null
                // when no row matches.
                wPlaca = _context.tecVEICULO.Where(e => e.PLACA == Placa && e.IDEMPRESA == IdEmpresa).Select(e =>e.PLACA).FirstOrDefault();
            }
            return wPlaca==null;
        }

        public static void Alterar(tecVEICULO objtecVEICULO)
        {
            ClasseBaseDao<tecVEICULO> wdao = new ClasseBaseDao<tecVEICULO>();
            wdao.Atualizar(objtecVEICULO);
        }

        public static List<tecVEICULO> GetAllByEmpresa(int wIdEmpresa)
        {
            ClasseBaseDao<tecVEICULO> wdao = new ClasseBaseDao<tecVEICULO>();
            return wdao.GetAllByEmpresa(wIdEmpresa);
        }
        public static List<tecVEICULO> GetAllByEmpresaAlfa(int wIdEmpresa)
        {
            List<tecVEICULO> lista;
            using (WeldaraEntities _context = new WeldaraEntities())
            {
                // These results are sorted by PLACA, while the equipment and route listings sort
                // by DESCRICAO.
                var retorno = _context.tecVEICULO
                .Where(e => e.IDEMPRESA == wIdEmpresa).OrderBy(e => e.PLACA);
                lista = retorno.ToList();
            }
            return lista;
        }

        /// <summary>
        /// An empty NomePlaca lists all of the company's vehicles. Any other value is a prefix
        /// match on Nome or Placa, so "ABC" becomes the parameter "ABC%".
        /// </summary>
        public static  DataTable GetAllByEmpresaAlfa_DT(int wIdEmpresa, string NomePlaca)
        {
            SqlConnection conn = new SqlConnection(Conexao.GetStringConexao());
            SqlCommand cmd = new SqlCommand();
            DataTable dt = new DataTable();

            // The company id is an int and is written into the SQL text directly, while the search
            // text is sent separately as @NomePlaca.
            string strsql = "Select * from TecVeiculo where IDEMPRESA = " + wIdEmpresa.ToString();
            // A null NomePlaca passes this test, and null + "%" gives "%", so every row with a
            // non-null Nome or Placa matches.
            if (NomePlaca != "")
            {
                strsql = strsql + " and (Nome like @NomePlaca OR Placa like @NomePlaca) ";
                cmd.Parameters.AddWithValue("@NomePlaca", NomePlaca + "%");
            }
            strsql += " order by Placa";

            cmd.CommandText = strsql;
            cmd.CommandType = CommandType.Text;
            cmd.Connection = conn;
            // The adapter would open the connection itself; opening it here means Close must run,
            // so it runs in finally, even when Fill fails.
            conn.Open();
            SqlDataAdapter ada = new SqlDataAdapter(cmd);
            try
            {
                ada.Fill(dt);
            }
            finally
            {
                conn.Close();
                ada.Dispose();
            }

            return dt;

        }
        public static void Salvar(tecVEICULO objtecVEICULO)
        {
            // No código do próximo campo
            int? wMax = 0;
            using (WeldaraEntities context = new WeldaraEntities())
            {
                // The new CODVEICULO is the maximum of GetId for this company and the tecVEICULO
                // table, read in a context that is disposed before the insert.
                wMax = context.GetId(objtecVEICULO.IDEMPRESA, "tecVEICULO",1).Max();
            }
            objtecVEICULO.CODVEICULO = wMax.Value;
            ClasseBaseDao<tecVEICULO> wdao = new ClasseBaseDao<tecVEICULO>();
            wdao.Inserir(objtecVEICULO);
        }
        public static void Excluir(tecVEICULO objtecVEICULO)
        {
            ClasseBaseDao<tecVEICULO> wdao = new ClasseBaseDao<tecVEICULO>();
            wdao.Excluir(objtecVEICULO);
        }
    }
}
