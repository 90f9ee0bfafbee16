using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Item of a checklist template.
    /// </summary>
    public class tecCheckListItem
    {
        [Key]
        public int IDCHECKLISTITEM { get; set; }
        public int IDCHECKLIST { get; set; }
        public string DESCRICAO { get; set; }
    }
}
