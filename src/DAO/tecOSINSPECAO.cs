using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Inspection of a work order.
    /// </summary>
    public class tecOSINSPECAO
    {
        [Key]
        public int IDOSINSPECAO { get; set; }
        public int IDOS { get; set; }
        public string OBS { get; set; }
    }
}
