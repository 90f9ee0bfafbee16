/*
 * Validates, reads, lists and stores tecBANDAPNEU records of a company. Single reads and the
 * alphabetical list open their own WeldaraEntities context. Update, delete, insert and the plain
 * company list go through the generic ClasseBaseDao. Salvar first asks the database for a CODBANDA
 * for the record's company and only then inserts, so the object passed in is changed before it is
 * stored.
 */
using System.Data;
using DAO;
using System.Collections.Generic;
using System.Linq;


namespace BusinessTec
{
    public class TecBandaPneuBo
    {


        public static List<string> Validar(tecBANDAPNEU objTecBandaPneu)
        {

            // Error messages are collected here; an empty list means the record passed.
            List<string> Lista = new List<string>();

            // Descriptions of one character or less are rejected, a null one too.
            if ((objTecBandaPneu.DESCRICAO ?? "").Length <= 1)
            {
                Lista.Add("Descrição deve ser preenchida");
            }



            return Lista;
        }



        public static tecBANDAPNEU getTecBandaPneu(int IDBanda)
        {
            tecBANDAPNEU objTecBandaPneu = null;

            using (var ctx = new WeldaraEntities())
            {



                // FirstOrDefault gives null when no IDBANDAPNEU matches, and the detach step below
                // is then skipped.
                objTecBandaPneu = ctx.tecBANDAPNEU.Where(e => e.IDBANDAPNEU == IDBanda).FirstOrDefault();

                if (objTecBandaPneu != null)
                {
                    // Detaching takes the entity out of this context before the using block
                    // disposes it, so the caller can change it and pass it to Alterar.
                    ctx.Entry(objTecBandaPneu).State = System.Data.Entity.EntityState.Detached;
                }
            }

            return objTecBandaPneu;

        }

        public static void Alterar(tecBANDAPNEU objtecBANDAPNEU)
        {
            ClasseBaseDao<tecBANDAPNEU> BaseDao = new ClasseBaseDao<tecBANDAPNEU>();

            BaseDao.Atualizar(objtecBANDAPNEU);


        }
        public static List<tecBANDAPNEU> GetAllByEmpresa(int wIdEmpresa)
        {


            ClasseBaseDao<tecBANDAPNEU> BaseDao = new ClasseBaseDao<tecBANDAPNEU>();
            return BaseDao.GetAllByEmpresa(wIdEmpresa);

        }
        public static List<tecBANDAPNEU> GetAllByEmpresaAlfa(int wIdEmpresa)
        {





            List<tecBANDAPNEU> ListR;


            using (var ctx = new WeldaraEntities())
            {
                var Lista = from o in ctx.tecBANDAPNEU
                            where o.IDEMPRESA==wIdEmpresa
                            orderby o.DESCRICAO
                            select o;



                // ToList runs the query while the context is still open, and the ordering by
                // DESCRICAO is done in the query itself.
                ListR = Lista.ToList();
            }
            return ListR;


        }

        public static void Salvar(tecBANDAPNEU objtecBANDAPNEU)
        {
            int? CodBanda;
            using (WeldaraEntities Ctx = new WeldaraEntities())
            {
                // GetId takes the company, the table name and 1, and Max keeps the highest value
                // it yields. If the result is empty or holds only nulls, CodBanda is null and
                // .Value below throws InvalidOperationException.
                CodBanda = Ctx.GetId(objtecBANDAPNEU.IDEMPRESA, "tecBANDAPNEU", 1).Max();

            }

            // The code is written onto the caller's own object before the insert.
            objtecBANDAPNEU.CODBANDA = CodBanda.Value;

            ClasseBaseDao<tecBANDAPNEU> BaseDao = new ClasseBaseDao<tecBANDAPNEU>();
            BaseDao.Inserir(objtecBANDAPNEU);
        }

        public static void Excluir(tecBANDAPNEU objtecBANDAPNEU)
        {
            ClasseBaseDao<tecBANDAPNEU> BaseDao = new ClasseBaseDao<tecBANDAPNEU>();

            BaseDao.Excluir(objtecBANDAPNEU);

        }

    }
}
