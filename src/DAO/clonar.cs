using System.Data.Entity.Infrastructure;
using System.Linq;

namespace DAO
{
    public class clonar
    {
        /// <summary>
        /// A new, detached copy of the entity's column values; with copyKeys false the key is left
        /// unset, so the copy saves as a new row.
        /// </summary>
        public static T CopyEntity<T>(WeldaraEntities context, T entity, bool copyKeys) where T : class, new()
        {
            var chaves = ((IObjectContextAdapter)context).ObjectContext.CreateObjectSet<T>().EntitySet.ElementType.KeyMembers.Select(k => k.Name).ToList();
            var copia = new T();
            foreach (var prop in typeof(T).GetProperties().Where(p => p.PropertyType.IsValueType || p.PropertyType == typeof(string)))
            {
                if (copyKeys || !chaves.Contains(prop.Name)) { prop.SetValue(copia, prop.GetValue(entity)); }
            }
            return copia;
        }
    }
}
