/*
 * Entity for tyre sizes, such as "275/80" in the tests; only IDMEDIDA identifies a row.
 */
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Tyre size.
    /// </summary>
    public class tecMEDIDAPNEU
    {
        [Key]
        public int IDMEDIDA { get; set; }
        public int IDEMPRESA { get; set; }
        public string DESCRICAO { get; set; }
    }
}
