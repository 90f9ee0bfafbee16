using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Brand of the serviced object.
    /// </summary>
    public class tecMARCA
    {
        [Key]
        public int IDMARCA { get; set; }
        public int IDEMPRESA { get; set; }
        public int CODMARCA { get; set; }
        public string DESCRICAO { get; set; }
    }
}
