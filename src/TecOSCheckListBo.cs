using DAO;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace BusinessTec
{
    /// <summary>
    /// Static facade over the checklist entries of a service order; each call opens its own data
    /// access, so nothing is shared or cached between calls.
    /// </summary>
    public class TecOSCheckListBo
    {
        /// <summary>
        /// Faz a validação do tecOSCheckList
        /// </summary>
        /// <param name="objtecOSCheckList">tecOSCheckList</param>
        /// <returns></returns>
        public static List<string> Validar(tecOSCheckList objtecOSCheckList)
        {
            // Returns an empty list for any input, so callers that treat an empty list as valid
            // accept every checklist entry.
            List<string> retorno = new List<string>();
            return retorno;
        }
        /// <summary>
        /// Busca o tecOSCheckList pelo Id
        /// </summary>
        /// <param name="IDOSCheckList">Código do tecOSCheckList</param>
        /// <returns></returns>
        public static tecOSCheckList GetByID(int IDOSCheckList)
        {
            return new ClasseBaseDao<tecOSCheckList>().GetByID("IDOSCHECKLIST", IDOSCheckList);
        }
        /// <summary>
        /// Busca a view do tecOSCheckList pelo Id
        /// </summary>
        /// <param name="IDOSCheckList">Código do tecOSCheckList</param>
        /// <returns></returns>
        public static ViewTecOSATD GetByViewID(int IDOSCheckList)
        {
            // Reads the ViewTecOSATD view keyed by the same IDOSCHECKLIST column as the checklist
            // table.
            return new ClasseBaseDao<ViewTecOSATD>().GetByID("IDOSCHECKLIST", IDOSCheckList);
        }
        /// <summary>
        /// Busca os Itens de CheckList da Ordem de Serviço pelo IdOS
        /// </summary>
        /// <param name="wIDOS">Código do IDOS por chave secundaria</param>
        /// <returns></returns>
        public static List<tecOSCheckList> GetAllByOS(int wIDOS)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                // Ordering by IDOSCHECKLIST keeps the entries in key order; an order with no
                // entries yields an empty list, not null.
                var result = from e in dba.tecOSCheckList where e.IDOS == wIDOS orderby e.IDOSCHECKLIST select e;
                // ToList runs the query before the context is disposed; returning the query itself
                // would fail once the using block ends.
                return result.ToList();
            }
        }
        /// <summary>
        /// Busca os Itens de CheckList da Ordem de Serviço pelo IdOS
        /// </summary>
        /// <param name="wIDOS">Código do IDOS por chave secundaria</param>
        /// <returns></returns>
        public static List<ViewTecOsCheckList> GetAllViewByOS(int wIDOS)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                // Same filter and order as GetAllByOS, but over the view, so the rows carry the
                // view's extra columns.
                var result = from e in dba.ViewTecOsCheckList where e.IDOS == wIDOS orderby e.IDOSCHECKLIST select e;
                return result.ToList();
            }
        }
        /// <summary>
        /// Atualiza o Item de CheckList da Ordem de Serviço
        /// </summary>
        /// <param name="objtecOSCheckList">Objeto a ser alterado</param>        
        public static void Alterar(tecOSCheckList objtecOSCheckList)
        {
            // The empty string passed to the DAO is the same second argument every insert, update
            // and delete in these classes uses.
            new ClasseBaseDao<tecOSCheckList>().Atualizar(objtecOSCheckList, "");

        }
        /// <summary>
        /// Insere o novo Item de CheckList da OS
        /// </summary>
        /// <param name="objtecOSCheckList">Objeto a ser salvo</param>        
        public static void Salvar(tecOSCheckList objtecOSCheckList)
        {
            new ClasseBaseDao<tecOSCheckList>().Inserir(objtecOSCheckList, "");
        }
        /// <summary>
        /// Exclui o Item de CheckList da Ordem de Serviço
        /// </summary>
        /// <param name="objtecOSCheckList">Objeto a ser excluido</param>       
        public static void Excluir(tecOSCheckList objtecOSCheckList)
        {
            // Removes only the checklist row; nothing here touches the order or stock.
            new ClasseBaseDao<tecOSCheckList>().Excluir(objtecOSCheckList, "");
        }
        
    }    
}
