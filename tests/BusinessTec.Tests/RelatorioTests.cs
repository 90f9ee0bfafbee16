/*
 * Runs DevExpress reports against saved service orders and checks what they bind or render. xUnit
 * makes a new instance for each test, so the inherited Cadastros call in the constructor runs
 * before every test. The tyre sheet test renders the report with CreateDocument, then reads its
 * private binding sources by reflection. The certificate tests save an order with three items
 * through the Bo classes, render the certificate, and read its rich text and issue label.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using BusinessTec.Reports;
using DAO;
using DevExpress.XtraReports.UI;
using Xunit;

namespace BusinessTec.Tests
{
    public class RelatorioTests : Banco
    {
        public RelatorioTests()
        {
            Cadastros();
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelled field name fails with a
        /// NullReferenceException rather than an assertion.
        /// </summary>
        private static object Fonte(relospneu rel, string nome) =>
            ((BindingSource)typeof(relospneu).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rel)).DataSource;

        [Fact]
        public void FichaDoPneuCarregaAsQuatroFontes()
        {
            var os = new tecOSMEC { IDEMPRESA = 1, IDFILIAL = 1, IDCLIENTE = 2, IDVEICULO = 1, DTEMISSAO = DateTime.Today };
            tecOSMecBo.Salvar(os);
            var pneu = new tecOSMECPNEU { IDOS = os.IDOS, NUMFOGO = "F1" };
            TecOSMecPneuBo.Salvar(pneu, 9);

            var rel = new relospneu { idOs = os.IDOS, idPneu = pneu.IDOSPNEU };
            rel.CreateDocument();
            Assert.Equal(os.IDOS, ((ViewTecOsMec)Fonte(rel, "bsTecOsMec")).IDOS);
            Assert.Equal("F1", ((ViewTecOSMECPNEU)Fonte(rel, "bsTecOSMecPneu")).NUMFOGO);
            Assert.Equal("João Silva", ((viewCliente)Fonte(rel, "bsCliente")).NOME);
            Assert.Equal("Matriz", ((FILIAL)Fonte(rel, "bsFilial")).NOME);
        }

        private static string Certificado(int idCliente, int? idCliCC, out string emissao)
        {
            var os = new tecOS { IDEMPRESA = 1, IDFILIAL = 1, IDCLIENTE = idCliente, IDCLICC = idCliCC, IDEVENTO = 1, IDMARCA = 1, PRODUTO = "Balança", DTEMISSAO = DateTime.Today };
            TecOSBo.Salvar(os);
            // Items are saved with product ids 2, 1, 3, which is not ascending order, while one
            // test expects the item names in a fixed order.
            foreach (var produto in new[] { 2, 1, 3 })
                TecOSItemBo.Salvar(new tecOSITEM { IDOS = os.IDOS, IDPRODUTO = produto, QUANT = 1, VLRUNIT = 1 });
            var rel = new relCertificadoGeoRetrato { IdOs = os.IDOS };
            rel.CreateDocument();
            emissao = rel.FindControl("lblEmissao", true).Text;
            return ((XRRichText)rel.FindControl("rtfTexto", true)).Rtf;
        }

        [Fact]
        public void CertificadoComCnpjEEnderecoDaOrdem()
        {
            string texto = Certificado(1, 1, out string emissao);
            Assert.Contains("Agro Sul", texto);
            Assert.Contains("12.345.678/0001-90", texto);
            Assert.Contains("Rua C-30, São Paulo/SP", texto);
            Assert.Contains("90 dias", texto);
            Assert.Contains("Insumo B, Peça A, Serviço S", texto);
            Assert.DoesNotContain("[", texto);
            Assert.Equal("Florianópolis, " + DateTime.Today.ToShortDateString(), emissao);
        }

        [Fact]
        public void CertificadoComCpfEEnderecoDoCliente()
        {
            // With no IDCLICC, the certificate is expected to show client 2's CPF and address.
            string texto = Certificado(2, null, out _);
            Assert.Contains("123.456.789-01", texto);
            Assert.Contains("Rua B-20, São Paulo/SP", texto);
        }

        [Fact]
        public void CnpjQuePerdeuOZeroAEsquerdaLevaAMascaraDeCnpj()
        {
            // This CGC has thirteen digits, one short of a CNPJ. The expected text is what
            // left-padding it to 14 digits gives: 01234567000190, masked as 01.234.567/0001-90.
            Exec("UPDATE CLIENTE SET CGC = '1234567000190' WHERE IDCLIENTE = 1");
            Assert.Contains("01.234.567/0001-90", Certificado(1, null, out _));
        }
    }
}
