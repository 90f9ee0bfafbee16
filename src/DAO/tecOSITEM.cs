using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Item (product or service) of a work order.
    /// </summary>
    public class tecOSITEM
    {
        [Key]
        public int IDOSITEM { get; set; }
        public int IDOS { get; set; }
        public int IDPRODUTO { get; set; }
        public decimal? QUANT { get; set; }
        public decimal? VLRUNIT { get; set; }
        public string TipoProd { get; set; }
    }
}
