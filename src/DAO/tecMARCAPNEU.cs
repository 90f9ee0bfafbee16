/*
 * Entity for tyre brands, in its own table, although its key has the same name as the IDMARCA
 * brand column on tecOS.
 */
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Tyre brand.
    /// </summary>
    public class tecMARCAPNEU
    {
        [Key]
        public int IDMARCA { get; set; }
        public int IDEMPRESA { get; set; }
        public string DESCRICAO { get; set; }
    }
}
