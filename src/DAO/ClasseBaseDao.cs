using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace DAO
{
    /// <summary>
    /// Generic reads and writes of one entity set; each call opens its own context, on the given
    /// connection string or, when it is "", on the default one. What it returns is not tracked.
    /// </summary>
    public class ClasseBaseDao<T> where T : class
    {
        private static WeldaraEntities Contexto(string sqlconn)
        {
            return sqlconn == "" ? new WeldaraEntities() : new WeldaraEntities(sqlconn);
        }

        /// <summary>
        /// Campo names the key column in any case ("IdOS" for IDOS); null when no row matches.
        /// </summary>
        public T GetByID(string Campo, int Id)
        {
            using (var ctx = Contexto(""))
            {
                return ctx.Set<T>().AsNoTracking().Where(Campo + " == @0", Id).FirstOrDefault();
            }
        }

        public List<T> GetAll()
        {
            using (var ctx = Contexto(""))
            {
                return ctx.Set<T>().AsNoTracking().ToList();
            }
        }

        public List<T> GetAllByEmpresa(int IdEmpresa, string sqlconn = "")
        {
            using (var ctx = Contexto(sqlconn))
            {
                return ctx.Set<T>().AsNoTracking().Where("IDEMPRESA == @0", IdEmpresa).ToList();
            }
        }

        /// <summary>
        /// Runs a Dynamic LINQ filter with @0.. placeholders, as the MontaPesquisa methods build it.
        /// </summary>
        public List<T> GetByQuery(string Filtros, List<object> Valores, string Ordem, string sqlconn = "")
        {
            using (var ctx = Contexto(sqlconn))
            {
                return ctx.Set<T>().AsNoTracking().Where(Filtros, Valores.ToArray()).OrderBy(Ordem).ToList();
            }
        }

        /// <summary>
        /// Leaves the new key on the object.
        /// </summary>
        public void Inserir(T obj, string sqlconn = "")
        {
            Gravar(obj, EntityState.Added, sqlconn);
        }

        public void Atualizar(T obj, string sqlconn = "")
        {
            Gravar(obj, EntityState.Modified, sqlconn);
        }

        public void Excluir(T obj, string sqlconn = "")
        {
            Gravar(obj, EntityState.Deleted, sqlconn);
        }

        private static void Gravar(T obj, EntityState estado, string sqlconn)
        {
            using (var ctx = Contexto(sqlconn))
            {
                ctx.Entry(obj).State = estado;
                ctx.SaveChanges();
            }
        }
    }
}
