using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Checklist template item with its checklist's description.
    /// </summary>
    public class ViewTecCheckListItem
    {
        [Key]
        public int IDCHECKLISTITEM { get; set; }
        public int IDCHECKLIST { get; set; }
        public string DESCRICAO { get; set; }
        public string DescCheckList { get; set; }
    }
}
