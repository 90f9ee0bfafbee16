using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Checklist template of a company.
    /// </summary>
    public class tecCheckList
    {
        [Key]
        public int IDCHECKLIST { get; set; }
        public int IDEMPRESA { get; set; }
        public int CODCHECKLIST { get; set; }
        public string DESCRICAO { get; set; }
    }
}
