/*
 * Fetches a branch by IDFILIAL through ClasseBaseDao, either as the FILIAL table row or as its
 * ViewFilial view.
 */
using DAO;

namespace BusinessFin
{
    public class FilialBo
    {
        public static FILIAL getFilial(int IdFilial)
        {
            return new ClasseBaseDao<FILIAL>().GetByID("IDFILIAL", IdFilial);
        }

        public static ViewFilial getViewFilial(int IdFilial)
        {
            return new ClasseBaseDao<ViewFilial>().GetByID("IDFILIAL", IdFilial);
        }
    }
}
