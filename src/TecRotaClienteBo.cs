/*
 * Manages the clients attached to a route (tecROTACLIENTE) and reads them through the
 * ViewTecRotaCliente view. Several queries take an optional connection string and fall back to
 * Conexao.GetStringConexao when it is empty, so the same code can query another database.
 * GetAllAgenda and GetAllByVendedor share one filter over company, inclusive date range and
 * situation, and differ only in how they match the seller.
 */
using DAO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessTec
{
    public class TecRotaClienteBo
    {
        public static List<string> Validar(tecROTACLIENTE objtecROTACLIENTE)
        {
            List<string> erros = new List<string>();

            return erros;
        }
        public static tecROTACLIENTE GetByID(int IdRotaCliente)
        {
            ClasseBaseDao<tecROTACLIENTE> wdao = new ClasseBaseDao<tecROTACLIENTE>();
            return wdao.GetByID("IDROTACLIENTE", IdRotaCliente);
        }
        public static ViewTecRotaCliente GetByViewID(int IdRotaCliente)
        {
            ClasseBaseDao<ViewTecRotaCliente> wdao = new ClasseBaseDao<ViewTecRotaCliente>();
            // Looks up the same key in ViewTecRotaCliente and returns a view row instead of the
            // table entity.
            return wdao.GetByID("IDROTACLIENTE", IdRotaCliente);
        }
        public static List<tecROTACLIENTE> GetAllByROTA(int IdROTA,string sqlconn="")
        {
            // An empty string selects the default connection, while a null value is passed to the
            // context constructor unchanged.
            if (sqlconn == "")
            {
                sqlconn = Conexao.GetStringConexao();
            }
           
            using (WeldaraEntities _context = new WeldaraEntities(sqlconn))
            {
                var retorno = _context.tecROTACLIENTE
                 .Where(e => e.IDROTA == IdROTA).OrderBy(e => e.IDROTACLIENTE);

                // ToList loads the rows before the return leaves the using block and disposes the
                // context.
                return retorno.ToList();

            }
        }
        public static List<ViewTecRotaCliente> GetAllViewByROTA(int IdROTA)
        {
            using (WeldaraEntities _context = new WeldaraEntities())
            {
                var retorno = _context.ViewTecRotaCliente
                 .Where(e => e.IDROTA == IdROTA).OrderBy(e => e.IDROTACLIENTE);

                return retorno.ToList();

            }
        }
        public static void Alterar(tecROTACLIENTE objtecROTACLIENTE)
        {
            ClasseBaseDao<tecROTACLIENTE> wdao = new ClasseBaseDao<tecROTACLIENTE>();
            wdao.Atualizar(objtecROTACLIENTE);
        }
        public static void Salvar(tecROTACLIENTE objtecROTACLIENTE)
        {
            ClasseBaseDao<tecROTACLIENTE> wdao = new ClasseBaseDao<tecROTACLIENTE>();
            wdao.Inserir(objtecROTACLIENTE);
        }
        public static void Excluir(tecROTACLIENTE objtecROTACLIENTE)
        {
            ClasseBaseDao<tecROTACLIENTE> wdao = new ClasseBaseDao<tecROTACLIENTE>();
            wdao.Excluir(objtecROTACLIENTE);
        }

        public static List<ViewTecRotaCliente> GetAllAgenda(
             int IdEmpresa,
             int IdVendedor,
             DateTime DtIni,
             DateTime DtFim,
            string sqlconn=""

            )
        {
            if (sqlconn == "")
            {
                sqlconn = Conexao.GetStringConexao();
            }

            using (WeldaraEntities _context = new WeldaraEntities(sqlconn))
            {
                // IdVendedor 0 widens the search to every seller. Both date bounds are inclusive,
                // only rows with SITUACAO "AB" or "VT" are returned, and results are sorted by
                // DATA, then by CODROTA.
                var retorno = _context.ViewTecRotaCliente
                    .Where(e =>
                      e.IDEMPRESA == IdEmpresa
                      && (e.IDVENDEDOR==IdVendedor || IdVendedor==0)
                      && (e.DATA >= DtIni && e.DATA <= DtFim)
                      && (e.SITUACAO=="AB" || e.SITUACAO=="VT")
                            ).OrderBy(e => e.DATA).ThenBy(e => e.CODROTA);
                    

                return retorno.ToList();

            }
        }
        public static List<ViewTecRotaCliente> GetAllByVendedor(
            int IdEmpresa,
            int IdVendedor,
            DateTime DtIni,
            DateTime DtFim,
            string sqlconn = ""

            )
        {
            if (sqlconn == "")
            {
                sqlconn = Conexao.GetStringConexao();
            }

            using (WeldaraEntities _context = new WeldaraEntities(sqlconn))
            {
                // Unlike GetAllAgenda, the seller must match exactly, so IdVendedor 0 returns only
                // rows whose IDVENDEDOR is 0.
                var retorno = _context.ViewTecRotaCliente
                    .Where(e =>
                      e.IDEMPRESA == IdEmpresa
                      && e.IDVENDEDOR == IdVendedor
                      && (e.DATA >= DtIni && e.DATA <= DtFim)
                      && (e.SITUACAO == "AB" || e.SITUACAO == "VT")
                            ).OrderBy(e => e.DATA).ThenBy(e => e.CODROTA);


                return retorno.ToList();

            }
        }
    }
}
