using System.ComponentModel.DataAnnotations;

namespace DAO
{
    /// <summary>
    /// Branch with its city's name.
    /// </summary>
    public class ViewFilial
    {
        [Key]
        public int IDFILIAL { get; set; }
        public string NOME { get; set; }
        public string IDCIDADE { get; set; }
        public string DescCidade { get; set; }
    }
}
