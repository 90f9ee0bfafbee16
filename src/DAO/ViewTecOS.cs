/*
 * Read model over a view whose columns match tecOS one for one, plus the same client navigation. A
 * search result therefore lines up field by field with an order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAO
{
    /// <summary>
    /// Work order view: the order's columns, searched with MontaPesquisa filters.
    /// </summary>
    public class ViewTecOS
    {
        /// <summary>
        /// EF requires a key even for a view; IDOS is used, so each order must appear in at most
        /// one row of the view.
        /// </summary>
        [Key]
        public int IDOS { get; set; }
        public int IDEMPRESA { get; set; }
        public int IDFILIAL { get; set; }
        public int CODOS { get; set; }
        public DateTime DTEMISSAO { get; set; }
        public DateTime? DTCADASTRO { get; set; }
        public int IDCLIENTE { get; set; }
        public int? IDCLICC { get; set; }
        public int IDEVENTO { get; set; }
        public int IDMARCA { get; set; }
        public string PRODUTO { get; set; }
        public int? IDCHECKLIST { get; set; }
        public int? IDCONTRATO { get; set; }
        public int? IDVENDEDOR { get; set; }
        public int? IDTECAGENDA { get; set; }
        public int? IDTECAGENDA2 { get; set; }
        public DateTime? DTAGENDA { get; set; }
        public string SITUACAO { get; set; }
        public string TIPO { get; set; }
        public string TIPOOS { get; set; }
        public string TIPOPC { get; set; }
        public DateTime? DTAPROVA { get; set; }
        public int? OPAPROVA { get; set; }

        /// <summary>
        /// Not virtual, so the client loads only when the query includes it; otherwise it stays
        /// null.
        /// </summary>
        [ForeignKey("IDCLIENTE")]
        public CLIENTE CLIENTE { get; set; }
    }
}
