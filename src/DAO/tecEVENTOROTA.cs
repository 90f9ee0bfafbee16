/*
 * Entity for route events. It has no TIPO column, so nothing here separates opening events from
 * closing ones.
 */
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Route event.
    /// </summary>
    public class tecEVENTOROTA
    {
        [Key]
        public int IDEVENTOROTA { get; set; }
        public int IDEMPRESA { get; set; }
        public int CODEVENTOROTA { get; set; }
        public string DESCRICAO { get; set; }
    }
}
