/*
 * Entity for the CLIENTE table. IDCIDADE is a string holding a CIDADE code, not a number. IDCATEG
 * is nullable, and the example's insert leaves it out.
 */
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Client (finance register).
    /// </summary>
    public class CLIENTE
    {
        [Key]
        public int IDCLIENTE { get; set; }
        public string NOME { get; set; }
        public string CGC { get; set; }
        public string ENDERECO { get; set; }
        public string NUMERO { get; set; }
        public string IDCIDADE { get; set; }
        public string IDUF { get; set; }
        public int? IDCATEG { get; set; }
    }
}
