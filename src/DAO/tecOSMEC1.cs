/*
 * Entity for mechanic order lines, each tied to one order by IDOS and one product by IDPRODUTO.
 * Quantity and unit price are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Item (product or service) of a mechanic work order.
    /// </summary>
    public class tecOSMEC1
    {
        [Key]
        public int IDOSMEC1 { get; set; }
        public int IDOS { get; set; }
        public int IDPRODUTO { get; set; }
        public decimal? QUANT { get; set; }
        public decimal? VLRUNIT { get; set; }
        public int? BR_CODOS { get; set; }
        /// <summary>
        /// Spelled TipoProd, as on tecOSITEM, where the example passes "P" for a product and "S"
        /// for a service.
        /// </summary>
        public string TipoProd { get; set; }
        public int? IDOSPNEU { get; set; }
        public int? IDFUNC { get; set; }
        public string SITUACAO { get; set; }
        public DateTime? DTENTREGUE { get; set; }
    }
}
