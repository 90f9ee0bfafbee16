/*
 * Entity for the FILIAL table; IDCIDADE holds a CIDADE code as a string.
 */
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Branch.
    /// </summary>
    public class FILIAL
    {
        [Key]
        public int IDFILIAL { get; set; }
        public string NOME { get; set; }
        public string IDCIDADE { get; set; }
    }
}
