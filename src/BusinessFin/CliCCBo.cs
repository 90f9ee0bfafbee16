/*
 * Fetches one client address by its IDCLICC key through ClasseBaseDao.
 */
using DAO;

namespace BusinessFin
{
    public class CliCCBo
    {
        public static CLICC getByID(int IdCliCC)
        {
            return new ClasseBaseDao<CLICC>().GetByID("IDCLICC", IdCliCC);
        }
    }
}
