/*
 * Entity for vehicles. In the tests, PLACA is searched within one company and CODVEICULO numbers
 * each company's vehicles from 1.
 */
using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Vehicle.
    /// </summary>
    public class tecVEICULO
    {
        [Key]
        public int IDVEICULO { get; set; }
        public int IDEMPRESA { get; set; }
        public int CODVEICULO { get; set; }
        public string PLACA { get; set; }
        public string NOME { get; set; }
    }
}
