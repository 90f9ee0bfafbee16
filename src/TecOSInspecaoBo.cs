using DAO;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace BusinessTec
{
    /// <summary>
    /// Static facade over the inspection records of a service order.
    /// </summary>
    public class TecOSInspecaoBo
    {
        /// <summary>
        /// Faz a validação do tecOSINSPECAO
        /// </summary>
        /// <param name="objtecOSINSPECAO">tecOSINSPECAO</param>
        /// <returns></returns>
        public static List<string> Validar(tecOSINSPECAO objtecOSINSPECAO)
        {
            // Returns an empty list for any input, so every inspection passes.
            List<string> retorno = new List<string>();
            return retorno;
        }
        /// <summary>
        /// Busca a TecOSInspecao pelo Id
        /// </summary>
        /// <param name="IDOSInspecao">Código da TecOSInspecao</param>
        /// <returns></returns>
        public static tecOSINSPECAO GetByID(int IDOSInspecao)
        {
            return new ClasseBaseDao<tecOSINSPECAO>().GetByID("IDOSINSPECAO", IDOSInspecao);
        }
        /// <summary>
        /// Busca o pela Chave Secundaria
        /// </summary>
        /// <param name="IDOS">Código da OS</param>
        /// <returns></returns>
        public static tecOSINSPECAO GetByOS(int IDOS)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                // FirstOrDefault returns null when the order has no inspection; when several
                // exist, which one comes back is not fixed because there is no ordering.
                var query = dba.tecOSINSPECAO.Where(e => e.IDOS == IDOS).FirstOrDefault();
                // Detaching lets the entity be used after the context is disposed and later passed
                // to an update without being tracked by this context; skipped on null to avoid a
                // failure.
                if (query != null) { dba.Entry(query).State = System.Data.Entity.EntityState.Detached; }
                return query;
            }

        }
        /// <summary>
        /// Busca as Inspeções da Ordem de Serviço pelo IdOS
        /// </summary>
        /// <param name="wIDOS">Código do IDOS por chave secundaria</param>
        /// <returns></returns>
        public static List<tecOSINSPECAO> GetAllByOS(int wIDOS)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                // Unlike GetByOS, this returns every inspection of the order, ordered by
                // IDOSINSPECAO.
                var result = from e in dba.tecOSINSPECAO where e.IDOS == wIDOS orderby e.IDOSINSPECAO select e;
                return result.ToList();
            }
        }
        /// <summary>
        /// Atualiza a TecOSInspecao
        /// </summary>
        /// <param name="objtecOSINSPECAO">Objeto a ser alterado</param>        
        public static void Alterar(tecOSINSPECAO objtecOSINSPECAO)
        {
            // Writes the whole object as given; no check or stock movement is tied to inspections.
            new ClasseBaseDao<tecOSINSPECAO>().Atualizar(objtecOSINSPECAO, "");

        }
        /// <summary>
        /// Insere o novo TecOSInspecao
        /// </summary>
        /// <param name="objtecOSINSPECAO">Objeto a ser salvo</param>        
        public static void Salvar(tecOSINSPECAO objtecOSINSPECAO)
        {
            new ClasseBaseDao<tecOSINSPECAO>().Inserir(objtecOSINSPECAO, "");
        }
        /// <summary>
        /// Exclui a TecOSInspecao
        /// </summary>
        /// <param name="objtecOSINSPECAO">Objeto a ser excluido</param>       
        public static void Excluir(tecOSINSPECAO objtecOSINSPECAO)
        {
            new ClasseBaseDao<tecOSINSPECAO>().Excluir(objtecOSINSPECAO, "");
        }       

    }
}
