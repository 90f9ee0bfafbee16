/*
 * Validates and stores tecDESENHOPNEU records. getTecDesenhoPneu reads one record by IDDESENHO in
 * its own context and detaches it. The other data members hand off to ClasseBaseDao, including
 * GetAll, which applies no company filter, and GetAllByEmpresa, which does. Salvar inserts the
 * object as passed, without requesting a code first.
 */
using System.Data;
using DAO;
using System.Collections.Generic;
using System.Linq;


namespace BusinessTec
{
    public class TecDesenhoPneuBo
    {


        public static List<string> Validar(tecDESENHOPNEU objTecDesenhoPneu)
        {

            // Error messages; an empty list means the record may be saved.
            List<string> Lista = new List<string>();

            // One character or less counts as empty, and so does a null DESCRICAO.
            if ((objTecDesenhoPneu.DESCRICAO ?? "").Length <= 1)
            {
                Lista.Add("Descrição deve ser preenchida");
            }



            return Lista;
        }



        public static tecDESENHOPNEU getTecDesenhoPneu(int IDDESENHOPNEU)
        {
            tecDESENHOPNEU objTecDesenhoPneu = null;

            using (var ctx = new WeldaraEntities())
            {


                // The parameter is compared with the IDDESENHO column, and null comes back when no
                // row matches.
                objTecDesenhoPneu = ctx.tecDESENHOPNEU.Where(e => e.IDDESENHO == IDDESENHOPNEU).FirstOrDefault();

                if (objTecDesenhoPneu != null)
                {
                    // Detaching frees the entity from the context that is disposed at the end of
                    // the using block.
                    ctx.Entry(objTecDesenhoPneu).State = System.Data.Entity.EntityState.Detached;
                }
            }

            return objTecDesenhoPneu;

        }

        public static void Alterar(tecDESENHOPNEU objtecDESENHOPNEU)
        {
            ClasseBaseDao<tecDESENHOPNEU> BaseDao = new ClasseBaseDao<tecDESENHOPNEU>();

            BaseDao.Atualizar(objtecDESENHOPNEU);


        }
        public static List<tecDESENHOPNEU> GetAll()
        {


            ClasseBaseDao<tecDESENHOPNEU> BaseDao = new ClasseBaseDao<tecDESENHOPNEU>();
            // Returns records of every company, with no filter.
            return BaseDao.GetAll();

        }

        public static List<tecDESENHOPNEU> GetAllByEmpresa(int wIdEmpresa)
        {


            ClasseBaseDao<tecDESENHOPNEU> BaseDao = new ClasseBaseDao<tecDESENHOPNEU>();
            return BaseDao.GetAllByEmpresa(wIdEmpresa);

        }



        
        public static void Salvar(tecDESENHOPNEU objtecDESENHOPNEU)
        {
      

            ClasseBaseDao<tecDESENHOPNEU> BaseDao = new ClasseBaseDao<tecDESENHOPNEU>();
            BaseDao.Inserir(objtecDESENHOPNEU);
        }

        public static void Excluir(tecDESENHOPNEU objtecDESENHOPNEU)
        {
            ClasseBaseDao<tecDESENHOPNEU> BaseDao = new ClasseBaseDao<tecDESENHOPNEU>();

            BaseDao.Excluir(objtecDESENHOPNEU);

        }

    }
}
