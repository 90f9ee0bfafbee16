/*
 * Entity for a tyre on a mechanic order. Its nullable links share key names with the tyre brand,
 * size, design and tread registers, and any of them may stay empty.
 */
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Tyre of a mechanic work order.
    /// </summary>
    public class tecOSMECPNEU
    {
        [Key]
        public int IDOSPNEU { get; set; }
        public int IDOS { get; set; }
        public string NUMFOGO { get; set; }
        public int? IDMARCA { get; set; }
        public int? IDMEDIDA { get; set; }
        public int? IDDESENHO { get; set; }
        public int? IDBANDAPNEU { get; set; }
    }
}
