/*
 * Changes stock by adding a signed quantity to one balance per product and branch. Withdrawals
 * pass the quantity negated, entries pass it as given, and both share one upsert statement.
 */
using DAO;

namespace BusinessEst
{
    /// <summary>
    /// Stock of each product per branch, kept as one balance row in ESTOQUECC.
    /// </summary>
    public class EstoqueCCBo
    {
        public static void TiraEstoque(int IdProduto, int IdFilial, int IdFunc, decimal Quant, string Tipo)
        {
            Movimenta(IdProduto, IdFilial, -Quant);
        }

        public static void EntraEstoque(int IdProduto, int IdFilial, decimal Quant)
        {
            Movimenta(IdProduto, IdFilial, Quant);
        }

        private static void Movimenta(int IdProduto, int IdFilial, decimal Quant)
        {
            using (var context = new WeldaraEntities())
            {
                // SQLite's ON CONFLICT needs a unique key over (IDPRODUTO, IDFILIAL). A pair with
                // no row starts at Quant, so a withdrawal of 2 with no row stores -2. With 10
                // already stored, the same withdrawal leaves 8.
                context.Database.ExecuteSqlCommand("INSERT INTO ESTOQUECC (IDPRODUTO, IDFILIAL, QUANT) VALUES (@p0, @p1, @p2) " +
                    "ON CONFLICT (IDPRODUTO, IDFILIAL) DO UPDATE SET QUANT = QUANT + @p2", IdProduto, IdFilial, Quant);
            }
        }
    }
}
