/*
 * Manages route records (tecROTA) and searches over the ViewTecRota view. Lookups use a
 * short-lived context and detach their result, and Salvar assigns CODROTA from GetId before
 * inserting. Searching takes two steps. First, MontaPesquisa builds a filter string with numbered
 * placeholders and fills the matching value list. Then GetAllByQuery passes both, with an
 * ordering, to ClasseBaseDao.GetByQuery.
 */
using DAO;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace BusinessTec
{
    public class TecROTABo
    {
        public static List<string> Validar(tecROTA objTecROTA)
        {
            List<string> erros = new List<string>();
            if ((objTecROTA.DESCRICAO ?? "").Length <= 1)
            {
                erros.Add("Descrição deve ser preenchida");
            }
            return erros;
        }

        public static tecROTA getTecROTA(int IDROTA)
        {
            tecROTA objTecROTA = null;
            using (WeldaraEntities _context = new WeldaraEntities())
            {
                objTecROTA = _context.tecROTA.Where(e => e.IDROTA == IDROTA).FirstOrDefault();
                if (objTecROTA != null)
                    _context.Entry(objTecROTA).State = System.Data.Entity.EntityState.Detached;
            }
            return objTecROTA;
        }

        public static tecROTA getTecROTAPadrao(int IdEmpresa)
        {
            tecROTA objTecROTA = null;
            using (WeldaraEntities _context = new WeldaraEntities())
            {
                // No OrderBy is applied, so this returns the company's first route in whatever
                // order the database yields, or null when the company has none.
                objTecROTA = _context.tecROTA.Where(e => e.IDEMPRESA == IdEmpresa).FirstOrDefault();
                if (objTecROTA != null)
                {
                    _context.Entry(objTecROTA).State = System.Data.Entity.EntityState.Detached;
                }
            }
            return objTecROTA;
        }
        public static void Alterar(tecROTA objtecROTA)
        {
            ClasseBaseDao<tecROTA> wdao = new ClasseBaseDao<tecROTA>();
            wdao.Atualizar(objtecROTA);
        }

        public static List<tecROTA> GetAllByEmpresa(int wIdEmpresa)
        {
            ClasseBaseDao<tecROTA> wdao = new ClasseBaseDao<tecROTA>();
            return wdao.GetAllByEmpresa(wIdEmpresa);
        }
        public static List<tecROTA> GetAllByEmpresaAlfa(int wIdEmpresa)
        {
            List<tecROTA> lista;
            using (WeldaraEntities _context = new WeldaraEntities())
            {
                var retorno = _context.tecROTA
                .Where(e => e.IDEMPRESA == wIdEmpresa).OrderBy(e => e.DESCRICAO);
                lista = retorno.ToList();
            }
            return lista;
        }
        public static void Salvar(tecROTA objtecROTA)
        {
            // No código do próximo campo
            int? wMax = 0;
            using (WeldaraEntities context = new WeldaraEntities())
            {
                // The new CODROTA is the maximum of GetId for this company and the tecROTA table,
                // read in a context that is disposed before the insert.
                wMax = context.GetId(objtecROTA.IDEMPRESA, "tecROTA",1).Max();
            }
            objtecROTA.CODROTA = wMax.Value;
            ClasseBaseDao<tecROTA> wdao = new ClasseBaseDao<tecROTA>();
            wdao.Inserir(objtecROTA);
        }
        public static void Excluir(tecROTA objtecROTA)
        {
            ClasseBaseDao<tecROTA> wdao = new ClasseBaseDao<tecROTA>();
            wdao.Excluir(objtecROTA);
        }
        public static List<ViewTecRota> GetAllByQuery(string Filtros, List<object> Valores, string Ordem)
        {

            ClasseBaseDao<ViewTecRota> wdao = new ClasseBaseDao<ViewTecRota>();
            return wdao.GetByQuery(Filtros, Valores, Ordem);
        }
        public static string MontaPesquisa(
            int IdEmpresa,
            int IdVendedor,
            DateTime DataIni,
            DateTime DataFim,
            string Situacao,
            ref List<object> Valores
            )
        {
            // Valores is expected to start empty. Placeholders are numbered from @0, so values
            // already in the list would shift every index against its placeholder.
            string filtros = "";
            int i = 0;
            // Both dates are inclusive. For example, IdVendedor 5 with Situacao "T" gives "(DATA
            // >= @0 && DATA <= @1) && IDVENDEDOR == @2 && IDEMPRESA == @3", with Valores holding
            // [DataIni, DataFim, 5, IdEmpresa].
            filtros += $"(DATA >= @{i} && DATA <= @{i + 1})";
            Valores.Add(DataIni);
            Valores.Add(DataFim);
            i += 2;
            // An IdVendedor of zero or less leaves the seller filter out.
            if (IdVendedor > 0)
            {
                filtros += $" && IDVENDEDOR == @{i}";
                Valores.Add(IdVendedor);
                i++;
            }
            // Situacao "T" skips the situation filter. Any other value, null included, is compared
            // as given.
            if (Situacao != "T")
            {
                filtros += $" && SITUACAO == @{i}";
                Valores.Add(Situacao);
                i++;
            }
            // The company filter is always last, so its placeholder index equals the number of
            // values added before it.
            filtros += $" && IDEMPRESA == @{i}";
            Valores.Add(IdEmpresa);
            i++;
            
            return filtros;
        }
    }
}
