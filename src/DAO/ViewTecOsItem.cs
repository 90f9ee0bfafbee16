using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Work order item with the product's description and warranty.
    /// </summary>
    public class ViewTecOsItem
    {
        [Key]
        public int IDOSITEM { get; set; }
        public int IDOS { get; set; }
        public int IDPRODUTO { get; set; }
        public decimal? QUANT { get; set; }
        public decimal? VLRUNIT { get; set; }
        public string TipoProd { get; set; }
        public string DescProd { get; set; }
        public int? GARANTIA { get; set; }
    }
}
