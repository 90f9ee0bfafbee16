/*
 * Entity for tyre designs. Unlike treads, it has no per-company code, only the IDDESENHO key.
 */
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Tyre design.
    /// </summary>
    public class tecDESENHOPNEU
    {
        [Key]
        public int IDDESENHO { get; set; }
        public int IDEMPRESA { get; set; }
        public string DESCRICAO { get; set; }
    }
}
