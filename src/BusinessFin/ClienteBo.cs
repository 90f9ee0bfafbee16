/*
 * Fetches one client, with its city name, through ClasseBaseDao by IDCLIENTE.
 */
using DAO;

namespace BusinessFin
{
    public class ClienteBo
    {
        public static viewCliente GetByIDView(int IdCliente)
        {
            return new ClasseBaseDao<viewCliente>().GetByID("IDCLIENTE", IdCliente);
        }
    }
}
