using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Attendance joined to the order's checklist row that it answers.
    /// </summary>
    public class ViewTecOSATD
    {
        [Key]
        public int IDOSATD { get; set; }
        public int IDOS { get; set; }
        public int? IDOSCHECKLIST { get; set; }
        public int? IDCHECKLISTITEM { get; set; }
        public string OBS { get; set; }
    }
}
