/*
 * Read model over a view with the same columns as TECCONTRATO, including the client navigation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAO
{
    /// <summary>
    /// Service contract view, searched with MontaPesquisa filters.
    /// </summary>
    public class ViewTecContrato
    {
        /// <summary>
        /// EF needs a key on every mapped type, views included. Here that key is IDCONTRATO, so
        /// tracking queries merge view rows that share an IDCONTRATO into one object.
        /// </summary>
        [Key]
        public int IDCONTRATO { get; set; }
        public int IDEMPRESA { get; set; }
        public int IDFILIAL { get; set; }
        public int CODCONTRATO { get; set; }
        public string NUMCONTRATO { get; set; }
        public DateTime DTEMISSAO { get; set; }
        public DateTime? DTCADASTRO { get; set; }
        public int IDCLIENTE { get; set; }
        public int IDFONREC { get; set; }
        public int? IDPORT { get; set; }
        public int? IDTIPDOC { get; set; }
        public int? IDVENDEDOR { get; set; }
        public decimal? VALORMENSAL { get; set; }
        public int? DIAVCTO { get; set; }
        public string SITUACAO { get; set; }

        /// <summary>
        /// Not virtual, so the client loads only when a query includes it.
        /// </summary>
        [ForeignKey("IDCLIENTE")]
        public CLIENTE CLIENTE { get; set; }
    }
}
