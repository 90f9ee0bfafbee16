/*
 * Business rules for brand records, built like the event class. It checks the description, reads
 * one brand detached by id, lists a company's brands plain or sorted by DESCRICAO, and inserts,
 * updates and deletes through ClasseBaseDao<tecMARCA>. Salvar first draws CODMARCA for the company
 * from GetId, then inserts.
 */
using DAO;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace BusinessTec
{
    public class TecMarcaBo
    {
        /// <summary>
        /// Same rule as for events: a description of at least two characters, and a null DESCRICAO
        /// gets the same message.
        /// </summary>
        public static List<string> Validar(tecMARCA objTecMarca)
        {
            var erros = new List<string>();

            if ((objTecMarca.DESCRICAO ?? "").Length <= 1) { erros.Add("Descrição deve ser preenchida"); }

            return erros;
        }

        /// <summary>
        /// Returns the brand detached; null when the id does not exist.
        /// </summary>
        public static tecMARCA getTecMarca(int IDMARCA)
        {
            tecMARCA objTecMarca = null;
            using (var context = new WeldaraEntities())
            {
                objTecMarca = context.tecMARCA.Where(e => e.IDMARCA == IDMARCA).FirstOrDefault();
                // The detach is skipped for a missing id because Entry needs an entity instance,
                // and the caller then gets null.
                if (objTecMarca != null) context.Entry(objTecMarca).State = System.Data.Entity.EntityState.Detached;

            }
            return objTecMarca;
        }

        public static void Alterar(tecMARCA objtecMARCA)
        {
            new ClasseBaseDao<tecMARCA>().Atualizar(objtecMARCA);
        }

        public static List<tecMARCA> GetAllByEmpresa(int wIdEmpresa)
        {
            return new ClasseBaseDao<tecMARCA>().GetAllByEmpresa(wIdEmpresa);
        }

        public static List<tecMARCA> GetAllByEmpresaAlfa(int wIdEmpresa)
        {
            using (var context = new WeldaraEntities())
            {
                // The sort by DESCRICAO is done in the query itself, and ToList executes it before
                // the context is disposed.
                var objQuery = context.tecMARCA
                    .Where(e => e.IDEMPRESA == wIdEmpresa)
                    .OrderBy(e => e.DESCRICAO);

                return objQuery.ToList();
            }
        }

        public static void Salvar(tecMARCA objtecMARCA)
        {
            int? CodMarca;
            using (var context = new WeldaraEntities())
            {
                // One value is requested from GetId for this company and the "tecMARCA" table. If
                // Max yields null, .Value throws and the insert never runs.
                CodMarca = context.GetId(objtecMARCA.IDEMPRESA, "tecMARCA", 1).Max();
            }
            objtecMARCA.CODMARCA = CodMarca.Value;
            new ClasseBaseDao<tecMARCA>().Inserir(objtecMARCA);
        }

        public static void Excluir(tecMARCA objtecMARCA)
        {
            new ClasseBaseDao<tecMARCA>().Excluir(objtecMARCA);
        }
    }
}
