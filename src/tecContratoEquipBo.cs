/*
 * Reads and writes tecCONTRATOEQUIP rows, which the code groups by IDCONTRATO. GetByID goes
 * through ClasseBaseDao with the key column named IDCONTRATOEQUIP. GetAllByContrato queries a
 * WeldaraEntities context ordered by IDCONTRATOEQUIP. Insert, update and delete go straight to
 * ClasseBaseDao.
 */
using DAO;
using System.Collections.Generic;
using System.Linq;

namespace BusinessTec
{
    public class tecContratoEquipBo
    {

          public static List<string> Validar(tecCONTRATOEQUIP objtecCONTRATOEQUIP)
        {
            
            // No rule is applied, so the returned list is always empty.
            List<string> Lista = new List<string>();

           

            return Lista;
        }



        public static tecCONTRATOEQUIP GetByID(int IDCONTRATOEQUIP)
        {
            ClasseBaseDao<tecCONTRATOEQUIP> BaseDao = new ClasseBaseDao<tecCONTRATOEQUIP>();
            return BaseDao.GetByID("IDCONTRATOEQUIP", IDCONTRATOEQUIP);
        }

        public static List<tecCONTRATOEQUIP> GetAllByContrato(int wIDCONTRATO)
        {


          



            List<tecCONTRATOEQUIP> ListaRetorno;
            using (var ctx = new WeldaraEntities())
            {
                var Lista = from o in ctx.tecCONTRATOEQUIP
                            where o.IDCONTRATO == wIDCONTRATO
                            orderby o.IDCONTRATOEQUIP
                            select o;

                // The rows are read inside the using block, so the list is filled before the
                // context is disposed.
                ListaRetorno = Lista.ToList();
            }

            return ListaRetorno;



        }
      

        public static void Alterar(tecCONTRATOEQUIP objtecCONTRATOEQUIP)
        {
            ClasseBaseDao<tecCONTRATOEQUIP> BaseDao = new ClasseBaseDao<tecCONTRATOEQUIP>();

            BaseDao.Atualizar(objtecCONTRATOEQUIP);


        }
       

        public static void Salvar(tecCONTRATOEQUIP objtecCONTRATOEQUIP)
        {
   

            ClasseBaseDao<tecCONTRATOEQUIP> BaseDao = new ClasseBaseDao<tecCONTRATOEQUIP>();
            // The object is inserted as passed, with no code fetched beforehand.
            BaseDao.Inserir(objtecCONTRATOEQUIP);
        }

        public static void Excluir(tecCONTRATOEQUIP objtecCONTRATOEQUIP)
        {
            ClasseBaseDao<tecCONTRATOEQUIP> BaseDao = new ClasseBaseDao<tecCONTRATOEQUIP>();

            BaseDao.Excluir(objtecCONTRATOEQUIP);

        }
      
    }
}
