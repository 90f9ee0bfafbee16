/*
 * Entity for tyre treads. CODBANDA is a per-company number; in the tests, the first tread a
 * company saves gets 1.
 */
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Tyre tread.
    /// </summary>
    public class tecBANDAPNEU
    {
        [Key]
        public int IDBANDAPNEU { get; set; }
        public int IDEMPRESA { get; set; }
        public int CODBANDA { get; set; }
        public string DESCRICAO { get; set; }
    }
}
