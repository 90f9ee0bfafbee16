/*
 * Entity for equipment. In the tests, CODEQUIPAM numbers each company's items from 1, and SERIE is
 * the value the lookup by serial number searches.
 */
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Equipment.
    /// </summary>
    public class tecEQUIPAM
    {
        [Key]
        public int IDEQUIPAM { get; set; }
        public int IDEMPRESA { get; set; }
        public int CODEQUIPAM { get; set; }
        public string DESCRICAO { get; set; }
        public string SERIE { get; set; }
    }
}
