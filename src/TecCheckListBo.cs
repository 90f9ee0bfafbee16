/*
 * Validates, reads, lists and stores tecCheckList rows of a company. Lookups by id or by company
 * open a WeldaraEntities context and return a detached entity, or null when nothing matches. The
 * alphabetical list queries the context directly. Update, delete, insert and the plain company
 * list go through ClasseBaseDao. Salvar fetches a new CODCHECKLIST for the company through GetId
 * before inserting.
 */
using System.Data;
using DAO;
using System.Collections.Generic;
using System.Linq;

namespace BusinessTec
{
    public class TecCheckListBo
    {


        public static List<string> Validar(tecCheckList objTecCheckList)
        {

            // Collected error messages; callers get an empty list when DESCRICAO passes.
            List<string> Lista = new List<string>();

            // A description of one character or less is rejected, so "A" fails and "AB" passes; a
            // null DESCRICAO is rejected too.
            if ((objTecCheckList.DESCRICAO ?? "").Length <= 1)
            {
                Lista.Add("Descrição deve ser preenchida");
            }



            return Lista;
        }

        public static tecCheckList getTecCheckList(int IDCHECKLIST)
        {
            tecCheckList objTecCheckList = null;

            using (var ctx = new WeldaraEntities())
            {
                objTecCheckList = ctx.tecCheckList.Where(e => e.IDCHECKLIST == IDCHECKLIST).FirstOrDefault();

                if (objTecCheckList != null)
                {
                    // Detaching before the using block ends returns the entity free of this
                    // context, so it can be changed and passed to Alterar.
                    ctx.Entry(objTecCheckList).State = System.Data.Entity.EntityState.Detached;
                }
            }

            return objTecCheckList;

        }

        /// <summary>
        /// Returns the first checklist found for the company, or null if it has none. There is no
        /// orderby, so when a company has several checklists the database decides which one comes
        /// first.
        /// </summary>
        public static tecCheckList getTecCheckListPadrao(int IdEmpresa)
        {


            tecCheckList objTecCheckList = null;

            using (var ctx = new WeldaraEntities())
            {
                objTecCheckList = ctx.tecCheckList.Where(e => e.IDEMPRESA == IdEmpresa).FirstOrDefault();

                if (objTecCheckList != null)
                {
                    ctx.Entry(objTecCheckList).State = System.Data.Entity.EntityState.Detached;
                }
            }

            return objTecCheckList;

        }

        public static void Alterar(tecCheckList objtecCheckList)
        {
            ClasseBaseDao<tecCheckList> BaseDao = new ClasseBaseDao<tecCheckList>();

            BaseDao.Atualizar(objtecCheckList);


        }
        public static List<tecCheckList> GetAllByEmpresa(int wIdEmpresa)
        {


            ClasseBaseDao<tecCheckList> BaseDao = new ClasseBaseDao<tecCheckList>();
            return BaseDao.GetAllByEmpresa(wIdEmpresa);

        }

        public static List<tecCheckList> GetAllByEmpresaAlfa(int wIdEmpresa)
        {




            
            List<tecCheckList> ListR;


            using (var ctx = new WeldaraEntities())
            {
                var Lista = from o in ctx.tecCheckList
                            where o.IDEMPRESA == wIdEmpresa    
                            orderby o.DESCRICAO
                            select o;



                // The query must run here, inside the using block, because the context is disposed
                // right after it.
                ListR = Lista.ToList();
            }
            return ListR;


        }

        public static void Salvar(tecCheckList objtecCheckList)
        {
            int? CodCheckList;
            using (WeldaraEntities Ctx = new WeldaraEntities())
            {
                // Max reduces GetId's result to one value. If that value is null, because the
                // result was empty or held only nulls, .Value below throws
                // InvalidOperationException and nothing is inserted.
                CodCheckList = Ctx.GetId(objtecCheckList.IDEMPRESA, "tecCheckList", 1).Max();
            }
            // The new code is written onto the caller's object, so the caller sees it after the
            // insert.
            objtecCheckList.CODCHECKLIST = CodCheckList.Value;

            ClasseBaseDao<tecCheckList> BaseDao = new ClasseBaseDao<tecCheckList>();
            BaseDao.Inserir(objtecCheckList);
        }

        public static void Excluir(tecCheckList objtecCheckList)
        {
            ClasseBaseDao<tecCheckList> BaseDao = new ClasseBaseDao<tecCheckList>();

            BaseDao.Excluir(objtecCheckList);

        }

    }
}
