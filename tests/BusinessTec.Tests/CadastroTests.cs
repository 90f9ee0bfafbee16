/*
 * xUnit tests for the register business classes: events, brands, equipment, vehicles, routes,
 * route visits, route events and tyre registers. Each test saves rows, edits one, checks lookups,
 * ordered listings and per-company codes, then deletes a row and counts what is left. Every test
 * expects codes to start at 1, so each relies on Banco giving it empty tables.
 */
using System;
using System.Data;
using System.Linq;
using DAO;
using Xunit;

namespace BusinessTec.Tests
{
    public class CadastroTests : Banco
    {
        /// <summary>
        /// A fixed day keeps the date ranges in the route tests the same on every run.
        /// </summary>
        private static readonly DateTime Dia = new DateTime(2026, 3, 10);

        [Fact]
        public void EventosDeAberturaEFechamentoEMarcas()
        {
            // Even a one-letter description fails validation, and an empty or null one fails the
            // same way further down.
            Assert.Equal(new[] { "Descrição deve ser preenchida" }, TecEventoBo.Validar(new tecEVENTO { DESCRICAO = "A" }));
            var entrada = new tecEVENTO { IDEMPRESA = 1, DESCRICAO = "Entrada", TIPO = "AB" };
            TecEventoBo.Salvar(entrada);
            TecEventoBo.Salvar(new tecEVENTO { IDEMPRESA = 1, DESCRICAO = "Baixa", TIPO = "FC" });
            TecEventoBo.Salvar(new tecEVENTO { IDEMPRESA = 1, DESCRICAO = "Chamado", TIPO = "AB" });
            entrada.DESCRICAO = "Abertura";
            TecEventoBo.Alterar(entrada);
            // The first event saved for company 1 gets CODEVENTO 1, and Alterar keeps that code
            // while changing the description.
            Assert.Equal((1, "Abertura"), (TecEventoBo.getTecEvento(entrada.IDEVENTO).CODEVENTO, TecEventoBo.getTecEvento(entrada.IDEVENTO).DESCRICAO));
            // The opening list holds the two TIPO "AB" events sorted by description, "Abertura"
            // before "Chamado". The closing list holds only the "FC" event.
            Assert.Equal(new[] { "Abertura", "Chamado" }, TecEventoBo.GetAllAbreByEmpresaAlfa(1).Select(e => e.DESCRICAO));
            Assert.Equal(new[] { "Baixa" }, TecEventoBo.GetAllFechaByEmpresaAlfa(1).Select(e => e.DESCRICAO));
            Assert.Equal(new[] { "Abertura", "Baixa", "Chamado" }, TecEventoBo.GetAllByEmpresaAlfa(1).Select(e => e.DESCRICAO));
            TecEventoBo.Excluir(entrada);
            Assert.Equal(2, TecEventoBo.GetAllByEmpresa(1).Count);
            // Looking up a deleted id gives null instead of throwing.
            Assert.Null(TecEventoBo.getTecEvento(entrada.IDEVENTO));

            Assert.Equal(new[] { "Descrição deve ser preenchida" }, TecMarcaBo.Validar(new tecMARCA { DESCRICAO = "" }));
            Assert.Equal(new[] { "Descrição deve ser preenchida" }, TecMarcaBo.Validar(new tecMARCA()));
            var marca = new tecMARCA { IDEMPRESA = 1, DESCRICAO = "Toledo" };
            TecMarcaBo.Salvar(marca);
            TecMarcaBo.Salvar(new tecMARCA { IDEMPRESA = 1, DESCRICAO = "Filizola" });
            marca.DESCRICAO = "Welmy";
            TecMarcaBo.Alterar(marca);
            Assert.Equal("Welmy", TecMarcaBo.getTecMarca(marca.IDMARCA).DESCRICAO);
            Assert.Equal(new[] { "Filizola", "Welmy" }, TecMarcaBo.GetAllByEmpresaAlfa(1).Select(m => m.DESCRICAO));
            TecMarcaBo.Excluir(marca);
            // Welmy held code 1, so Filizola keeps code 2 after the delete: codes are never
            // renumbered.
            Assert.Equal(new[] { 2 }, TecMarcaBo.GetAllByEmpresa(1).Select(m => m.CODMARCA));
        }

        [Fact]
        public void EquipamentosPorSerie()
        {
            Assert.Equal(new[] { "Descrição deve ser preenchida" }, TecEquipamBo.Validar(new tecEQUIPAM { DESCRICAO = "x" }));
            var balanca = new tecEQUIPAM { IDEMPRESA = 1, DESCRICAO = "Balança", SERIE = "S-1" };
            TecEquipamBo.Salvar(balanca);
            TecEquipamBo.Salvar(new tecEQUIPAM { IDEMPRESA = 1, DESCRICAO = "Alarme", SERIE = "S-2" });
            balanca.SERIE = "S-9";
            TecEquipamBo.Alterar(balanca);
            // The serial lookup sees the edited value, and the old serial no longer finds
            // anything.
            Assert.Equal(balanca.IDEQUIPAM, TecEquipamBo.getTecEquipamBySerie("S-9").IDEQUIPAM);
            Assert.Null(TecEquipamBo.getTecEquipamBySerie("S-1"));
            Assert.Equal(1, TecEquipamBo.getTecEquipam(balanca.IDEQUIPAM).CODEQUIPAM);
            Assert.Equal(new[] { "Alarme", "Balança" }, TecEquipamBo.GetAllByEmpresaAlfa(1).Select(e => e.DESCRICAO));
            TecEquipamBo.Excluir(balanca);
            Assert.Single(TecEquipamBo.GetAllByEmpresa(1));
        }

        [Fact]
        public void VeiculosPorPlacaEPesquisaDaGrade()
        {
            Assert.Equal(new[] { "Descrição deve ser preenchida" }, TecVeiculoBo.Validar(new tecVEICULO { PLACA = "A" }));
            // Three vehicles belong to company 1 and one to company 2. Codes count per company, so
            // ABD0001, the second vehicle of company 1, gets CODVEICULO 2.
            foreach (var (empresa, placa, nome) in new[] { (1, "XYZ9999", "Carro"), (1, "ABD0001", "Van"), (1, "ABC1234", "Caminhao"), (2, "ABC0000", "Outro") })
                TecVeiculoBo.Salvar(new tecVEICULO { IDEMPRESA = empresa, PLACA = placa, NOME = nome });
            var van = TecVeiculoBo.getTecVeiculoByPlaca("ABD0001", 1);
            Assert.Equal(2, van.CODVEICULO);
            // The plate lookup is limited to the company given, and company 2 has no ABD0001.
            Assert.Null(TecVeiculoBo.getTecVeiculoByPlaca("ABD0001", 2));
            // For a plate that company 1 owns, ExistePlaca gives false with 1 and true with 2. Its
            // second argument therefore does not select the company the way getTecVeiculoByPlaca's
            // does.
            Assert.False(TecVeiculoBo.ExistePlaca("ABD0001", 1));
            Assert.True(TecVeiculoBo.ExistePlaca("ABD0001", 2));
            van.NOME = "Van branca";
            TecVeiculoBo.Alterar(van);
            Assert.Equal("Van branca", TecVeiculoBo.getTecVeiculo(van.IDVEICULO).NOME);
            // The listing is sorted by plate, not by the order in which the vehicles were saved.
            Assert.Equal(new[] { "ABC1234", "ABD0001", "XYZ9999" }, TecVeiculoBo.GetAllByEmpresaAlfa(1).Select(v => v.PLACA));

            // The grid query returns a DataTable whose text filter looks at plate or name. "AB"
            // keeps the two company-1 plates that start with AB, and "Van" still finds the renamed
            // "Van branca". Company 2's ABC0000 never shows.
            string[] Grade(string nomePlaca) => TecVeiculoBo.GetAllByEmpresaAlfa_DT(1, nomePlaca).Rows.Cast<DataRow>().Select(r => (string)r["PLACA"]).ToArray();
            Assert.Equal(new[] { "ABC1234", "ABD0001", "XYZ9999" }, Grade(""));
            Assert.Equal(new[] { "ABC1234", "ABD0001" }, Grade("AB"));
            Assert.Equal(new[] { "ABD0001" }, Grade("Van"));

            TecVeiculoBo.Excluir(van);
            // Deleting the van leaves the two other vehicles of company 1.
            Assert.Equal(2, TecVeiculoBo.GetAllByEmpresa(1).Count);
        }

        [Fact]
        public void RotasPadraoEPesquisa()
        {
            Assert.Equal(new[] { "Descrição deve ser preenchida" }, TecROTABo.Validar(new tecROTA { DESCRICAO = "N" }));
            var norte = new tecROTA { IDEMPRESA = 1, DESCRICAO = "Norte", DATA = Dia, IDVENDEDOR = 3, SITUACAO = "AB" };
            TecROTABo.Salvar(norte);
            TecROTABo.Salvar(new tecROTA { IDEMPRESA = 1, DESCRICAO = "Leste", DATA = Dia, IDVENDEDOR = 4, SITUACAO = "AB" });
            TecROTABo.Salvar(new tecROTA { IDEMPRESA = 1, DESCRICAO = "Sul", DATA = Dia.AddDays(9), IDVENDEDOR = 3, SITUACAO = "AB" });
            norte.SITUACAO = "VT";
            TecROTABo.Alterar(norte);
            Assert.Equal("VT", TecROTABo.getTecROTA(norte.IDROTA).SITUACAO);
            // The default route is the one with CODROTA 1, Norte, the first one saved, even though
            // its SITUACAO is now "VT".
            Assert.Equal(1, TecROTABo.getTecROTAPadrao(1).CODROTA);
            Assert.Equal(new[] { "Leste", "Norte", "Sul" }, TecROTABo.GetAllByEmpresaAlfa(1).Select(r => r.DESCRICAO));

            var valores = new System.Collections.Generic.List<object>();
            // The placeholders count from @0 in the order the values are appended: Dia, the next
            // day, seller 3 and company 1. Situation "T" adds no clause, as the expected string
            // shows.
            string filtro = TecROTABo.MontaPesquisa(1, 3, Dia, Dia.AddDays(1), "T", ref valores);
            Assert.Equal("(DATA >= @0 && DATA <= @1) && IDVENDEDOR == @2 && IDEMPRESA == @3", filtro);
            // Only Norte passes. Leste has seller 4, and Sul's date is nine days after Dia,
            // outside the range.
            Assert.Equal(new[] { "Norte" }, TecROTABo.GetAllByQuery(filtro, valores, "CODROTA").Select(r => r.DESCRICAO));

            TecROTABo.Excluir(norte);
            Assert.Equal(2, TecROTABo.GetAllByEmpresa(1).Count);
        }

        [Fact]
        public void ClientesDaRotaEAgendaDoVendedor()
        {
            var hoje = new tecROTA { IDEMPRESA = 1, DESCRICAO = "Hoje", DATA = Dia, IDVENDEDOR = 3 };
            var amanha = new tecROTA { IDEMPRESA = 1, DESCRICAO = "Amanhã", DATA = Dia.AddDays(1), IDVENDEDOR = 4 };
            TecROTABo.Salvar(hoje);
            TecROTABo.Salvar(amanha);
            // Visits: route Hoje (day Dia, seller 3) gets clients 1 and 2, and route Amanhã (next
            // day, seller 4) gets client 3. Client 1 is then changed to 5.
            var visita = new tecROTACLIENTE { IDROTA = hoje.IDROTA, IDCLIENTE = 1, SITUACAO = "AB" };
            Assert.Empty(TecRotaClienteBo.Validar(visita));
            TecRotaClienteBo.Salvar(visita);
            TecRotaClienteBo.Salvar(new tecROTACLIENTE { IDROTA = hoje.IDROTA, IDCLIENTE = 2, SITUACAO = "FC" });
            TecRotaClienteBo.Salvar(new tecROTACLIENTE { IDROTA = amanha.IDROTA, IDCLIENTE = 3, SITUACAO = "VT" });
            visita.IDCLIENTE = 5;
            TecRotaClienteBo.Alterar(visita);
            Assert.Equal(5, TecRotaClienteBo.GetByID(visita.IDROTACLIENTE).IDCLIENTE);
            // The view row carries the route's date, which the visit's own table row does not
            // have.
            Assert.Equal(Dia, TecRotaClienteBo.GetByViewID(visita.IDROTACLIENTE).DATA);

            Assert.Equal(new[] { 5, 2 }, TecRotaClienteBo.GetAllByROTA(hoje.IDROTA).Select(c => c.IDCLIENTE));
            Assert.Equal(new[] { 5, 2 }, TecRotaClienteBo.GetAllViewByROTA(hoje.IDROTA).Select(c => c.IDCLIENTE));
            // Seller 0 takes every seller, yet client 2 is missing. It is the only visit in "FC",
            // so the agenda leaves closed visits out.
            Assert.Equal(new[] { 5, 3 }, TecRotaClienteBo.GetAllAgenda(1, 0, Dia, Dia.AddDays(1)).Select(c => c.IDCLIENTE));
            // Only seller 4's route, on the next day, gives client 3.
            Assert.Equal(new[] { 3 }, TecRotaClienteBo.GetAllByVendedor(1, 4, Dia, Dia.AddDays(1)).Select(c => c.IDCLIENTE));
            // Company 2 has no routes, so its agenda is empty.
            Assert.Empty(TecRotaClienteBo.GetAllAgenda(2, 0, Dia, Dia.AddDays(1)));

            TecRotaClienteBo.Excluir(visita);
            // After the delete, only client 2's visit is left on route Hoje.
            Assert.Single(TecRotaClienteBo.GetAllByROTA(hoje.IDROTA));
        }

        [Fact]
        public void ListasDeRotaNaConexaoDada()
        {
            var rota = new tecROTA { IDEMPRESA = 1, DESCRICAO = "Outra base", DATA = Dia, IDVENDEDOR = 3 };
            TecROTABo.Salvar(rota);
            TecRotaClienteBo.Salvar(new tecROTACLIENTE { IDROTA = rota.IDROTA, IDCLIENTE = 8, SITUACAO = "AB" });
            TecEventoRotaBo.Salvar(new tecEVENTOROTA { IDEMPRESA = 1, DESCRICAO = "Visita" });
            // The connection string is taken from this Banco before the second one is created, so
            // it keeps pointing at the database that holds the rows saved above.
            string outraBase = Conexao;
            // While Segunda lives, calls without a connection string reach its empty database, and
            // only the calls given outraBase see the saved rows.
            using (new Segunda())
            {
                Assert.Empty(TecRotaClienteBo.GetAllByROTA(rota.IDROTA));
                Assert.Equal(new[] { 8 }, TecRotaClienteBo.GetAllByROTA(rota.IDROTA, outraBase).Select(c => c.IDCLIENTE));
                // A one-day range from Dia to Dia still includes the route dated Dia.
                Assert.Equal(new[] { 8 }, TecRotaClienteBo.GetAllAgenda(1, 3, Dia, Dia, outraBase).Select(c => c.IDCLIENTE));
                Assert.Equal(new[] { 8 }, TecRotaClienteBo.GetAllByVendedor(1, 3, Dia, Dia, outraBase).Select(c => c.IDCLIENTE));
                Assert.Empty(TecEventoRotaBo.GetAllByEmpresa(1));
                Assert.Equal(new[] { "Visita" }, TecEventoRotaBo.GetAllByEmpresa(1, outraBase).Select(e => e.DESCRICAO));
                Assert.Equal(new[] { "Visita" }, TecEventoRotaBo.GetAllByEmpresaAlfa(1, outraBase).Select(e => e.DESCRICAO));
            }
        }

        /// <summary>
        /// An empty Banco subclass, so the test can open a second database inside a using block.
        /// </summary>
        private class Segunda : Banco { }

        [Fact]
        public void EventosDeRota()
        {
            Assert.Equal(new[] { "Descrição deve ser preenchida" }, TecEventoRotaBo.Validar(new tecEVENTOROTA { DESCRICAO = "V" }));
            var visita = new tecEVENTOROTA { IDEMPRESA = 1, DESCRICAO = "Visita" };
            TecEventoRotaBo.Salvar(visita);
            TecEventoRotaBo.Salvar(new tecEVENTOROTA { IDEMPRESA = 1, DESCRICAO = "Ausente" });
            visita.DESCRICAO = "Venda";
            TecEventoRotaBo.Alterar(visita);
            Assert.Equal((1, "Venda"), (TecEventoRotaBo.getTecEvento(visita.IDEVENTOROTA).CODEVENTOROTA, TecEventoRotaBo.getTecEvento(visita.IDEVENTOROTA).DESCRICAO));
            Assert.Equal(new[] { "Ausente", "Venda" }, TecEventoRotaBo.GetAllByEmpresaAlfa(1).Select(e => e.DESCRICAO));
            // Route events have no TIPO, and the opening list returns every event of the company.
            Assert.Equal(new[] { "Ausente", "Venda" }, TecEventoRotaBo.GetAllAbreByEmpresaAlfa(1).Select(e => e.DESCRICAO));
            TecEventoRotaBo.Excluir(visita);
            Assert.Single(TecEventoRotaBo.GetAllByEmpresa(1));
        }

        [Fact]
        public void CadastrosDePneu()
        {
            Assert.Equal(new[] { "Descrição deve ser preenchida" }, TecMarcaPneuBo.Validar(new tecMARCAPNEU { DESCRICAO = "M" }));
            var marca = new tecMARCAPNEU { IDEMPRESA = 1, DESCRICAO = "Marca" };
            TecMarcaPneuBo.Salvar(marca);
            TecMarcaPneuBo.Salvar(new tecMARCAPNEU { IDEMPRESA = 2, DESCRICAO = "Outra" });
            marca.DESCRICAO = "Marca A";
            TecMarcaPneuBo.Alterar(marca);
            Assert.Equal("Marca A", TecMarcaPneuBo.getTecMarcaPneu(marca.IDMARCA).DESCRICAO);
            // GetAll spans both companies and returns 2 rows; GetAllByEmpresa(1) returns only
            // company 1's single row.
            Assert.Equal((2, 1), (TecMarcaPneuBo.GetAll().Count, TecMarcaPneuBo.GetAllByEmpresa(1).Count));
            TecMarcaPneuBo.Excluir(marca);
            Assert.Empty(TecMarcaPneuBo.GetAllByEmpresa(1));

            Assert.Equal(new[] { "Descrição deve ser preenchida" }, TecMedidaPneuBo.Validar(new tecMEDIDAPNEU { DESCRICAO = "M" }));
            var medida = new tecMEDIDAPNEU { IDEMPRESA = 1, DESCRICAO = "275/80" };
            TecMedidaPneuBo.Salvar(medida);
            medida.DESCRICAO = "295/80";
            TecMedidaPneuBo.Alterar(medida);
            Assert.Equal("295/80", TecMedidaPneuBo.getTecMedidaPneu(medida.IDMEDIDA).DESCRICAO);
            Assert.Equal((1, 1), (TecMedidaPneuBo.GetAll().Count, TecMedidaPneuBo.GetAllByEmpresa(1).Count));
            TecMedidaPneuBo.Excluir(medida);
            // The size was the only row, so GetAll itself is empty after the delete.
            Assert.Empty(TecMedidaPneuBo.GetAll());

            Assert.Equal(new[] { "Descrição deve ser preenchida" }, TecDesenhoPneuBo.Validar(new tecDESENHOPNEU { DESCRICAO = "D" }));
            var desenho = new tecDESENHOPNEU { IDEMPRESA = 1, DESCRICAO = "Liso" };
            TecDesenhoPneuBo.Salvar(desenho);
            desenho.DESCRICAO = "Borrachudo";
            TecDesenhoPneuBo.Alterar(desenho);
            Assert.Equal("Borrachudo", TecDesenhoPneuBo.getTecDesenhoPneu(desenho.IDDESENHO).DESCRICAO);
            Assert.Equal((1, 1), (TecDesenhoPneuBo.GetAll().Count, TecDesenhoPneuBo.GetAllByEmpresa(1).Count));
            TecDesenhoPneuBo.Excluir(desenho);
            Assert.Empty(TecDesenhoPneuBo.GetAll());

            Assert.Equal(new[] { "Descrição deve ser preenchida" }, TecBandaPneuBo.Validar(new tecBANDAPNEU { DESCRICAO = "B" }));
            var banda = new tecBANDAPNEU { IDEMPRESA = 1, DESCRICAO = "Banda" };
            TecBandaPneuBo.Salvar(banda);
            TecBandaPneuBo.Salvar(new tecBANDAPNEU { IDEMPRESA = 1, DESCRICAO = "Agrícola" });
            banda.DESCRICAO = "Rodoviária";
            TecBandaPneuBo.Alterar(banda);
            // Banda was saved first, so it keeps CODBANDA 1 after being renamed; Agrícola got 2.
            Assert.Equal((1, "Rodoviária"), (TecBandaPneuBo.getTecBandaPneu(banda.IDBANDAPNEU).CODBANDA, TecBandaPneuBo.getTecBandaPneu(banda.IDBANDAPNEU).DESCRICAO));
            Assert.Equal(new[] { "Agrícola", "Rodoviária" }, TecBandaPneuBo.GetAllByEmpresaAlfa(1).Select(b => b.DESCRICAO));
            TecBandaPneuBo.Excluir(banda);
            Assert.Single(TecBandaPneuBo.GetAllByEmpresa(1));
        }
    }
}
