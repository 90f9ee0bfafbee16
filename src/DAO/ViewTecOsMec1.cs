/*
 * Read model for mechanic order items. Compared with tecOSMEC1 it drops BR_CODOS and TipoProd,
 * spells the type column TIPOPROD, and adds CODPRODUTO and LOCAL, so a listing needs no lookup per
 * product.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Mechanic order item with the product's type, code and location.
    /// </summary>
    public class ViewTecOsMec1
    {
        [Key]
        public int IDOSMEC1 { get; set; }
        public int IDOS { get; set; }
        public int IDPRODUTO { get; set; }
        public decimal? QUANT { get; set; }
        public decimal? VLRUNIT { get; set; }
        public int? IDOSPNEU { get; set; }
        public int? IDFUNC { get; set; }
        public string SITUACAO { get; set; }
        public DateTime? DTENTREGUE { get; set; }
        public string TIPOPROD { get; set; }
        public string CODPRODUTO { get; set; }
        public string LOCAL { get; set; }
    }
}
