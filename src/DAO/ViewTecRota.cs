/*
 * Read model over a route view. DATA and IDVENDEDOR are nullable, so a date or seller comparison
 * never matches a route where they are empty.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Route view, searched with MontaPesquisa filters.
    /// </summary>
    public class ViewTecRota
    {
        [Key]
        public int IDROTA { get; set; }
        public int IDEMPRESA { get; set; }
        public int CODROTA { get; set; }
        public string DESCRICAO { get; set; }
        public DateTime? DATA { get; set; }
        public int? IDVENDEDOR { get; set; }
        public string SITUACAO { get; set; }
    }
}
