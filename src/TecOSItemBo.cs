/*
 * Handles the items of a service order (tecOSITEM): validation, lookups by id or by order, and
 * plain insert, update and delete through ClasseBaseDao. ExcluirAllByOs reuses GetAllByOS and
 * Excluir to remove an order's items one at a time. Aprovar reads the parent order through TecOSBo
 * so it can take stock from that order's IDFILIAL.
 */
using DAO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessTec
{
    public class TecOSItemBo
    {
        public static List<string> Validar(tecOSITEM objtecOSitem)
        {
            // Each failed check adds its own message, so an item with neither a quantity nor a
            // product gets two.
            List<string> erros = new List<string>();
            if (objtecOSitem.QUANT == 0)
            {
                erros.Add("Informe a quantidade");
            }
            if (objtecOSitem.IDPRODUTO == 0)
            {
                erros.Add("Informe Produto/Serviço");
            }
            return erros;
        }
        public static tecOSITEM GetByID(int IDOSItem)
        {
            ClasseBaseDao<tecOSITEM> wdao = new ClasseBaseDao<tecOSITEM>();
            return wdao.GetByID("IDOSITEM", IDOSItem);
        }
        public static List<tecOSITEM> GetAllByOS(int wIDOS)
        {
            List<tecOSITEM> lista;
            using (WeldaraEntities _context = new WeldaraEntities())
            {
                var retorno = _context.tecOSITEM
                 .Where(e => e.IDOS == wIDOS).OrderBy(e => e.IDOSITEM);
                lista = retorno.ToList();
            }
            return lista;
        }
        public static List<ViewTecOsItem> GetAllViewByOS(int wIDOS)
        {
            List<ViewTecOsItem> lista;
            using (WeldaraEntities _context = new WeldaraEntities())
            {
                // Uses the same filter and IDOSITEM order as GetAllByOS, but reads the
                // ViewTecOsItem view, so callers get view rows instead of table entities.
                var retorno = _context.ViewTecOsItem
                 .Where(e => e.IDOS == wIDOS).OrderBy(e => e.IDOSITEM);
                lista = retorno.ToList();
            }
            return lista;
        }

        public static void Alterar(tecOSITEM objtecOSITEM)
        {
           

            ClasseBaseDao<tecOSITEM> wdao = new ClasseBaseDao<tecOSITEM>();
            wdao.Atualizar(objtecOSITEM);
        }
        public static void Salvar(tecOSITEM objtecOSITEM)
        {
           
            ClasseBaseDao<tecOSITEM> wdao = new ClasseBaseDao<tecOSITEM>();
            wdao.Inserir(objtecOSITEM);
        }
       
        public static void Excluir(tecOSITEM objtecOSITEM)
        {
            
            ClasseBaseDao<tecOSITEM> wdao = new ClasseBaseDao<tecOSITEM>();
            wdao.Excluir(objtecOSITEM);
        }

        public static void ExcluirAllByOs(int wIDOS)
        {
            // An order with no items gives an empty list, and nothing is deleted. Each item is
            // removed with a separate DAO call.
            List<tecOSITEM> lista = GetAllByOS(wIDOS);
            foreach (tecOSITEM oItem in lista)
            { 
                Excluir(oItem);
            }
        }
        public static bool Aprovar(tecOSITEM oOsItem, int wIdFunc, DateTime wData)
        {
            // The parent order is read only for its IDFILIAL, which is passed to TiraEstoque.
            tecOS oOS = TecOSBo.GetByID(oOsItem.IDOS);

            // Only TipoProd "P" or "I" reduces stock, and any other type returns true without a
            // stock call. QUANT.Value throws if the quantity is null.
            if (oOsItem.TipoProd == "P" || oOsItem.TipoProd=="I")
            {
                BusinessEst.EstoqueCCBo.TiraEstoque(oOsItem.IDPRODUTO, oOS.IDFILIAL, wIdFunc, oOsItem.QUANT.Value, "N");
            }
            // Every path that does not throw returns true.
            return true;
        }
    }
}
