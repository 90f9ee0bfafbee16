using System;
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Receivable: due date, situation ("CA" cancelled) and the value received, of a contract or a mechanic order.
    /// </summary>
    public class ViewRECDUP
    {
        [Key]
        public int IDRECDUP { get; set; }
        public int? IdContrato { get; set; }
        public int? IDOS { get; set; }
        public DateTime? DTVCTO { get; set; }
        public string SITUACAO { get; set; }
        public decimal? VLRRECEBIDO { get; set; }
    }
}
