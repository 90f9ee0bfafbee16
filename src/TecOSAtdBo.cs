/*
 * Reads and writes tecOSATD rows and the ViewTecOSATD view, keyed by IDOSATD and grouped by IDOS.
 * GetByID and GetByViewID use ClasseBaseDao.GetByID with the key column given by name. GetByOS and
 * the two per-IDOS lists query a WeldaraEntities context directly. Insert, update and delete go to
 * ClasseBaseDao, and Validar checks nothing.
 */
using System.Data;
using DAO;
using System.Collections.Generic;
using System.Linq;

namespace BusinessTec
{
    public class TecOSAtdBo
    {


        public static List<string> Validar(tecOSATD objtecOSATD)
        {
            
            // The list is always empty, so any record is treated as valid.
            List<string> Lista = new List<string>();



            return Lista;
        }



        public static tecOSATD GetByID(int IDOSAtd)
        {
            ClasseBaseDao<tecOSATD> BaseDao = new ClasseBaseDao<tecOSATD>();
            return BaseDao.GetByID("IDOSATD", IDOSAtd);
        }

        public static ViewTecOSATD GetByViewID(int IDOSAtd)
        {
            ClasseBaseDao<ViewTecOSATD> BaseDao = new ClasseBaseDao<ViewTecOSATD>();
            return BaseDao.GetByID("IDOSATD", IDOSAtd);
        }

        /// <summary>
        /// Returns only the first row for the IDOS, detached, or null if there is none. There is no
        /// orderby, so when several rows match the database decides which comes first.
        /// </summary>
        public static tecOSATD GetByOS(int IDOS)
            {
            

            tecOSATD objTecOSAtd = null;

            using (var ctx = new WeldaraEntities())
            {
                objTecOSAtd = ctx.tecOSATD.Where(e => e.IDOS == IDOS).FirstOrDefault();

                if (objTecOSAtd != null)
                {
                    ctx.Entry(objTecOSAtd).State = System.Data.Entity.EntityState.Detached;
                }
            }

            return objTecOSAtd;

        }

        public static List<tecOSATD> GetAllByOS(int wIDOS)
        {



            List<tecOSATD> ListaRetorno;
            using (var ctx = new WeldaraEntities())
            {
                var Lista = from o in ctx.tecOSATD
                            where o.IDOS == wIDOS
                            orderby o.IDOSATD
                            select o;
                // The rows are ordered by IDOSATD and read before the context is closed.
                ListaRetorno = Lista.ToList();
            }

            return ListaRetorno;



        }

        public static List<ViewTecOSATD> GetAllViewByOS(int wIDOS)
        {







            using (var ctx = new WeldaraEntities())
            {
                var Lista = from c in ctx.ViewTecOSATD
                            where   c.IDOS == wIDOS 
                            orderby c.IDOSATD
                            select c;
                // ToList runs the query before the return leaves the using block and disposes the
                // context.
                return Lista.ToList();
            }



        }

      






        public static void Alterar(tecOSATD objtecOSATD)
        {
            ClasseBaseDao<tecOSATD> BaseDao = new ClasseBaseDao<tecOSATD>();

            BaseDao.Atualizar(objtecOSATD);


        }
       

        public static void Salvar(tecOSATD objtecOSATD)
        {


            ClasseBaseDao<tecOSATD> BaseDao = new ClasseBaseDao<tecOSATD>();
            // The record is stored as given; no id or code is requested first.
            BaseDao.Inserir(objtecOSATD);
        }

        public static void Excluir(tecOSATD objtecOSATD)
        {
            ClasseBaseDao<tecOSATD> BaseDao = new ClasseBaseDao<tecOSATD>();

            BaseDao.Excluir(objtecOSATD);

        }
    }
}
