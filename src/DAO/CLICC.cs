/*
 * Entity for the CLICC table: a further address of the client in IDCLIENTE. Its city code is in
 * CODCIDADE, the value that CLIENTE calls IDCIDADE, and its state is in IDUF.
 */
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Other address of a client.
    /// </summary>
    public class CLICC
    {
        [Key]
        public int IDCLICC { get; set; }
        public int IDCLIENTE { get; set; }
        public string ENDERECO { get; set; }
        public string NUMERO { get; set; }
        public string CODCIDADE { get; set; }
        public string IDUF { get; set; }
    }
}
