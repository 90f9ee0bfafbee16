using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Event of a work order: "AB" opening, "FC" closing.
    /// </summary>
    public class tecEVENTO
    {
        [Key]
        public int IDEVENTO { get; set; }
        public int IDEMPRESA { get; set; }
        public int CODEVENTO { get; set; }
        public string DESCRICAO { get; set; }
        public string TIPO { get; set; }
    }
}
