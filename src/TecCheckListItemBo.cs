/*
 * Reads and writes tecCheckListItem rows, and reads the ViewTecCheckListItem view with the same
 * key and checklist filter. Single items come through ClasseBaseDao.GetByID, with the key column
 * named as a string. The per-checklist lists query a WeldaraEntities context ordered by
 * IDCHECKLISTITEM, which keeps items in the order of their ids. Insert, update and delete go
 * straight to ClasseBaseDao, and no code is assigned here.
 */
using DAO;
using System.Collections.Generic;
using System.Linq;

namespace BusinessTec
{
    public class TecCheckListItemBo
    {

        public static List<string> Validar(tecCheckListItem objtecCheckListItem)
        {
            
            // No rule is checked, so the list is always empty and every item passes.
            List<string> Lista = new List<string>();

           

            return Lista;
        }



        public static tecCheckListItem GetByID(int IDCheckListItem)
        {
            ClasseBaseDao<tecCheckListItem> BaseDao = new ClasseBaseDao<tecCheckListItem>();
            return BaseDao.GetByID("IDCHECKLISTITEM", IDCheckListItem);
        }

        public static ViewTecCheckListItem GetByViewID(int IDCheckListItem)
        {
            ClasseBaseDao<ViewTecCheckListItem> BaseDao = new ClasseBaseDao<ViewTecCheckListItem>();
            // The view is looked up by the same IDCHECKLISTITEM column, so GetByID and GetByViewID
            // take the same id.
            return BaseDao.GetByID("IDCHECKLISTITEM", IDCheckListItem);
        }

        public static List<tecCheckListItem> GetAllByCheckList(int IdCheckList)
        {

          



            List<tecCheckListItem> ListaRetorno;
            using (var ctx = new WeldaraEntities())
            {
                var Lista = from o in ctx.tecCheckListItem
                            where o.IDCHECKLIST == IdCheckList
                            orderby o.IDCHECKLISTITEM
                            select o;

                // ToList runs inside the using block, so the list is filled before the context
                // closes.
                ListaRetorno = Lista.ToList();
            }

            return ListaRetorno;



        }

        /// <summary>
        /// Uses the same filter and order as GetAllByCheckList, but the rows come from the view
        /// type.
        /// </summary>
        public static List<ViewTecCheckListItem> GetAllViewByCheckList(int IdCheckList)
        {





            List<ViewTecCheckListItem> ListaRetorno;
            using (var ctx = new WeldaraEntities())
            {
                var Lista = from o in ctx.ViewTecCheckListItem
                            where o.IDCHECKLIST == IdCheckList
                            orderby o.IDCHECKLISTITEM
                            select o;

                ListaRetorno = Lista.ToList();
            }

            return ListaRetorno;



        }

        public static void Alterar(tecCheckListItem objtecCheckListItem)
        {
            ClasseBaseDao<tecCheckListItem> BaseDao = new ClasseBaseDao<tecCheckListItem>();

            BaseDao.Atualizar(objtecCheckListItem);


        }
       

        public static void Salvar(tecCheckListItem objtecCheckListItem)
        {
   

            ClasseBaseDao<tecCheckListItem> BaseDao = new ClasseBaseDao<tecCheckListItem>();
            // No code is fetched before inserting; the item is stored as given.
            BaseDao.Inserir(objtecCheckListItem);
        }

        public static void Excluir(tecCheckListItem objtecCheckListItem)
        {
            ClasseBaseDao<tecCheckListItem> BaseDao = new ClasseBaseDao<tecCheckListItem>();

            BaseDao.Excluir(objtecCheckListItem);

        }
      
    }
}
