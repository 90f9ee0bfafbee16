using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Tyre of a mechanic order with its brand, size, design and tread descriptions.
    /// </summary>
    public class ViewTecOSMECPNEU
    {
        [Key]
        public int IDOSPNEU { get; set; }
        public int IDOS { get; set; }
        public string NUMFOGO { get; set; }
        public string DescMarca { get; set; }
        public string DescMedida { get; set; }
        public string DescDesenho { get; set; }
        public string DescBanda { get; set; }
    }
}
