/*
 * Validates and stores tecMARCAPNEU records. getTecMarcaPneu loads one record by IDMARCA in a
 * short-lived context and detaches it, returning null when none matches. Listing, insert, update
 * and delete are passed to ClasseBaseDao, with GetAll covering all companies and GetAllByEmpresa
 * covering one. Salvar stores the object without assigning a code.
 */
using System.Data;
using DAO;
using System.Collections.Generic;
using System.Linq;


namespace BusinessTec
{
    public class TecMarcaPneuBo
    {


        public static List<string> Validar(tecMARCAPNEU objTecMarcaPneu)
        {

            // Returned empty when the record is valid.
            List<string> Lista = new List<string>();

            // One character or less counts as empty, and so does a null DESCRICAO.
            if ((objTecMarcaPneu.DESCRICAO ?? "").Length <= 1)
            {
                Lista.Add("Descrição deve ser preenchida");
            }



            return Lista;
        }



        public static tecMARCAPNEU getTecMarcaPneu(int IDMARCAPNEU)
        {
            tecMARCAPNEU objTecMarcaPneu = null;

            using (var ctx = new WeldaraEntities())
            {


                // The parameter is matched against the IDMARCA column.
                objTecMarcaPneu = ctx.tecMARCAPNEU.Where(e => e.IDMARCA == IDMARCAPNEU).FirstOrDefault();

                if (objTecMarcaPneu != null)
                {
                    // The entity is detached before the context is disposed, so it can later be
                    // passed to Alterar.
                    ctx.Entry(objTecMarcaPneu).State = System.Data.Entity.EntityState.Detached;
                }
            }

            return objTecMarcaPneu;

        }

        public static void Alterar(tecMARCAPNEU objtecMARCAPNEU)
        {
            ClasseBaseDao<tecMARCAPNEU> BaseDao = new ClasseBaseDao<tecMARCAPNEU>();

            BaseDao.Atualizar(objtecMARCAPNEU);


        }
        public static List<tecMARCAPNEU> GetAll()
        {


            ClasseBaseDao<tecMARCAPNEU> BaseDao = new ClasseBaseDao<tecMARCAPNEU>();
            // No company filter is applied.
            return BaseDao.GetAll();

        }

        public static List<tecMARCAPNEU> GetAllByEmpresa(int wIdEmpresa)
        {


            ClasseBaseDao<tecMARCAPNEU> BaseDao = new ClasseBaseDao<tecMARCAPNEU>();
            return BaseDao.GetAllByEmpresa(wIdEmpresa);

        }

        
        public static void Salvar(tecMARCAPNEU objtecMARCAPNEU)
        {
 

            ClasseBaseDao<tecMARCAPNEU> BaseDao = new ClasseBaseDao<tecMARCAPNEU>();
            BaseDao.Inserir(objtecMARCAPNEU);
        }

        public static void Excluir(tecMARCAPNEU objtecMARCAPNEU)
        {
            ClasseBaseDao<tecMARCAPNEU> BaseDao = new ClasseBaseDao<tecMARCAPNEU>();

            BaseDao.Excluir(objtecMARCAPNEU);

        }

    }
}
