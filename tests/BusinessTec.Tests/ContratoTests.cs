/*
 * Covers the contract business object: saving with automatic numbering, validation messages, the
 * company, active and client lists, the dynamic search filter built by MontaPesquisa, the check
 * for receivables in a month, and contract equipment. Contracts come from Novo with every field
 * validation needs, so each test varies only the field under test. The search tests feed the
 * filter string and its positional value list straight into GetAllByQuery and GetAllByQueryRel, so
 * each @n must match its index in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAO;
using Xunit;

namespace BusinessTec.Tests
{
    public class ContratoTests : Banco
    {
        private static readonly DateTime Dia = new DateTime(2026, 3, 10);

        /// <summary>
        /// Returns an unsaved contract; leaving numero null lets Salvar generate NUMCONTRATO, while
        /// a given number is kept.
        /// </summary>
        private static TECCONTRATO Novo(int idEmpresa = 1, int idCliente = 1, string situacao = "AT", string numero = null) =>
            new TECCONTRATO { IDEMPRESA = idEmpresa, IDFILIAL = 1, IDCLIENTE = idCliente, IDFONREC = 1, IDPORT = 1, IDTIPDOC = 1, VALORMENSAL = 150, DIAVCTO = 10, DTEMISSAO = Dia, SITUACAO = situacao, NUMCONTRATO = numero };

        [Fact]
        public void ContratoSalvaNumeraAlteraClonaEExclui()
        {
            Assert.Empty(ContratoBo.Validar(Novo()));
            var contrato = Novo();
            ContratoBo.Salvar(contrato);
            var digitado = Novo(numero: "A-7");
            ContratoBo.Salvar(digitado);
            ContratoBo.Salvar(Novo(idEmpresa: 2));
            // The generated number is the per-company code padded to six digits, then "/" and the
            // current year: code 1 gives "000001/" followed by DateTime.Today.Year, not the
            // emission year.
            Assert.Equal((1, "000001/" + DateTime.Today.Year), (contrato.CODCONTRATO, contrato.NUMCONTRATO));
            // A typed number is stored as given, yet the code still advances to 2; the company 2
            // contract in between does not touch company 1's sequence.
            Assert.Equal((2, "A-7"), (digitado.CODCONTRATO, digitado.NUMCONTRATO));

            contrato.VALORMENSAL = 200;
            ContratoBo.Alterar(contrato);
            Assert.Equal(200m, ContratoBo.GetByID(contrato.IDCONTRATO).VALORMENSAL);

            var clone = ContratoBo.GetClone(contrato.IDCONTRATO);
            // The clone is an unsaved copy: key 0, values of the stored contract.
            Assert.Equal((0, 200m), (clone.IDCONTRATO, clone.VALORMENSAL.Value));

            ContratoBo.Excluir(digitado);
            Assert.Null(ContratoBo.GetByID(digitado.IDCONTRATO));
        }

        [Fact]
        public void ValidarApontaCadaCampoQueFalta()
        {
            // Setting only IDPORT to 0 produces all eight messages in this fixed order; the unset
            // emission date fails the minimum-date rule.
            Assert.Equal(new[] { "Data de Emissão Menor que 01/01/1990", "Informe Filial", "Informe Cliente", "Informe Fonte de Receita", "Informe Portador",
                "Informe Tipo de Documento", "Informe Valor Mensal", "Informe Dia de Vencimento Preferencial" }, ContratoBo.Validar(new TECCONTRATO { IDPORT = 0 }));
        }

        [Fact]
        public void ListasPorEmpresaAtivosClienteEContrato()
        {
            var primeiro = Novo();
            ContratoBo.Salvar(primeiro);
            ContratoBo.Salvar(Novo(situacao: "CA"));
            ContratoBo.Salvar(Novo(idCliente: 2));
            ContratoBo.Salvar(Novo(idEmpresa: 2));
            // Codes run 1 to 3 within company 1 whatever the situation or client; company 2's
            // contract is left out.
            Assert.Equal(new[] { 1, 2, 3 }, ContratoBo.GetAllByEmpresa(1).Select(c => c.CODCONTRATO));
            // The "CA" contract, code 2, is not active.
            Assert.Equal(new[] { 1, 3 }, ContratoBo.GetAllAtivos(1).Select(c => c.CODCONTRATO));
            // Client 1's active contracts span companies, listed as (company, code): its company 1
            // and company 2 contracts, both code 1.
            Assert.Equal(new[] { (1, 1), (2, 1) }, ContratoBo.GetAllByClienteAtivos(1).Select(c => (c.IDEMPRESA, c.CODCONTRATO)));
            Assert.Equal(primeiro.IDCONTRATO, ContratoBo.GetAllByContratp(primeiro.IDCONTRATO).Single().IDCONTRATO);
        }

        [Fact]
        public void PesquisaComFaixaDeValorDocumentoECategoria()
        {
            Cadastros();
            ContratoBo.Salvar(Novo(idCliente: 1));
            ContratoBo.Salvar(Novo(idCliente: 2));
            var valores = new List<object>();
            // Zero or empty arguments add no clause and date reference "0" selects DTEMISSAO; each
            // added clause takes the next @n and appends its value to valores, with IDEMPRESA last
            // in every filter here. The double spaces are part of the asserted text.
            string filtro = ContratoBo.MontaPesquisa(1, 0, Dia, Dia, "0", 0, 0, 0, 0, 0, 100, 200, "AT", "", "000002", ref valores, "", "SP", "", 2);
            Assert.Equal("DTEMISSAO >= @0 && DTEMISSAO <= @1 &&  CLIENTE.IDCATEG == @2 && VALORMENSAL >=  @3 && VALORMENSAL <= @4" +
                " && SITUACAO == @5 && NUMCONTRATO.StartsWith(@6)  && CLIENTE.IDUF == @7 && IDEMPRESA == @8", filtro);
            // The bounds 100 and 200 are carried as decimals to match VALORMENSAL.
            Assert.Equal(new object[] { Dia, Dia, 2, 100m, 200m, "AT", "000002", "SP", 1 }, valores);

            // Of the two contracts, only client 2's, code 2, matches the category and state
            // filters over the data set up by Cadastros.
            Assert.Equal(new[] { 2 }, ContratoBo.GetAllByQuery(filtro, valores, "IDCONTRATO").Select(c => c.CODCONTRATO));
            // The Rel variant loads CLIENTE with the result, so its name is readable.
            Assert.Equal("João Silva", ContratoBo.GetAllByQueryRel(filtro, valores, "IDCONTRATO").Single().CLIENTE.NOME);

            var outro = Novo();
            outro.IDFONREC = 2; outro.IDTIPDOC = 3; outro.IDPORT = 4;
            ContratoBo.Salvar(outro);
            valores = new List<object>();
            // "T" for situation and 0 for both value bounds drop those clauses, while the non-zero
            // 2, 3 and 4 produce the IDFONREC, IDTIPDOC and IDPORT clauses.
            filtro = ContratoBo.MontaPesquisa(1, 0, Dia, Dia, "0", 0, 2, 0, 3, 4, 0, 0, "T", "", "", ref valores, "", "", "", 0);
            Assert.Equal("DTEMISSAO >= @0 && DTEMISSAO <= @1 && IDFONREC == @2 && IDTIPDOC == @3 && IDPORT == @4 && IDEMPRESA == @5", filtro);
            // Only outro matches, since the other contracts keep IDFONREC 1.
            Assert.Equal(new[] { outro.CODCONTRATO }, ContratoBo.GetAllByQuery(filtro, valores, "IDCONTRATO").Select(c => c.CODCONTRATO));
        }

        [Fact]
        public void ExisteRecDeixaDeForaOsCancelados()
        {
            // Contract 1 has an open receivable due in month 3, contract 2 a canceled one due in
            // month 4.
            Exec(@"INSERT INTO RECDUP (IdContrato, DTVCTO, SITUACAO, VLRRECEBIDO) VALUES
                (1, '2026-03-10 00:00:00', 'AB', 0), (2, '2026-04-10 00:00:00', 'CA', 0)");
            // ExisteRec matches contract, month and year of DTVCTO; contract 1 has nothing in
            // month 4, and contract 2's only row is "CA", so it counts as none.
            Assert.True(ContratoBo.ExisteRec(1, 3, 2026));
            Assert.False(ContratoBo.ExisteRec(1, 4, 2026));
            Assert.False(ContratoBo.ExisteRec(2, 4, 2026));
        }

        [Fact]
        public void EquipamentosDoContrato()
        {
            var equip = new tecCONTRATOEQUIP { IDCONTRATO = 1, IDEQUIPAM = 4 };
            Assert.Empty(tecContratoEquipBo.Validar(equip));
            tecContratoEquipBo.Salvar(equip);
            tecContratoEquipBo.Salvar(new tecCONTRATOEQUIP { IDCONTRATO = 1, IDEQUIPAM = 5 });
            equip.IDEQUIPAM = 6;
            tecContratoEquipBo.Alterar(equip);
            Assert.Equal(6, tecContratoEquipBo.GetByID(equip.IDCONTRATOEQUIP).IDEQUIPAM);
            tecContratoEquipBo.Excluir(equip);
            // After deleting the altered link, only the one to equipment 5 remains for contract 1.
            Assert.Equal(new[] { 5 }, tecContratoEquipBo.GetAllByContrato(1).Select(e => e.IDEQUIPAM));
        }
    }
}
