/*
 * Entity for the CIDADE table, keyed by the string city code that CLIENTE.IDCIDADE and
 * FILIAL.IDCIDADE hold.
 */
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// City.
    /// </summary>
    public class CIDADE
    {
        [Key]
        public string CODCIDADE { get; set; }
        public string NOME { get; set; }
        public string IDUF { get; set; }
    }
}
