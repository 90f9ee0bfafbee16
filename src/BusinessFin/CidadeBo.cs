/*
 * Looks up one city by its code, using a fresh context that does not track the result. A code with
 * no row gives null.
 */
using DAO;
using System.Data.Entity;
using System.Linq;

namespace BusinessFin
{
    public class CidadeBo
    {
        public static CIDADE GetCidade(string CodCidade)
        {
            using (var context = new WeldaraEntities())
            {
                return context.CIDADE.AsNoTracking().Where(e => e.CODCIDADE == CodCidade).FirstOrDefault();
            }
        }
    }
}
