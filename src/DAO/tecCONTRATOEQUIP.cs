using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Equipment of a contract.
    /// </summary>
    public class tecCONTRATOEQUIP
    {
        [Key]
        public int IDCONTRATOEQUIP { get; set; }
        public int IDCONTRATO { get; set; }
        public int IDEQUIPAM { get; set; }
    }
}
