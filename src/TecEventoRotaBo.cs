/*
 * Validates, reads and stores tecEVENTOROTA records. Single reads and the alphabetical lists build
 * their own WeldaraEntities context. GetAllByEmpresa and GetAllByEmpresaAlfa accept an optional
 * connection string, and for GetAllByEmpresaAlfa an empty one means the string from
 * Conexao.GetStringConexao. Update, delete, insert and the plain company list use ClasseBaseDao.
 * Salvar gets a CODEVENTOROTA for the company from GetId before inserting.
 */
using System.Data;
using DAO;
using System.Collections.Generic;
using System.Linq;


namespace BusinessTec
{
    public class TecEventoRotaBo
    {


        public static List<string> Validar(tecEVENTOROTA objTecEventoRota)
        {

            // Error list; it stays empty when the description is accepted.
            List<string> Lista = new List<string>();

            // Descriptions of one character or less are rejected, a null one too.
            if ((objTecEventoRota.DESCRICAO ?? "").Length <= 1)
            {
                Lista.Add("Descrição deve ser preenchida");
            }



            return Lista;
        }



        public static tecEVENTOROTA getTecEvento(int IDEVENTOROTA)
        {
            tecEVENTOROTA objTecEventoRota = null;

            using (var ctx = new WeldaraEntities())
            {



                objTecEventoRota = ctx.tecEVENTOROTA.Where(e => e.IDEVENTOROTA == IDEVENTOROTA).FirstOrDefault();

                if (objTecEventoRota != null)
                {
                    // Detached so the returned entity is not tied to the context disposed below;
                    // when no IDEVENTOROTA matches, null is returned.
                    ctx.Entry(objTecEventoRota).State = System.Data.Entity.EntityState.Detached;
                }
            }

            return objTecEventoRota;

        }

        public static void Alterar(tecEVENTOROTA objtecEVENTOROTA)
        {
            ClasseBaseDao<tecEVENTOROTA> BaseDao = new ClasseBaseDao<tecEVENTOROTA>();

            BaseDao.Atualizar(objtecEVENTOROTA);


        }
        public static List<tecEVENTOROTA> GetAllByEmpresa(int wIdEmpresa, string sqlconn = "")
        {


            ClasseBaseDao<tecEVENTOROTA> BaseDao = new ClasseBaseDao<tecEVENTOROTA>();
            // The connection string goes on to the DAO as received, whether empty or not.
            return BaseDao.GetAllByEmpresa(wIdEmpresa, sqlconn);

        }
        public static List<tecEVENTOROTA> GetAllByEmpresaAlfa(int wIdEmpresa,string sqlconn = "")
        {
            string strconexao;

            // Only an exact empty string selects the default string; a null argument does not
            // equal "" and takes the else branch.
            if (sqlconn == "")
            {
                strconexao = Conexao.GetStringConexao();
            }
            else
            {
                strconexao = sqlconn;
            }



            List<tecEVENTOROTA> ListR;


            // The chosen connection string decides which database this query reads.
            using (var ctx = new WeldaraEntities(strconexao))
            {
                var Lista = from o in ctx.tecEVENTOROTA
                            where o.IDEMPRESA==wIdEmpresa
                            orderby o.DESCRICAO
                            select o;



                // The list is built inside the block, so it is complete before the context is
                // disposed.
                ListR = Lista.ToList();
            }
            return ListR;


        }

        /// <summary>
        /// Uses the same filter and ordering as GetAllByEmpresaAlfa, but always through the
        /// parameterless WeldaraEntities constructor.
        /// </summary>
        public static List<tecEVENTOROTA> GetAllAbreByEmpresaAlfa(int wIdEmpresa)
        {





            List<tecEVENTOROTA> ListR;


            using (var ctx = new WeldaraEntities())
            {
                var Lista = from o in ctx.tecEVENTOROTA
                            where o.IDEMPRESA == wIdEmpresa 
                            orderby o.DESCRICAO
                            select o;



                ListR = Lista.ToList();
            }
            return ListR;


        }

        public static void Salvar(tecEVENTOROTA objtecEVENTOROTA)
        {
            int? CodEvento;
            using (WeldaraEntities Ctx = new WeldaraEntities())
            {
                // Max of GetId's result gives the code. An empty or all-null result makes
                // CodEvento null, and .Value then throws InvalidOperationException before any
                // insert.
                CodEvento = Ctx.GetId(objtecEVENTOROTA.IDEMPRESA, "tecEVENTOROTA", 1).Max();

            }

            objtecEVENTOROTA.CODEVENTOROTA = CodEvento.Value;

            ClasseBaseDao<tecEVENTOROTA> BaseDao = new ClasseBaseDao<tecEVENTOROTA>();
            BaseDao.Inserir(objtecEVENTOROTA);
        }

        public static void Excluir(tecEVENTOROTA objtecEVENTOROTA)
        {
            ClasseBaseDao<tecEVENTOROTA> BaseDao = new ClasseBaseDao<tecEVENTOROTA>();

            BaseDao.Excluir(objtecEVENTOROTA);

        }

    }
}
