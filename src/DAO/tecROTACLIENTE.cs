using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Customer visit on a route.
    /// </summary>
    public class tecROTACLIENTE
    {
        [Key]
        public int IDROTACLIENTE { get; set; }
        public int IDROTA { get; set; }
        public int IDCLIENTE { get; set; }
        public string SITUACAO { get; set; }
    }
}
