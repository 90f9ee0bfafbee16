/*
 * Business rules for service orders: validation, reads from the tecOS table and the ViewTecOS
 * view, item totals, approval that takes stock, and a builder for dynamic filter strings. Reads
 * cover an id, a company, a contract, a technician's agenda, a salesperson and free filters.
 * MontaPesquisa returns a string with @n placeholders and fills a value list whose positions match
 * them, and that pair feeds GetAllByQuery or GetAllByQueryRel. Orders with an IDCHECKLIST get
 * checklist rows copied from the template's items after insert. Alterar can delete and rebuild
 * those rows, while Excluir removes items and checklist rows before the order.
 */
using DAO;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.Linq.Expressions;
using BusinessEst;
using System.Linq.Dynamic.Core;

namespace BusinessTec
{
    public class TecOSBo
    {
        public static List<string> Validar(tecOS objtecOS)
        {
            var erros = new List<string>();

            // The literal parses through the current culture, but "01/01/1990" reads the same with
            // day or month first.
            if (objtecOS.DTEMISSAO < Convert.ToDateTime("01/01/1990")) { erros.Add("Data de Emissão Menor que 01/01/1990"); }

            // A zero id counts as not chosen. Each missing field adds its own message, so several
            // errors can come back together.
            if (objtecOS.IDFILIAL == 0) { erros.Add("Informe Filial"); }
            if (objtecOS.IDCLIENTE == 0) { erros.Add("Informe Cliente"); }
            if (objtecOS.IDEVENTO == 0) { erros.Add("Informe Evento de Abertura"); }
            if (objtecOS.IDMARCA == 0) { erros.Add("Informe Marca"); }
            // Only a null PRODUTO is caught here, so an empty string passes.
            if (objtecOS.PRODUTO == null) { erros.Add("Informe Objeto"); }

            return erros;
        }

        public static tecOS GetByID(int IdOS)
        {
            // ClasseBaseDao looks the order up by the property name "IdOS".
            return new ClasseBaseDao<tecOS>().GetByID("IdOS", IdOS);
        }

        public static ViewTecOS GetByIDView(int IdOS)
        {
            return new ClasseBaseDao<ViewTecOS>().GetByID("IdOS", IdOS);
        }

        public static List<tecOS> GetAllByEmpresa(int wIdEmpresa)
        {
            using (var context = new WeldaraEntities())
            {
                var objQuery = context.tecOS
                    .Where(e => e.IDEMPRESA == wIdEmpresa)
                    .OrderBy(e => e.IDOS);

                return objQuery.ToList();
            }
        }

        public static List<ViewTecOS> GetAllViewByEmpresa(int wIdEmpresa)
        {
            using (var context = new WeldaraEntities())
            {
                var objQuery = context.ViewTecOS
                    .Where(e => e.IDEMPRESA == wIdEmpresa)
                    .OrderBy(e => e.IDOS);

                return objQuery.ToList();
            }
        }

        public static List<ViewTecOS> GetAllByContrato(int wIdContrato)
        {
            using (var context = new WeldaraEntities())
            {
                var objQuery = context.ViewTecOS
                    .Where(e => e.IDCONTRATO == wIdContrato)
                    .OrderBy(e => e.IDOS);

                return objQuery.ToList();
            }
        }

        public static List<ViewTecOS> GetAllAgenda(int IdEmpresa, int IdTecnico, DateTime DtIni, DateTime DtFim)
        {
            using (var context = new WeldaraEntities())
            {
                // An IdTecnico of 0 matches every technician; otherwise the order matches if
                // either agenda field holds that technician. Both date bounds are inclusive, so if
                // DtFim carries midnight, entries later that day fall outside. Only SITUACAO "AB"
                // or "VT" is listed, sorted by DTAGENDA and then CODOS.
                var objQuery = context.ViewTecOS
                    .Where(e => e.IDEMPRESA == IdEmpresa && (e.IDTECAGENDA == IdTecnico || e.IDTECAGENDA2 == IdTecnico || IdTecnico == 0) 
                    && (e.DTAGENDA >= DtIni && e.DTAGENDA <= DtFim)
                    && (e.SITUACAO == "AB" || e.SITUACAO == "VT"))
                    .OrderBy(e => e.DTAGENDA)
                    .ThenBy(e => e.CODOS);

                

                return objQuery.ToList();
            }
        }

        public static List<ViewTecOS> GetAllByVendedor(int IdEmpresa, int IdVendedor, DateTime DtIni, DateTime DtFim)
        {
            using (var context = new WeldaraEntities())
            {
                // Unlike the agenda, there is no zero wildcard here: IdVendedor must match
                // exactly, and only SITUACAO "AB" with DTEMISSAO inside the inclusive range is
                // listed.
                var objQuery = context.ViewTecOS
                    .Where(e => e.IDEMPRESA == IdEmpresa && e.IDVENDEDOR == IdVendedor
                    && (e.DTEMISSAO >= DtIni && e.DTEMISSAO <= DtFim) 
                    && e.SITUACAO == "AB")
                    .OrderBy(e => e.DTEMISSAO)
                    .ThenBy(e => e.CODOS);
                    return objQuery.ToList();
            }
        }

        public static List<ViewTecOS> GetAllByQuery(string Filtros, List<object> Valores, string Ordem)
        {
            return new ClasseBaseDao<ViewTecOS>().GetByQuery(Filtros, Valores, Ordem);
        }
        public static List<tecOS> GetAllByQueryRel(string Filtros, List<object> Valores, string Ordem)
        {
            using (var context = new WeldaraEntities())
            {
                // The Where and OrderBy overloads taking strings come from
                // System.Linq.Dynamic.Core. @0, @1 and so on bind to the positions of Valores, and
                // Include loads each order's CLIENTE with it.
                var objQuery = context.tecOS
                   .Include("CLIENTE").Where(Filtros, Valores.ToArray()).OrderBy(Ordem);

                return objQuery.ToList();
            }
        }

        public static decimal? ValorTotal(int IdTecOs)
        {
            using (var context = new WeldaraEntities())
            {
                // The product and the sum run in the database. For items 2 × 10.00 and 3 × 5.00
                // the result is 35.00, and an order with no items gives null rather than zero.
                return context.tecOSITEM.Where(e => e.IDOS == IdTecOs).Sum(e=> e.QUANT * e.VLRUNIT);
            }
        }

        public static int QtdeItens(int IdTecOs)
        {
            using (var context = new WeldaraEntities())
            {
                // The count runs as a database query and gives 0 for an order without items.
                return context.tecOSITEM.Where(e => e.IDOS == IdTecOs).Select(e=> e.IDOSITEM).Count();
            }
        }

        public static void Salvar(tecOS objtecOS)
        {
            int? CodOS;
            using (var context = new WeldaraEntities())
            {
                // As in the other Salvar methods, a null from Max makes .Value throw, so no order
                // is inserted.
                CodOS = context.GetId(objtecOS.IDEMPRESA, "tecOS", 1).Max();
            }
            objtecOS.CODOS = CodOS.Value;
            new ClasseBaseDao<tecOS>().Inserir(objtecOS);
            // This runs after the insert and copies objtecOS.IDOS into each checklist row.
            GravarCheckList(objtecOS);
        }

        public static void Alterar(tecOS objtecOS, bool AlteraCheckList = false)
        {
            new ClasseBaseDao<tecOS>().Atualizar(objtecOS);
            if (AlteraCheckList)
            {
                // Every existing checklist row is deleted and the set is rebuilt from the current
                // IDCHECKLIST. Progress recorded on the old rows is lost, and if IDCHECKLIST is
                // now zero, the order ends with no rows.
                var lstCheckList = TecOSCheckListBo.GetAllByOS(objtecOS.IDOS);
                foreach (var objCheckList in lstCheckList) { TecOSCheckListBo.Excluir(objCheckList); }
                GravarCheckList(objtecOS);
            }
        }

        private static void GravarCheckList(tecOS objtecOS)
        {
            // A zero or null IDCHECKLIST creates no rows.
            if (objtecOS.IDCHECKLIST > 0)
            {
                var lstCheckListItem = TecCheckListItemBo.GetAllByCheckList((int)objtecOS.IDCHECKLIST);
                foreach (var objCheckListItem in lstCheckListItem)
                {
                    var objTecOSCheckList = new tecOSCheckList();
                    objTecOSCheckList.IDOS = objtecOS.IDOS;
                    objTecOSCheckList.IDCHECKLISTITEM = objCheckListItem.IDCHECKLISTITEM;
                    // Each new row starts with SITUACAO "PD", one per item of the template
                    // checklist.
                    objTecOSCheckList.SITUACAO = "PD";
                    TecOSCheckListBo.Salvar(objTecOSCheckList);
                }
            }
        }

        /// <summary>
        /// Items and checklist rows are deleted before the order so the order row is no longer
        /// referenced when it is removed.
        /// </summary>
        public static void Excluir(tecOS objtecOS)
        {
            TecOSItemBo.ExcluirAllByOs(objtecOS.IDOS);
            foreach (var objCheckList in TecOSCheckListBo.GetAllByOS(objtecOS.IDOS)) { TecOSCheckListBo.Excluir(objCheckList); }
            new ClasseBaseDao<tecOS>().Excluir(objtecOS);
        }

        /// <summary>
        /// The order is saved as type "OS" first and stock is then taken per item, each call on its
        /// own; a failure partway leaves the order approved with only some items taken out. Only
        /// items of type "P" or "I" touch stock, and an item with a null QUANT throws. An order
        /// that already has type "OS" is left as it is and false is returned.
        /// </summary>
        public static bool Aprovar(int wIdOs, int wIdFunc, DateTime wData)
        {
            var objOs = GetByID(wIdOs);
            if (objOs.TIPO == "OS") { return false; }
            var lstItem = TecOSItemBo.GetAllByOS(wIdOs);

            objOs.DTAPROVA = wData;
            objOs.OPAPROVA = wIdFunc;
            objOs.TIPO = "OS";

            // Alterar is called without the checklist flag, so approval keeps the existing
            // checklist rows.
            Alterar(objOs);

            foreach (var item in lstItem)
            {
                if (item.TipoProd == "P" || item.TipoProd == "I")
                {
                    // Stock is taken from the order's own branch (IDFILIAL), and the approving
                    // employee is passed along with the item quantity.
                    EstoqueCCBo.TiraEstoque(item.IDPRODUTO, objOs.IDFILIAL, wIdFunc, item.QUANT.Value, "N");
                }
            }
            return true;
        }

        public static tecOS GetClone(int IdOS)
        {
            using (var context = new WeldaraEntities())
            {
                var tecOs = context.tecOS
                    .Where(e => e.IDOS == IdOS).FirstOrDefault();
                if (tecOs == null) { return null; }

                // The loaded order is detached before CopyEntity receives it together with the
                // still-open context. A missing id returns null without calling it.
                context.Entry(tecOs).State = System.Data.Entity.EntityState.Detached;
                return clonar.CopyEntity(context, tecOs, false);
            }
        }

        public static string MontaPesquisa(int IdEmpresa, int IdFilial, DateTime DataIni, DateTime DataFim, string DtRef, int IdCliente,
            int IdEvento, int IdMarca, string Situacao, string TipoOS, string TipoPC, int CodOs, ref List<object> Valores, string IdCidade, string IdUf, int IdCateg)
        {
            string lstrFiltros = "";
            int i = 0;

            switch (DtRef)
            {
                case "0":
                    lstrFiltros += String.Format("(DTEMISSAO >= @{0} && DTEMISSAO <= @{1})", i, i + 1);
                    break;
                case "1":
                    lstrFiltros += String.Format("(DTCADASTRO >= @{0} && DTCADASTRO <= @{1})", i, i + 1);
                    break;
            }
            // The two dates are added whatever DtRef is, so the following placeholders always
            // start at @2.
            Valores.Add(DataIni);
            Valores.Add(DataFim);
            i = i + 2;

            if (IdFilial > 0)
            {
                lstrFiltros += String.Format(" && IDFILIAL == @{0}", i);
                Valores.Add(IdFilial);
                i++;
            }
            if (IdCliente > 0)
            {
                lstrFiltros += String.Format(" && IDCLIENTE == @{0}", i);
                Valores.Add(IdCliente);
                i++;
            }

            if (IdEvento > 0)
            {
                lstrFiltros += String.Format(" && IDEVENTO == @{0}", i);
                Valores.Add(IdEvento);
                i++;
            }
            if (IdMarca > 0)
            {
                lstrFiltros += String.Format(" && IDMARCA == @{0}", i);
                Valores.Add(IdMarca);
                i++;
            }

            if (CodOs > 0)
            {
                lstrFiltros += String.Format(" && CODOS == @{0}", i);
                Valores.Add(CodOs);
                i++;
            }
            if(IdCateg > 0)
            {
                // This condition reaches through the order's CLIENTE to its category.
                lstrFiltros += String.Format(" &&  CLIENTE.IDCATEG == @{0}", i);
                Valores.Add(IdCateg);
                i++;
            }

            // "T" means no filter for TipoPC, and likewise for TipoOS and Situacao below.
            if (TipoPC != "T")
            {
                lstrFiltros += String.Format(" && TIPOPC == @{0}", i);
                Valores.Add(TipoPC);
                i++;
            }
            if (TipoOS != "T")
            {
                lstrFiltros += String.Format(" && TIPOOS == @{0}", i);
                Valores.Add(TipoOS);
                i++;
            }
            if (Situacao != "T")
            {
                lstrFiltros += String.Format(" && SITUACAO == @{0}", i);
                Valores.Add(Situacao);
                i++;
            }
            // Only an empty string skips the city filter; the UF filter below follows the same
            // rule.
            if (IdCidade != "")
            {
                lstrFiltros += String.Format(" && CLIENTE.IDCIDADE == @{0}", i);
                Valores.Add(IdCidade);
                i++;
            }

            if (IdUf != "")
            {
                lstrFiltros += String.Format(" && CLIENTE.IDUF == @{0}", i);
                Valores.Add(IdUf);
                i++;
            }

            // The company condition is always added last, so i needs no further increment.
            lstrFiltros += String.Format(" && IDEMPRESA == @{0}", i);
            Valores.Add(IdEmpresa);

            return lstrFiltros;
        }

        public static PropertyInfo[] RetrieveProperties()
        {
            // Reflection returns ViewTecOS's public properties, and GetProperties promises no
            // particular order for them.
            return typeof(ViewTecOS).GetProperties();
        }
    }
}
