/*
 * Tests the mechanical order (tecOSMEC) business objects: the order itself, its items (tecOSMEC1)
 * and its tires. Orders are saved by Nova and start as TIPO "OR"; Aprovar turns them into "OS",
 * and from then on saving, changing or deleting "P" and "I" items moves stock, which the tests
 * read through the inherited Estoque helper. Tests that need products, stock or client names call
 * Cadastros first. The search tests show how MontaPesquisa turns its arguments into a filter
 * string and a value list for GetAllByQuery, including how date bounds are widened to whole days.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAO;
using Xunit;

namespace BusinessTec.Tests
{
    public class MecTests : Banco
    {
        private static readonly DateTime Dia = new DateTime(2026, 3, 10);

        /// <summary>
        /// Unlike the item builder, this saves at once and returns the order with IDOS and CODOS
        /// filled.
        /// </summary>
        private static tecOSMEC Nova(int idEmpresa = 1, int idCliente = 1, string situacao = "AB")
        {
            var os = new tecOSMEC { IDEMPRESA = idEmpresa, IDFILIAL = 1, IDCLIENTE = idCliente, IDVEICULO = 1, DTEMISSAO = Dia, SITUACAO = situacao, TIPO = "OR" };
            tecOSMecBo.Salvar(os);
            return os;
        }

        /// <summary>
        /// Builds an unsaved item; in these tests "P" and "I" items move stock on approved orders
        /// and "S" items never do.
        /// </summary>
        private static tecOSMEC1 Item(int idOs, int idProduto, string tipo, decimal quant, decimal vlrUnit = 10, int? idFunc = null) =>
            new tecOSMEC1 { IDOS = idOs, IDPRODUTO = idProduto, TipoProd = tipo, QUANT = quant, VLRUNIT = vlrUnit, IDFUNC = idFunc, SITUACAO = "AB" };

        [Fact]
        public void OrdemMecanicaSalvaAlteraClonaEExclui()
        {
            // An empty order yields these four messages in this order.
            Assert.Equal(new[] { "Data de Emissão Menor que 01/01/1990", "Informe Filial", "Informe Cliente", "Informe Veículo" }, tecOSMecBo.Validar(new tecOSMEC()));
            var os = Nova();
            Nova(idEmpresa: 2);
            var segunda = Nova();
            // The company 2 order saved between them does not consume a company 1 code, so the
            // second gets 2.
            Assert.Equal((1, 2), (os.CODOS, segunda.CODOS));
            os.SITUACAO = "FN";
            tecOSMecBo.Alterar(os);
            Assert.Equal("FN", tecOSMecBo.GetByID(os.IDOS).SITUACAO);
            Assert.Equal("FN", tecOSMecBo.GetByIDView(os.IDOS).SITUACAO);
            // Looks up by code, then company; it returns null once that order is deleted.
            Assert.Equal(segunda.IDOS, tecOSMecBo.getByCodOS(2, 1).IDOS);
            Assert.Equal(new[] { 1, 2 }, tecOSMecBo.GetAllByEmpresa(1).Select(o => o.CODOS));

            var clone = tecOSMecBo.GetClone(os.IDOS);
            // The clone is unsaved (IDOS 0) but keeps the altered SITUACAO.
            Assert.Equal((0, "FN"), (clone.IDOS, clone.SITUACAO));
            tecOSMecBo.Excluir(segunda);
            Assert.Null(tecOSMecBo.getByCodOS(2, 1));
        }

        [Fact]
        public void PesquisaPorCodigoDispensaAsDatas()
        {
            Cadastros();
            var tarde = Nova(idCliente: 1);
            Nova(idCliente: 2);
            // Both dates move to 10:30 on the search day, so a search over that single day must
            // still include the order.
            tarde.DTEMISSAO = Dia.AddHours(10.5);
            tarde.DTCADASTRO = Dia.AddHours(10.5);
            tecOSMecBo.Alterar(tarde);
            // Date reference "0" filters on DTEMISSAO and both orders fall on the day; "1" filters
            // on DTCADASTRO, and only the changed order, whose DTCADASTRO was set to the day
            // above, matches.
            foreach (var (dtRef, codigos) in new[] { ("0", new[] { 1, 2 }), ("1", new[] { 1 }) })
            {
                var doDia = new List<object>();
                Assert.Equal(codigos, tecOSMecBo.GetAllByQuery(tecOSMecBo.MontaPesquisa(1, 0, Dia, Dia, dtRef, 0, "T", 0, ref doDia, 0, 0), doDia, "IDOS").Select(o => o.CODOS));
            }
            var valores = new List<object>();
            // Passing code 2 replaces the date clause with "IDOS > 0", so the search days are
            // ignored; category 2 and vehicle 1 add their clauses, and the values line up as {2,
            // 2, 1, 1}.
            string filtro = tecOSMecBo.MontaPesquisa(1, 0, Dia, Dia, "0", 0, "T", 2, ref valores, 2, 1);
            Assert.Equal("IDOS > 0 && CODOS == @0 &&  CLIENTE.IDCATEG == @1 &&  IDVEICULO == @2 && IDEMPRESA == @3", filtro);
            Assert.Equal(new object[] { 2, 2, 1, 1 }, valores);
            Assert.Equal(new[] { 2 }, tecOSMecBo.GetAllByQuery(filtro, valores, "IDOS").Select(o => o.CODOS));
            Assert.Equal("João Silva", tecOSMecBo.GetAllByQueryRel(filtro, valores, "IDOS").Single().CLIENTE.NOME);

            valores = new List<object>();
            // The 05:00 start is cut back to the start of the day and the end is stretched to its
            // last tick, one day minus one tick after Dia; with reference "1" the pair over
            // DTCADASTRO is wrapped in parentheses.
            Assert.Equal("(DTCADASTRO >= @0 && DTCADASTRO <= @1) && IDFILIAL == @2 && IDCLIENTE == @3 && SITUACAO == @4 && IDEMPRESA == @5",
                tecOSMecBo.MontaPesquisa(1, 1, Dia.AddHours(5), Dia, "1", 2, "AB", 0, ref valores, 0, 0));
            Assert.Equal(new object[] { Dia, Dia.AddDays(1).AddTicks(-1), 1, 2, "AB", 1 }, valores);
        }

        [Fact]
        public void TotaisServicosSemTecnicoEValorRecebido()
        {
            Cadastros();
            var os = Nova();
            // With no items the total is null, while the received value is 0.
            Assert.Null(tecOSMecBo.ValorTotal(os.IDOS));
            Assert.Equal(0m, tecOSMecBo.ValorRecebido(os.IDOS));
            // 2 × 10.50 + 1 × 4 + 1 × 0 = 25, the total checked below; only the second service has
            // no IDFUNC, giving one service without a technician (the product is not counted).
            TecOSMec1Bo.Salvar(Item(os.IDOS, 1, "P", 2, 10.50m), 9);
            TecOSMec1Bo.Salvar(Item(os.IDOS, 3, "S", 1, 4), 9);
            TecOSMec1Bo.Salvar(Item(os.IDOS, 3, "S", 1, 0, idFunc: 9), 9);
            Assert.Equal(25m, tecOSMecBo.ValorTotal(os.IDOS));
            Assert.Equal(3, tecOSMecBo.QtdeItens(os.IDOS));
            Assert.Equal(1, tecOSMecBo.QtdeServicosSemTecnico(os.IDOS));

            // Receivables are 10.5 "AB" and 4 "PG" for this order, 100 "CA", and 7 for the next
            // order; the received value is 10.5 + 4 = 14.5, leaving out the canceled row and the
            // other order.
            Exec(@"INSERT INTO RECDUP (IDOS, SITUACAO, VLRRECEBIDO) VALUES (@p0, 'AB', 10.5), (@p0, 'PG', 4), (@p0, 'CA', 100), (@p1, 'PG', 7)", os.IDOS, os.IDOS + 1);
            Assert.Equal(14.5m, tecOSMecBo.ValorRecebido(os.IDOS));
        }

        [Fact]
        public void AprovarTiraEstoqueDeProdutoEInsumo()
        {
            Cadastros();
            var os = Nova();
            TecOSMec1Bo.Salvar(Item(os.IDOS, 1, "P", 2), 9);
            TecOSMec1Bo.Salvar(Item(os.IDOS, 2, "I", 3), 9);
            TecOSMec1Bo.Salvar(Item(os.IDOS, 3, "S", 1), 9);
            // Product 1 and insumo 2 both start at 10; approval takes 2 and 3, leaving 8 and 7,
            // and service 3 moves nothing.
            Assert.Equal(10m, Estoque(1, 1));
            Assert.True(tecOSMecBo.Aprovar(os.IDOS, 9, Dia));
            Assert.Equal("OS", tecOSMecBo.GetByID(os.IDOS).TIPO);
            Assert.Equal(8m, Estoque(1, 1));
            Assert.Equal(7m, Estoque(2, 1));

            // A second approval returns false and leaves approver 9 and the stock unchanged, so
            // stock is taken only once.
            Assert.False(tecOSMecBo.Aprovar(os.IDOS, 4, Dia.AddDays(1)));
            Assert.Equal((9, 8m, 7m), (tecOSMecBo.GetByID(os.IDOS).OPAPROVA.Value, Estoque(1, 1), Estoque(2, 1)));
        }

        [Fact]
        public void ItensDeOrdemAprovadaMovemEstoque()
        {
            Cadastros();
            var os = Nova();
            tecOSMecBo.Aprovar(os.IDOS, 9, Dia);
            Assert.Equal(new[] { "Informe a quantidade", "Informe Produto/Serviço" }, TecOSMec1Bo.Validar(new tecOSMEC1 { QUANT = 0 }));
            var item = Item(os.IDOS, 1, "P", 4);
            TecOSMec1Bo.Salvar(item, 9);
            // Saving on an approved order copies the order code into BR_CODOS and takes 4 from
            // stock: 10 to 6.
            Assert.Equal((1, 6m), (TecOSMec1Bo.GetByID(item.IDOSMEC1).BR_CODOS.Value, Estoque(1, 1)));
            // Raising the quantity from 4 to 6 takes only the difference of 2: 6 to 4.
            item.QUANT = 6;
            TecOSMec1Bo.Alterar(item, 9);
            Assert.Equal(4m, Estoque(1, 1));
            // Switching to product 2 gives all 6 back to product 1 (back to 10) and takes 5 from
            // product 2 (10 to 5).
            item.IDPRODUTO = 2;
            item.QUANT = 5;
            TecOSMec1Bo.Alterar(item, 9);
            Assert.Equal((10m, 5m), (Estoque(1, 1), Estoque(2, 1)));
            // Deleting gives the 5 back, so product 2 returns to 10.
            TecOSMec1Bo.Excluir(item);
            Assert.Equal(10m, Estoque(2, 1));
            Assert.Empty(TecOSMec1Bo.GetAllByOS(os.IDOS));
        }

        [Fact]
        public void ItensDeOrdemNaoAprovadaNaoMovemEstoque()
        {
            Cadastros();
            var item = Item(Nova().IDOS, 1, "P", 4);
            TecOSMec1Bo.Salvar(item, 9);
            item.QUANT = 6;
            TecOSMec1Bo.Alterar(item, 9);
            TecOSMec1Bo.Excluir(item);
            // On an order never approved, saving, changing and deleting leave stock at 10.
            Assert.Equal(10m, Estoque(1, 1));
        }

        [Fact]
        public void ListasDeItens()
        {
            Cadastros();
            var os = Nova();
            TecOSMec1Bo.Salvar(Item(os.IDOS, 3, "S", 1), 9);
            TecOSMec1Bo.Salvar(Item(os.IDOS, 1, "P", 1), 9);
            // Five items in all: a service, a product, product 2 tied to tire 7, a canceled
            // product and a delivered product.
            TecOSMec1Bo.Salvar(new tecOSMEC1 { IDOS = os.IDOS, IDPRODUTO = 2, TipoProd = "P", QUANT = 1, SITUACAO = "AB", IDOSPNEU = 7 }, 9);
            TecOSMec1Bo.Salvar(new tecOSMEC1 { IDOS = os.IDOS, IDPRODUTO = 1, TipoProd = "P", QUANT = 1, SITUACAO = "CA" }, 9);
            TecOSMec1Bo.Salvar(new tecOSMEC1 { IDOS = os.IDOS, IDPRODUTO = 1, TipoProd = "P", QUANT = 1, SITUACAO = "AB", DTENTREGUE = Dia }, 9);
            // Runs before the reads, so the view queries see product 2 with TIPOPROD 'P'.
            Exec("UPDATE PRODUTO SET TIPOPROD = 'P' WHERE IDPRODUTO = 2");

            // The full view lists all five rows, the canceled one included, ordered by CODPRODUTO.
            Assert.Equal(new[] { "A", "A", "A", "B", "S" }, TecOSMec1Bo.GetAllByViewOS(os.IDOS).Select(i => i.CODPRODUTO));
            // The product list drops only the service, giving 4.
            Assert.Equal(4, TecOSMec1Bo.GetAllProdutosByViewOS(os.IDOS).Count);
            // Only two rows come back, so the canceled row, the delivered row and the service are
            // all left out.
            Assert.Equal(new[] { "L1", "L2" }, TecOSMec1Bo.GetAllProdutoByOSViewByNaoEntregue(os.IDOS).Select(i => i.LOCAL));
            // Only the item saved with IDOSPNEU 7 is linked to that tire.
            Assert.Equal(new[] { 2 }, TecOSMec1Bo.GetAllByOSPneu(7).Select(i => i.IDPRODUTO));
        }

        [Fact]
        public void PneusDaOrdem()
        {
            // Seeds one brand, measure, design and band, all with key 1, for the view to resolve.
            Exec(@"INSERT INTO tecMARCAPNEU VALUES (1, 1, 'Marca'); INSERT INTO tecMEDIDAPNEU VALUES (1, 1, '295/80');
                INSERT INTO tecDESENHOPNEU VALUES (1, 1, 'Liso'); INSERT INTO tecBANDAPNEU VALUES (1, 1, 1, 'Banda')");
            var pneu = new tecOSMECPNEU { IDOS = 5, NUMFOGO = "F1", IDMARCA = 1, IDMEDIDA = 1, IDDESENHO = 1, IDBANDAPNEU = 1 };
            Assert.Empty(TecOSMecPneuBo.Validar(pneu));
            TecOSMecPneuBo.Salvar(pneu, 9);
            // A second tire with only NUMFOGO is saved without validation and still counts in the
            // view list below.
            TecOSMecPneuBo.Salvar(new tecOSMECPNEU { IDOS = 5, NUMFOGO = "F2" }, 9);
            pneu.NUMFOGO = "F9";
            TecOSMecPneuBo.Alterar(pneu, 9);
            Assert.Equal("F9", TecOSMecPneuBo.GetByID(pneu.IDOSPNEU).NUMFOGO);
            var view = TecOSMecPneuBo.GetByIDView(pneu.IDOSPNEU);
            // The view replaces the four keys with their descriptions.
            Assert.Equal(("Marca", "295/80", "Liso", "Banda"), (view.DescMarca, view.DescMedida, view.DescDesenho, view.DescBanda));
            Assert.Equal(2, TecOSMecPneuBo.GetAllByOSView(5).Count);
            TecOSMecPneuBo.Excluir(pneu);
            Assert.Equal(new[] { "F2" }, TecOSMecPneuBo.GetAllByOS(5).Select(p => p.NUMFOGO));
        }
    }
}
