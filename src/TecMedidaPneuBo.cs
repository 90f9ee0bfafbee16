/*
 * Validates and stores tecMEDIDAPNEU records. getTecMedidaPneu loads one record by IDMEDIDA in a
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
    public class TecMedidaPneuBo
    {


        public static List<string> Validar(tecMEDIDAPNEU objTecMedidaPneu)
        {

            // Returned empty when the record is valid.
            List<string> Lista = new List<string>();

            // One character or less counts as empty, and so does a null DESCRICAO.
            if ((objTecMedidaPneu.DESCRICAO ?? "").Length <= 1)
            {
                Lista.Add("Descrição deve ser preenchida");
            }



            return Lista;
        }



        public static tecMEDIDAPNEU getTecMedidaPneu(int IDMEDIDAPNEU)
        {
            tecMEDIDAPNEU objTecMedidaPneu = null;

            using (var ctx = new WeldaraEntities())
            {

                // The parameter is matched against the IDMEDIDA column.
                objTecMedidaPneu = ctx.tecMEDIDAPNEU.Where(e => e.IDMEDIDA == IDMEDIDAPNEU).FirstOrDefault();

                if (objTecMedidaPneu != null)
                {
                    // The entity is detached before the context is disposed, so it can later be
                    // passed to Alterar.
                    ctx.Entry(objTecMedidaPneu).State = System.Data.Entity.EntityState.Detached;
                }
            }

            return objTecMedidaPneu;

        }

        public static void Alterar(tecMEDIDAPNEU objtecMEDIDAPNEU)
        {
            ClasseBaseDao<tecMEDIDAPNEU> BaseDao = new ClasseBaseDao<tecMEDIDAPNEU>();

            BaseDao.Atualizar(objtecMEDIDAPNEU);


        }
        public static List<tecMEDIDAPNEU> GetAll()
        {


            ClasseBaseDao<tecMEDIDAPNEU> BaseDao = new ClasseBaseDao<tecMEDIDAPNEU>();
            // No company filter is applied.
            return BaseDao.GetAll();

        }

        public static List<tecMEDIDAPNEU> GetAllByEmpresa(int wIdEmpresa)
        {


            ClasseBaseDao<tecMEDIDAPNEU> BaseDao = new ClasseBaseDao<tecMEDIDAPNEU>();
            return BaseDao.GetAllByEmpresa(wIdEmpresa);

        }

        
        public static void Salvar(tecMEDIDAPNEU objtecMEDIDAPNEU)
        {
 

            ClasseBaseDao<tecMEDIDAPNEU> BaseDao = new ClasseBaseDao<tecMEDIDAPNEU>();
            // The object is inserted as given, with no code requested first.
            BaseDao.Inserir(objtecMEDIDAPNEU);
        }

        public static void Excluir(tecMEDIDAPNEU objtecMEDIDAPNEU)
        {
            ClasseBaseDao<tecMEDIDAPNEU> BaseDao = new ClasseBaseDao<tecMEDIDAPNEU>();

            BaseDao.Excluir(objtecMEDIDAPNEU);

        }

    }
}
