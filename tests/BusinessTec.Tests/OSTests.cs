/*
 * Tests the general service order (tecOS) business objects: saving with per-company codes and
 * checklist lines, validation, the lists by company, contract, agenda and IDVENDEDOR, the
 * MontaPesquisa filter, totals, approval with stock debit, and the order items (tecOSITEM). NovaOS
 * returns an unsaved order with every field validation needs, so each test saves it explicitly.
 * The approval and item tests call the inherited Cadastros first and read stock through Estoque.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAO;
using Xunit;

namespace BusinessTec.Tests
{
    public class OSTests : Banco
    {
        private static readonly DateTime Dia = new DateTime(2026, 3, 10);

        private static tecOS NovaOS(int idEmpresa = 1, int idCliente = 1) =>
            new tecOS { IDEMPRESA = idEmpresa, IDFILIAL = 1, IDCLIENTE = idCliente, IDEVENTO = 1, IDMARCA = 1, PRODUTO = "Balança", DTEMISSAO = Dia, SITUACAO = "AB", TIPO = "OR" };

        private static tecOSITEM Item(int idOs, int idProduto, string tipo, decimal quant, decimal vlrUnit) =>
            new tecOSITEM { IDOS = idOs, IDPRODUTO = idProduto, TipoProd = tipo, QUANT = quant, VLRUNIT = vlrUnit };

        /// <summary>
        /// Saves a template with two items, Limpeza then Calibração, and returns its key for
        /// IDCHECKLIST.
        /// </summary>
        private static int CheckList()
        {
            var checkList = new tecCheckList { IDEMPRESA = 1, DESCRICAO = "Revisão" };
            TecCheckListBo.Salvar(checkList);
            foreach (var descricao in new[] { "Limpeza", "Calibração" })
                TecCheckListItemBo.Salvar(new tecCheckListItem { IDCHECKLIST = checkList.IDCHECKLIST, DESCRICAO = descricao });
            return checkList.IDCHECKLIST;
        }

        [Fact]
        public void OrdemSalvaComCheckListAlteraClonaEExclui()
        {
            var os = NovaOS();
            os.IDCHECKLIST = CheckList();
            Assert.Empty(TecOSBo.Validar(os));
            // Saving an order with IDCHECKLIST creates one line per template item, in item order,
            // each in "PD".
            TecOSBo.Salvar(os);
            Assert.Equal(1, os.CODOS);
            var linhas = TecOSCheckListBo.GetAllViewByOS(os.IDOS);
            Assert.Equal(new[] { "Limpeza", "Calibração" }, linhas.Select(l => l.DESCRICAO));
            Assert.All(linhas, l => Assert.Equal("PD", l.SITUACAO));

            // Marks the first line "OK" so the check below can show what Alterar does to it.
            var respondida = TecOSCheckListBo.GetByID(linhas[0].IDOSCHECKLIST);
            respondida.SITUACAO = "OK";
            TecOSCheckListBo.Alterar(respondida);
            os.PRODUTO = "Motor";
            // With true as the second argument, both lines read "PD" again afterwards, so the
            // answer given above is not kept.
            TecOSBo.Alterar(os, true);
            Assert.Equal("Motor", TecOSBo.GetByIDView(os.IDOS).PRODUTO);
            Assert.Equal(new[] { "PD", "PD" }, TecOSCheckListBo.GetAllByOS(os.IDOS).Select(l => l.SITUACAO));

            var clone = TecOSBo.GetClone(os.IDOS);
            Assert.Equal(0, clone.IDOS);
            Assert.Equal("Motor", clone.PRODUTO);
            // Saving the clone gives it the next company code, 2.
            TecOSBo.Salvar(clone);
            Assert.Equal(2, clone.CODOS);

            TecOSItemBo.Salvar(Item(os.IDOS, 3, "S", 1, 50));
            // Deleting the order also removes its items and its checklist lines.
            TecOSBo.Excluir(os);
            Assert.Null(TecOSBo.GetByID(os.IDOS));
            Assert.Empty(TecOSItemBo.GetAllByOS(os.IDOS));
            Assert.Empty(TecOSCheckListBo.GetAllByOS(os.IDOS));
        }

        [Fact]
        public void CodigoDaOrdemContaPorEmpresa()
        {
            // Select is lazy, so the orders are saved only when ToArray runs; codes count per
            // company, so companies 1, 1, 2, 1 get 1, 2, 1, 3.
            var codigos = new[] { 1, 1, 2, 1 }.Select(empresa => { var os = NovaOS(empresa); TecOSBo.Salvar(os); return os.CODOS; });
            Assert.Equal(new[] { 1, 2, 1, 3 }, codigos.ToArray());
        }

        [Fact]
        public void ValidarApontaCadaCampoQueFalta()
        {
            // An empty order yields these six messages in this order.
            Assert.Equal(new[] { "Data de Emissão Menor que 01/01/1990", "Informe Filial", "Informe Cliente", "Informe Evento de Abertura", "Informe Marca", "Informe Objeto" },
                TecOSBo.Validar(new tecOS()));
        }

        [Fact]
        public void ListasPorEmpresaContratoAgendaEVendedor()
        {
            // Saves one order with the given situation, technicians, agenda date (also used as
            // emission date), contract and IDVENDEDOR.
            void Nova(int empresa, string situacao, int? tec1, int? tec2, DateTime agenda, int? contrato = null, int? vendedor = null)
            {
                var os = NovaOS(empresa);
                os.SITUACAO = situacao; os.IDTECAGENDA = tec1; os.IDTECAGENDA2 = tec2; os.DTAGENDA = agenda; os.DTEMISSAO = agenda;
                os.IDCONTRATO = contrato; os.IDVENDEDOR = vendedor;
                TecOSBo.Salvar(os);
            }
            // Company 1 gets codes 1 to 5 in this order; the company 2 order has code 1 and shows
            // up in none of the company 1 lists.
            Nova(1, "AB", 7, null, Dia.AddDays(2), contrato: 5, vendedor: 3);
            Nova(1, "VT", null, 7, Dia);
            Nova(1, "FC", 7, null, Dia, contrato: 5);
            Nova(1, "AB", 8, null, Dia.AddDays(1), vendedor: 3);
            Nova(1, "AB", 7, null, Dia.AddDays(20), vendedor: 3);
            Nova(2, "AB", 7, null, Dia);

            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, TecOSBo.GetAllByEmpresa(1).Select(o => o.CODOS));
            Assert.Equal(5, TecOSBo.GetAllViewByEmpresa(1).Count);
            // Both contract 5 orders return, the "FC" one included.
            Assert.Equal(new[] { 1, 3 }, TecOSBo.GetAllByContrato(5).Select(o => o.CODOS));
            // Technician 7 matches through IDTECAGENDA or IDTECAGENDA2 (order 2); order 3 is "FC"
            // and is left out, order 5 falls after the range, and results are sorted by agenda
            // date.
            Assert.Equal(new[] { 2, 1 }, TecOSBo.GetAllAgenda(1, 7, Dia, Dia.AddDays(2)).Select(o => o.CODOS));
            // Technician 0 drops that filter and adds order 4 of technician 8, still without the
            // "FC" order.
            Assert.Equal(new[] { 2, 4, 1 }, TecOSBo.GetAllAgenda(1, 0, Dia, Dia.AddDays(2)).Select(o => o.CODOS));
            // IDVENDEDOR 3 within the range gives orders 4 and 1 by date; order 5 falls after the
            // range.
            Assert.Equal(new[] { 4, 1 }, TecOSBo.GetAllByVendedor(1, 3, Dia, Dia.AddDays(2)).Select(o => o.CODOS));
        }

        [Fact]
        public void PesquisaNumeraOsValoresNaOrdemDosFiltros()
        {
            var valores = new List<object>();
            // Clauses follow a fixed sequence that differs from the argument order: TIPOPC takes
            // @8, TIPOOS @9 and SITUACAO @10, so valores holds "PC", "IN", "AB" though they were
            // passed as "AB", "IN", "PC". Unlike the mechanical order search, a code here keeps
            // the date clause, and both date values stay Dia.
            string filtro = TecOSBo.MontaPesquisa(1, 2, Dia, Dia, "1", 3, 4, 5, "AB", "IN", "PC", 6, ref valores, "4205407", "SC", 7);
            Assert.Equal("(DTCADASTRO >= @0 && DTCADASTRO <= @1) && IDFILIAL == @2 && IDCLIENTE == @3 && IDEVENTO == @4 && IDMARCA == @5" +
                " && CODOS == @6 &&  CLIENTE.IDCATEG == @7 && TIPOPC == @8 && TIPOOS == @9 && SITUACAO == @10" +
                " && CLIENTE.IDCIDADE == @11 && CLIENTE.IDUF == @12 && IDEMPRESA == @13", filtro);
            Assert.Equal(new object[] { Dia, Dia, 2, 3, 4, 5, 6, 7, "PC", "IN", "AB", "4205407", "SC", 1 }, valores);
        }

        [Fact]
        public void PesquisaPorCategoriaDoClienteNaViewENoRelatorio()
        {
            Cadastros();
            TecOSBo.Salvar(NovaOS(idCliente: 1));
            TecOSBo.Salvar(NovaOS(idCliente: 2));
            var valores = new List<object>();
            // "T" for the three string filters and zeros elsewhere drop those clauses, leaving the
            // emission-date pair, category 2 and company.
            string filtro = TecOSBo.MontaPesquisa(1, 0, Dia, Dia, "0", 0, 0, 0, "T", "T", "T", 0, ref valores, "", "", 2);
            Assert.Equal("(DTEMISSAO >= @0 && DTEMISSAO <= @1) &&  CLIENTE.IDCATEG == @2 && IDEMPRESA == @3", filtro);

            // Only client 2's order, code 2, is in category 2.
            Assert.Equal(new[] { 2 }, TecOSBo.GetAllByQuery(filtro, valores, "IDOS").Select(o => o.CODOS));
            Assert.Equal("João Silva", TecOSBo.GetAllByQueryRel(filtro, valores, "IDOS").Single().CLIENTE.NOME);
            // RetrieveProperties lists the order's properties, CODOS among them.
            Assert.Contains(TecOSBo.RetrieveProperties(), p => p.Name == "CODOS");
        }

        [Fact]
        public void TotalEQuantidadeDeItens()
        {
            var os = NovaOS();
            TecOSBo.Salvar(os);
            // With no items the total is null, not 0.
            Assert.Null(TecOSBo.ValorTotal(os.IDOS));
            TecOSItemBo.Salvar(Item(os.IDOS, 1, "P", 2, 10.50m));
            TecOSItemBo.Salvar(Item(os.IDOS, 3, "S", 1, 4));
            // 2 × 10.50 + 1 × 4 = 25 across two items.
            Assert.Equal(25m, TecOSBo.ValorTotal(os.IDOS));
            Assert.Equal(2, TecOSBo.QtdeItens(os.IDOS));
        }

        [Fact]
        public void AprovarMarcaAOrdemETiraEstoqueDeProdutoEInsumo()
        {
            Cadastros();
            var os = NovaOS();
            TecOSBo.Salvar(os);
            TecOSItemBo.Salvar(Item(os.IDOS, 1, "P", 2, 10));
            TecOSItemBo.Salvar(Item(os.IDOS, 2, "I", 3, 5));
            TecOSItemBo.Salvar(Item(os.IDOS, 3, "S", 1, 50));

            // Approval sets TIPO "OS", approver 9 and the date, then takes 2 of product 1 and 3 of
            // insumo 2 from a stock of 10 each; the service moves nothing.
            Assert.True(TecOSBo.Aprovar(os.IDOS, 9, Dia));
            var aprovada = TecOSBo.GetByID(os.IDOS);
            Assert.Equal(("OS", 9, Dia), (aprovada.TIPO, aprovada.OPAPROVA, aprovada.DTAPROVA));
            Assert.Equal(8m, Estoque(1, 1));
            Assert.Equal(7m, Estoque(2, 1));

            // A second approval by another operator is refused and changes neither the approver
            // nor the stock.
            Assert.False(TecOSBo.Aprovar(os.IDOS, 4, Dia.AddDays(1)));
            Assert.Equal((9, 8m, 7m), (TecOSBo.GetByID(os.IDOS).OPAPROVA.Value, Estoque(1, 1), Estoque(2, 1)));
        }

        [Fact]
        public void ItensCadastroListasExclusaoEAprovacao()
        {
            Cadastros();
            var os = NovaOS();
            TecOSBo.Salvar(os);
            Assert.Equal(new[] { "Informe a quantidade", "Informe Produto/Serviço" }, TecOSItemBo.Validar(new tecOSITEM { QUANT = 0 }));
            var item = Item(os.IDOS, 1, "P", 2, 10);
            TecOSItemBo.Salvar(item);
            item.QUANT = 4;
            TecOSItemBo.Alterar(item);
            Assert.Equal(4m, TecOSItemBo.GetByID(item.IDOSITEM).QUANT);
            TecOSItemBo.Salvar(Item(os.IDOS, 3, "S", 1, 50));
            // The view brings each item's product description and GARANTIA, in save order.
            Assert.Equal(new[] { ("Peça A", 90), ("Serviço S", 30) }, TecOSItemBo.GetAllViewByOS(os.IDOS).Select(i => (i.DescProd, i.GARANTIA.Value)));

            // Approving the single item takes its quantity of 4, so stock goes from 10 to 6.
            Assert.True(TecOSItemBo.Aprovar(item, 9, Dia));
            Assert.Equal(6m, Estoque(1, 1));

            // Index 1 is the service saved second; ExcluirAllByOs then clears the rest.
            TecOSItemBo.Excluir(TecOSItemBo.GetAllByOS(os.IDOS)[1]);
            Assert.Single(TecOSItemBo.GetAllByOS(os.IDOS));
            TecOSItemBo.ExcluirAllByOs(os.IDOS);
            Assert.Empty(TecOSItemBo.GetAllByOS(os.IDOS));
        }
    }
}
