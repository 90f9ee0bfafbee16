using System;
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Customer visit with its route's date, salesperson, code and company.
    /// </summary>
    public class ViewTecRotaCliente
    {
        [Key]
        public int IDROTACLIENTE { get; set; }
        public int IDROTA { get; set; }
        public int IDCLIENTE { get; set; }
        public string SITUACAO { get; set; }
        public DateTime? DATA { get; set; }
        public int? IDVENDEDOR { get; set; }
        public int CODROTA { get; set; }
        public int IDEMPRESA { get; set; }
    }
}
