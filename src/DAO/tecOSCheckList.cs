using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Checklist row of a work order, copied from a checklist template item.
    /// </summary>
    public class tecOSCheckList
    {
        [Key]
        public int IDOSCHECKLIST { get; set; }
        public int IDOS { get; set; }
        public int IDCHECKLISTITEM { get; set; }
        public string SITUACAO { get; set; }
    }
}
