using DAO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace BusinessTec
{
    /// <summary>
    /// Business rules for the service order header: validation, code numbering, approval with stock
    /// removal, search filter building and totals.
    /// </summary>
    public class tecOSMecBo
    {
        /// <summary>
        /// Faz a validação do TecOs object
        /// </summary>
        /// <param name="objtecOSMEC">TecOs</param>
        /// <returns></returns>
        public static List<string> Validar(tecOSMEC objtecOSMEC)
        {
            List<string> retorno = new List<string>();
            // The date string is parsed with the current culture; orders dated before the cut-off
            // are rejected.
            if (objtecOSMEC.DTEMISSAO < Convert.ToDateTime("01/01/1990")) { retorno.Add("Data de Emissão Menor que 01/01/1990"); }
            // A zero id for branch, client or vehicle means none was chosen; each check adds its
            // own message.
            if (objtecOSMEC.IDFILIAL == 0) { retorno.Add("Informe Filial"); }
            if (objtecOSMEC.IDCLIENTE == 0) { retorno.Add("Informe Cliente"); }
            if (objtecOSMEC.IDVEICULO == 0) { retorno.Add("Informe Veículo"); }
            return retorno;
        }
        /// <summary>
        /// Atualiza o TecOs
        /// </summary>
        /// <param name="objtecOSMEC">Objeto a ser alterado</param>        
        public static void Alterar(tecOSMEC objtecOSMEC)
        {
            

            new ClasseBaseDao<tecOSMEC>().Atualizar(objtecOSMEC, "");
        }
      
        /// <summary>
        /// Busca o TecOs de pelo Id 
        /// </summary>
        /// <param name="IdOS">Código do TecOs</param>
        /// <returns></returns>
        public static tecOSMEC GetByID(int IdOS)
        {
            // Returns what the DAO gives for an unknown id; Aprovar and the item methods read
            // fields from it without a null check.
            return new ClasseBaseDao<tecOSMEC>().GetByID("IdOS", IdOS);
        }
        /// <summary>
        /// Busca o TecTecOsMec de pelo Id 
        /// </summary>
        /// <param name="IdOS">Código do TecTecOsMec</param>
        /// <returns></returns>
        public static ViewTecOsMec GetByIDView(int IdOS)
        {
            return new ClasseBaseDao<ViewTecOsMec>().GetByID("IdOS", IdOS);
        }
        /// <summary>
        /// Busca o TecOs de pelo Código
        /// </summary>
        /// <param name="CodOs">Código do TecOs</param>
        /// <returns></returns>
        public static tecOSMEC getByCodOS(int CodOs, int IdEmpresa)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                // CODOS is numbered per company, so the code is matched together with IDEMPRESA;
                // detached so the result can be used after the context closes.
                var result = dba.tecOSMEC.Where(e => e.CODOS == CodOs && e.IDEMPRESA == IdEmpresa).FirstOrDefault();
                if (result != null) { dba.Entry(result).State = System.Data.Entity.EntityState.Detached; }
                return result;
            }
        }
        /// <summary>
        /// Busca os TecOs da Empresa
        /// </summary>
        /// <param name="wIdEmpresa">Código da Empresa</param>
        /// <returns></returns>
        public static List<ViewTecOsMec> GetAllByEmpresa(int wIdEmpresa)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                var result = from e in dba.ViewTecOsMec.Where(e => e.IDEMPRESA == wIdEmpresa) orderby e.IDOS select e;
                return result.ToList();
            }
        }

        /// <summary>
        /// Aprova o TecOsMec
        /// </summary>
        /// <param name="wIdOs">Código do TecOsMec a ser aprovado</param>        
        public static bool Aprovar(int wIdOs,int wIdFunc, DateTime wData)
        {
            tecOSMEC antTecOsMec = GetByID(wIdOs);
            // An order that already has type "OS" has had its stock taken: it is left as it is and
            // false is returned.
            if (antTecOsMec.TIPO == "OS") { return false; }
            var produtos = TecOSMec1Bo.GetAllByOS(wIdOs);

            antTecOsMec.DTAPROVA = wData;
            antTecOsMec.OPAPROVA = wIdFunc;
            // Setting TIPO to "OS" is what makes later item inserts, updates and deletes move
            // stock.
            antTecOsMec.TIPO = "OS";
            Alterar(antTecOsMec);
            foreach (var produto in produtos)
            {
                // Approval also takes stock for type "I", while the item methods move stock only
                // for type "P".
                if (produto.TipoProd == "P" || produto.TipoProd == "I")
                {

                    // Each item is taken separately after the header is saved, with no enclosing
                    // transaction, so a failure partway leaves the order approved with only some
                    // stock moved.
                    BusinessEst.EstoqueCCBo.TiraEstoque(produto.IDPRODUTO, antTecOsMec.IDFILIAL, wIdFunc, produto.QUANT.Value, "N");
                }
            }
            // Errors come out as exceptions.
            return true;
        }
        /// <summary>
        /// Busca os TecOs pelos filtros
        /// </summary>
        /// <param name="Filtros">Parâmetros de pesquisa</param>
        /// <param name="Valores">Valores de pesquisa</param>
        /// <param name="Ordem">Ordem</param>
        /// <returns></returns>
        public static List<ViewTecOsMec> GetAllByQuery(string Filtros, List<object> Valores, string Ordem)
        {
            return new ClasseBaseDao<ViewTecOsMec>().GetByQuery(Filtros, Valores, Ordem, "");
        }
        public static List<tecOSMEC> GetAllByQueryRel(string Filtros, List<object> Valores, string Ordem)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                var result = dba.tecOSMEC
                           .Include("CLIENTE")
                           .Where(Filtros, Valores.ToArray()).OrderBy(Ordem);
                return result.ToList();
            }
        }
        /// <summary>
        /// Soma o valor total dos itens do TecOsMec
        /// </summary>
        /// <param name="IdTecOs">Código do TecOsMec</param>
        /// <returns></returns>
        public static decimal? ValorTotal(int IdTecOs)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {                 
                // Sum over a nullable product: items with a null quantity or price add nothing,
                // and an order with no items gives null, not 0. Example: 2 × 10.50 plus 1 × 4.00
                // gives 25.00.
                return dba.tecOSMEC1.Where(e=>e.IDOS==IdTecOs).Select(e => e.QUANT * e.VLRUNIT).Sum();
            }
        }
        public static int QtdeItens(int IdTecOs)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                // Counts every item of the order, products and services alike.
                return dba.tecOSMEC1.Where(e => e.IDOS == IdTecOs).Select(e => e.IDOSMEC1).Count();
            }
        }
        public static int QtdeServicosSemTecnico(int IdTecOs)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                // Counts only service items ("S") with no technician assigned.
                return dba.ViewTecOsMec1.Where(e => e.IDOS == IdTecOs  &&  e.IDFUNC == null && e.TIPOPROD == "S").Select(e => e.IDOSMEC1).Count();
            }
        }
        /// <summary>
        /// Insere o novo TecOs
        /// </summary>
        /// <param name="objtecOSMEC">Objeto a ser salvo</param>        
        public static void Salvar(tecOSMEC objtecOSMEC)
        {
            // GetId returns the next code for the company; Max takes the single value, and .Value
            // throws if nothing comes back.
            int? wcod = 0;
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                // Getting the code and inserting are separate steps, so two saves at once could
                // get the same CODOS unless GetId itself prevents this.
                wcod = dba.GetId(objtecOSMEC.IDEMPRESA, "tecOSMEC", 1).Max();
            }
            objtecOSMEC.CODOS = wcod.Value;
            //salva o novo IDOS
            new ClasseBaseDao<tecOSMEC>().Inserir(objtecOSMEC, "");
        }   
        /// <summary>
        /// Exclui o TecOs
        /// </summary>
        /// <param name="objtecOSMEC">Objeto a ser excluido</param>       
        public static void Excluir(tecOSMEC objtecOSMEC)
        {
            //Exclui o IDOS
            new ClasseBaseDao<tecOSMEC>().Excluir(objtecOSMEC, "");
        }
        /// <summary>
        /// Pesquisa a partir dos filtros se existe algum registro
        /// </summary>
        /// <param name="IdEmpresa">Id da Emmpresa</param>
        /// <param name="IdFilial">Id da Filial</param>
        /// <param name="DataIni">Data Inicial</param>
        /// <param name="DataFim">Data Final</param>       
        /// <param name="DtRef">Data Tipo 0 - Emissão, 1 - Cadastro </param>
        /// <param name="IdCliente">IdCliente</param>       
        /// <param name="Situacao">Situação 'T'-todas, 'NA'->Não Apontado,'AP'-> Apontado progesso, 'FN'-> Finalizado,'PN'-> Pendente </param>
        /// <param name="CodOs">CodOs</param>
        /// <param name="Valores">Parâmetros utilizados na pesquisa</param>
        /// <returns></returns>
        public static string MontaPesquisa(int IdEmpresa, int IdFilial, DateTime DataIni, DateTime DataFim, string DtRef, int IdCliente
                                                          , string Situacao, int CodOs, ref List<object> Valores,int IdCateg,int IdVeiculo)
        {
            String Pesquisa = "";
            int numParams = 0;
            //Trata Data
            if (CodOs == 0 )
            {
                // A DtRef other than "0" or "1" adds no date clause, but the two dates are still
                // added, so later placeholders keep their numbers and the filter starts with " &&
                // ".
                switch (DtRef)
                {
                    case ("0"):
                        Pesquisa += String.Format("(DTEMISSAO >= @{0} && DTEMISSAO <= @{1})", numParams, numParams + 1);
                        break;
                    case ("1"):
                        Pesquisa += String.Format("(DTCADASTRO >= @{0} && DTCADASTRO <= @{1})", numParams, numParams + 1);
                        break;                   
                }
                // The search takes whole days: from the start date's midnight to the end date's
                // last moment.
                Valores.Add(DataIni.Date);
                Valores.Add(DataFim.Date.AddDays(1).AddTicks(-1));
                numParams += 2;
            }
            else
            {
                // "IDOS > 0" is always true; it only gives the later " && " clauses something to
                // follow.
                Pesquisa += "IDOS > 0";
            }
            //-1 filia
            if (IdFilial > 0)
            {
                Pesquisa += String.Format(" && IDFILIAL == @{0}", numParams);
                Valores.Add(IdFilial);
                numParams++;
            }
            //-1 cliente
            if (IdCliente > 0)
            {
                Pesquisa += String.Format(" && IDCLIENTE == @{0}", numParams);
                Valores.Add(IdCliente);
                numParams++;
            }
            //-1 codigo
            if (CodOs > 0)
            {
                Pesquisa += String.Format(" && CODOS == @{0}", numParams);
                Valores.Add(CodOs);
                numParams++;
            }
            //Categoria
            if (IdCateg > 0)
            {
                Pesquisa += String.Format(" &&  CLIENTE.IDCATEG == @{0}", numParams);
                Valores.Add(IdCateg);
                numParams++;
            }
            //Veiculo
            if (IdVeiculo > 0)
            {
                Pesquisa += String.Format(" &&  IDVEICULO == @{0}", numParams);
                Valores.Add(IdVeiculo);
                numParams++;
            }
            //acumula situacao
            if (Situacao != "T")
            {
                Pesquisa += String.Format(" && SITUACAO == @{0}", numParams);
                Valores.Add(Situacao);
                numParams++;
            }
            //SEMPRE
            Pesquisa += String.Format(" && IDEMPRESA == @{0}", numParams);
            Valores.Add(IdEmpresa);
            numParams++;
            return Pesquisa;
        }
        public static tecOSMEC GetClone(int IdOS)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                tecOSMEC Original = dba.tecOSMEC.Where(e => e.IDOS == IdOS).FirstOrDefault();
                // Original is detached before copying; null when no order matches.
                if (Original == null) { return null; }
                dba.Entry(Original).State = System.Data.Entity.EntityState.Detached;
                return DAO.clonar.CopyEntity<tecOSMEC>(dba, Original, false);
            }
        }
        public static decimal ValorRecebido(int IdOS)
        {
            using (WeldaraEntities dba = new WeldaraEntities())
            {
                // Cancelled receivables ("CA") are left out, as ExisteRec does.
                return dba.ViewRECDUP.Where(e => e.IDOS == IdOS && e.SITUACAO != "CA").Sum(e => e.VLRRECEBIDO) ?? 0;
            }
        }
       
      
    }
}
