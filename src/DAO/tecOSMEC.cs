/*
 * Entity for mechanic work orders: the tecOS header cut down to what a vehicle job needs, with
 * IDVEICULO as a required link.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAO
{
    /// <summary>
    /// Mechanic work order.
    /// </summary>
    public class tecOSMEC
    {
        [Key]
        public int IDOS { get; set; }
        public int IDEMPRESA { get; set; }
        public int IDFILIAL { get; set; }
        public int CODOS { get; set; }
        public DateTime DTEMISSAO { get; set; }
        public DateTime? DTCADASTRO { get; set; }
        public int IDCLIENTE { get; set; }
        public int IDVEICULO { get; set; }
        public string SITUACAO { get; set; }
        public string TIPO { get; set; }
        public DateTime? DTAPROVA { get; set; }
        public int? OPAPROVA { get; set; }

        /// <summary>
        /// Not virtual; the client stays null unless the query includes it.
        /// </summary>
        [ForeignKey("IDCLIENTE")]
        public CLIENTE CLIENTE { get; set; }
    }
}
