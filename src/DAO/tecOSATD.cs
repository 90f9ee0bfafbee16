using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Attendance of a work order, answering one of its checklist rows.
    /// </summary>
    public class tecOSATD
    {
        [Key]
        public int IDOSATD { get; set; }
        public int IDOS { get; set; }
        public int? IDOSCHECKLIST { get; set; }
        public string OBS { get; set; }
    }
}
