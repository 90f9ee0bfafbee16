using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Checklist row of a work order with the template item's description.
    /// </summary>
    public class ViewTecOsCheckList
    {
        [Key]
        public int IDOSCHECKLIST { get; set; }
        public int IDOS { get; set; }
        public int IDCHECKLISTITEM { get; set; }
        public string SITUACAO { get; set; }
        public string DESCRICAO { get; set; }
    }
}
