using DAO;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace BusinessTec
{
    /// <summary>
    /// Static facade over the tyre records of a service order; tyre changes never move stock.
    /// </summary>
    public class TecOSMecPneuBo
    {
        /// <summary>
        /// Faz a validação do TecOsMecPneu object
        /// </summary>
        /// <param name="objtecOSMECPNEU">TecOsMecPneu</param>
        /// <returns></returns>
        public static List<string> Validar(tecOSMECPNEU objtecOSMECPNEU)
        {
            // Returns an empty list for any input, so every tyre record passes.
            List<string> retorno = new List<string>();
            return retorno;
        }
        /// <summary>
        /// Busca o TecOsMecPneu de pelo Id 
        /// </summary>
        /// <param name="IDOSMecPneu">Código do TecOsMecPneu</param>
        /// <returns></returns>
        public static tecOSMECPNEU GetByID(int IDOSMecPneu)
        {
            // The key column is IDOSPNEU, not a name built from the class name.
            return new ClasseBaseDao<tecOSMECPNEU>().GetByID("IDOSPNEU", IDOSMecPneu);
        }

        /// <summary>
        /// Busca o TecOsMecPneu de pelo Id 
        /// </summary>
        /// <param name="IdMecPneu">Código do TecOsMecPneu</param>
        /// <returns></returns>
        public static ViewTecOSMECPNEU GetByIDView(int IdMecPneu)
        {
            // The view is looked up by the same IDOSPNEU key as the table.
            return new ClasseBaseDao<ViewTecOSMECPNEU>().GetByID("IDOSPNEU", IdMecPneu);
        }

        /// <summary>
        /// Busca os Pneus por IdOS
        /// </summary>
        /// <param name="wIDOS">Código do IDOS por chave secundaria</param>
        /// <returns></returns>
        public static List<tecOSMECPNEU> GetAllByOS(int wIDOS)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                // An order with no tyres yields an empty list.
                var result = from e in dba.tecOSMECPNEU where e.IDOS == wIDOS orderby e.IDOSPNEU select e;
                return result.ToList();
            }
        }
        /// <summary>
        /// Busca os Pneus por IdOS
        /// </summary>
        /// <param name="wIDOS">Código do IDOS por chave secundaria</param>
        /// <returns></returns>
        public static List<ViewTecOSMECPNEU> GetAllByOSView(int wIDOS)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                var result = from e in dba.ViewTecOSMECPNEU where e.IDOS == wIDOS orderby e.IDOSPNEU select e;
                return result.ToList();
            }
        }

        /// <summary>
        /// Atualiza o TecOsMecPneu
        /// </summary>
        /// <param name="objtecOSMECPNEU">Objeto a ser alterado</param>        
        public static void Alterar(tecOSMECPNEU objtecOSMECPNEU, int wIdFunc)
        {
            // wIdFunc is not used; the update alone decides the result.
            new ClasseBaseDao<tecOSMECPNEU>().Atualizar(objtecOSMECPNEU, "");


        }
        /// <summary>
        /// Insere o novo TecOsMecPneu
        /// </summary>
        /// <param name="objtecOSMECPNEU">Objeto a ser salvo</param>        
        public static void Salvar(tecOSMECPNEU objtecOSMECPNEU, int wIdFunc)
        {
            //salva o novo IDOSMecPneu
            new ClasseBaseDao<tecOSMECPNEU>().Inserir(objtecOSMECPNEU, "");
        }
        /// <summary>
        /// Exclui o TecOsMecPneu
        /// </summary>
        /// <param name="objtecOSMECPNEU">Objeto a ser excluido</param>       
        public static void Excluir(tecOSMECPNEU objtecOSMECPNEU)
        {
            //Exclui o TecOsMecPneu
            new ClasseBaseDao<tecOSMECPNEU>().Excluir(objtecOSMECPNEU, "");
        }
    }
}
