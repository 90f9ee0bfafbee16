using DAO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace BusinessTec
{
    /// <summary>
    /// Static facade over the product and service items of a service order; for orders already of
    /// type "OS", product items move stock as they change.
    /// </summary>
    public class TecOSMec1Bo
    {
        /// <summary>
        /// Faz a validação do item do TecOs
        /// </summary>
        /// <param name="objtecOSitem">Item do TecOs</param>
        /// <returns></returns>
        public static List<string> Validar(tecOSMEC1 objtecOSitem)
        {
            List<string> retorno = new List<string>();
            // A zero quantity is rejected; a negative one passes this check.
            if (objtecOSitem.QUANT == 0) { retorno.Add("Informe a quantidade"); }
            // IDPRODUTO of 0 means no product or service was chosen.
            if (objtecOSitem.IDPRODUTO == 0) { retorno.Add("Informe Produto/Serviço"); }

            return retorno;
        }
        /// <summary>
        /// Busca o item do TecOs de pelo Id 
        /// </summary>
        /// <param name="IDOSMec1">Código do item do TecOs</param>
        /// <returns></returns>
        public static tecOSMEC1 GetByID(int IDOSMec1)
        {
            return new ClasseBaseDao<tecOSMEC1>().GetByID("IDOSMEC1", IDOSMec1);
        }
        /// <summary>
        /// Busca os Itens por IdOS
        /// </summary>
        /// <param name="wIDOS">Código do IDOS por chave secundaria</param>
        /// <returns></returns>
        public static List<tecOSMEC1> GetAllByOS(int wIDOS)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                var result = from e in dba.tecOSMEC1 where e.IDOS == wIDOS orderby e.IDOSMEC1 select e;
                return result.ToList();
            }
        }
        /// <summary>
        /// Busca os Itens por IdOS
        /// </summary>
        /// <param name="wIDOS">Código do IDOS por chave secundaria</param>
        /// <returns></returns>
        public static List<ViewTecOsMec1> GetAllByViewOS(int wIDOS)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                var result = from e in dba.ViewTecOsMec1 where e.IDOS == wIDOS orderby e.TIPOPROD, e.CODPRODUTO select e;
                return result.ToList();
            }
        }
        /// <summary>
        /// Busca os Produtos por IdOS
        /// </summary>
        /// <param name="wIDOS">Código do IDOS por chave secundaria</param>
        /// <returns></returns>
        public static List<ViewTecOsMec1> GetAllProdutosByViewOS(int wIDOS)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                var result = from e in dba.ViewTecOsMec1 where e.IDOS == wIDOS && e.TIPOPROD == "P" orderby e.TIPOPROD, e.CODPRODUTO select e;
                return result.ToList();
            }
        }
        /// <summary>
        /// Busca os Produtos não entregues por IdOS
        /// </summary>
        /// <param name="wIDOS">Código do IDOS por chave secundaria</param>
        /// <returns></returns>
        public static List<ViewTecOsMec1> GetAllProdutoByOSViewByNaoEntregue(int wIDOS)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                var result = from e in dba.ViewTecOsMec1 where e.IDOS == wIDOS && e.TIPOPROD == "P" && e.SITUACAO != "CA" && e.DTENTREGUE == null orderby e.LOCAL, e.CODPRODUTO select e;
                return result.ToList();
            }
        }
        /// <summary>
        /// Busca os Itens por IdOSPneu
        /// </summary>
        /// <param name="wIDOSPneu">Código do IDOSPneu por chave secundaria</param>
        /// <returns></returns>
        public static List<tecOSMEC1> GetAllByOSPneu(int wIDOSPneu)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                var result = from e in dba.tecOSMEC1 where e.IDOSPNEU == wIDOSPneu orderby e.IDOSMEC1 select e;
                return result.ToList();
            }
        }

        /// <summary>
        /// Atualiza o item do TecOs
        /// </summary>
        /// <param name="objtecOSMEC1">Objeto a ser alterado</param>        
        public static void Alterar(tecOSMEC1 objtecOSMEC1, int wIdFunc)
        {
            tecOSMEC1 antTecOsMec1 = GetByID(objtecOSMEC1.IDOSMEC1);
            // The old quantity must be captured before the update overwrites the row; .Value
            // throws if the stored quantity is null.
            var antQuant = antTecOsMec1.QUANT.Value;

            new ClasseBaseDao<tecOSMEC1>().Atualizar(objtecOSMEC1, "");

            // The order is read to learn its type and branch; stock moves only for approved
            // orders, whose type is "OS".
            tecOSMEC Mec = tecOSMecBo.GetByID(objtecOSMEC1.IDOS);
                if (Mec.TIPO == "OS" && objtecOSMEC1.TipoProd == "P")
                {
                    // Stock is moved by returning the old quantity and then taking the new one.
                    // Example: old 3, new 5 gives +3 then -5, a net -2. The old quantity goes back
                    // to the stored item's product, the new one is taken from the new product.
                    BusinessEst.EstoqueCCBo.EntraEstoque(antTecOsMec1.IDPRODUTO, Mec.IDFILIAL, antQuant);
                    BusinessEst.EstoqueCCBo.TiraEstoque(objtecOSMEC1.IDPRODUTO, Mec.IDFILIAL, wIdFunc, objtecOSMEC1.QUANT.Value, "N");
                }

        }
        /// <summary>
        /// Insere o novo item do TecOs
        /// </summary>
        /// <param name="objtecOSMEC1">Objeto a ser salvo</param>        
        public static void Salvar(tecOSMEC1 objtecOSMEC1, int wIdFunc)
        {
            //salva o novo IDOSMec1            
            tecOSMEC Mec = tecOSMecBo.GetByID(objtecOSMEC1.IDOS);
            // The item carries a copy of the order's CODOS; it is not refreshed if the order's
            // code changes later.
            objtecOSMEC1.BR_CODOS = Mec.CODOS;
            new ClasseBaseDao<tecOSMEC1>().Inserir(objtecOSMEC1, "");
            //Se OS tira produtos do Estoque
            if (Mec.TIPO == "OS" && objtecOSMEC1.TipoProd == "P")
            {
                // The item is inserted before stock is taken; if TiraEstoque fails, the item stays
                // saved without its stock movement.
                BusinessEst.EstoqueCCBo.TiraEstoque(objtecOSMEC1.IDPRODUTO, Mec.IDFILIAL, wIdFunc, objtecOSMEC1.QUANT.Value, "N");
            }
        }
        /// <summary>
        /// Exclui o item do TecOs
        /// </summary>
        /// <param name="objtecOSMEC1">Objeto a ser excluido</param>       
        public static void Excluir(tecOSMEC1 objtecOSMEC1)
        {

            tecOSMEC Mec = tecOSMecBo.GetByID(objtecOSMEC1.IDOS);
            //Se OS Devolve produtos do Estoque somente se já Estiver Aprovado
            if (Mec.TIPO == "OS" && objtecOSMEC1.TipoProd == "P")
            {
                // Stock is returned before the row is deleted, using the quantity held by the
                // object passed in, not a fresh read.
                BusinessEst.EstoqueCCBo.EntraEstoque(objtecOSMEC1.IDPRODUTO, Mec.IDFILIAL, objtecOSMEC1.QUANT.Value);
            }
            new ClasseBaseDao<tecOSMEC1>().Excluir(objtecOSMEC1, "");
        }

        
        
    }
}
