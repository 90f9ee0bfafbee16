/*
 * Exercises the checklist business objects against the database supplied by the Banco base class:
 * checklist templates and their items, the per-order checklist lines built from them, the service
 * records (tecOSATD) that point at those lines, and order inspections. Each test saves through a
 * Bo, changes a field with Alterar, reads it back through the plain and view getters, then deletes
 * with Excluir and checks what remains. Salvar fills in the generated keys on the passed entity,
 * and the later calls rely on them.
 */
using System.Linq;
using DAO;
using Xunit;

namespace BusinessTec.Tests
{
    public class CheckListTests : Banco
    {
        /// <summary>
        /// Builds the chain template, then item, then order line, saving each step so the next can
        /// use its generated key; the line starts in SITUACAO "PD", and the item key is returned
        /// through out so callers can match it against view rows.
        /// </summary>
        private static tecOSCheckList LinhaDaOrdem(int idOs, out int idItem)
        {
            var checkList = new tecCheckList { IDEMPRESA = 1, DESCRICAO = "Revisão" };
            TecCheckListBo.Salvar(checkList);
            var item = new tecCheckListItem { IDCHECKLIST = checkList.IDCHECKLIST, DESCRICAO = "Limpeza" };
            TecCheckListItemBo.Salvar(item);
            idItem = item.IDCHECKLISTITEM;
            var linha = new tecOSCheckList { IDOS = idOs, IDCHECKLISTITEM = item.IDCHECKLISTITEM, SITUACAO = "PD" };
            TecOSCheckListBo.Salvar(linha);
            return linha;
        }

        [Fact]
        public void ModelosEItensDeCheckList()
        {
            // A one-character description yields exactly this single message; the unset IDEMPRESA
            // is not reported.
            Assert.Equal(new[] { "Descrição deve ser preenchida" }, TecCheckListBo.Validar(new tecCheckList { DESCRICAO = "A" }));
            var revisao = new tecCheckList { IDEMPRESA = 1, DESCRICAO = "Revisão" };
            var entrega = new tecCheckList { IDEMPRESA = 1, DESCRICAO = "Entrega" };
            TecCheckListBo.Salvar(revisao);
            TecCheckListBo.Salvar(entrega);
            // Company 2's template is saved after the two of company 1 yet gets code 1 (checked
            // below), so codes count per company and GetAllByEmpresa(1) still returns only two.
            TecCheckListBo.Salvar(new tecCheckList { IDEMPRESA = 2, DESCRICAO = "Outra" });
            Assert.Equal((1, 2), (revisao.CODCHECKLIST, entrega.CODCHECKLIST));
            // The alphabetic list sorts by description, so "Entrega" comes before "Revisão" though
            // it was saved later.
            Assert.Equal(new[] { "Entrega", "Revisão" }, TecCheckListBo.GetAllByEmpresaAlfa(1).Select(c => c.DESCRICAO));
            Assert.Equal(2, TecCheckListBo.GetAllByEmpresa(1).Count);
            Assert.Equal(1, TecCheckListBo.getTecCheckListPadrao(2).CODCHECKLIST);

            revisao.DESCRICAO = "Revisão geral";
            TecCheckListBo.Alterar(revisao);
            Assert.Equal("Revisão geral", TecCheckListBo.getTecCheckList(revisao.IDCHECKLIST).DESCRICAO);

            // An item with no fields set yields no validation messages.
            Assert.Empty(TecCheckListItemBo.Validar(new tecCheckListItem()));
            var item = new tecCheckListItem { IDCHECKLIST = revisao.IDCHECKLIST, DESCRICAO = "Limpeza" };
            TecCheckListItemBo.Salvar(item);
            TecCheckListItemBo.Salvar(new tecCheckListItem { IDCHECKLIST = revisao.IDCHECKLIST, DESCRICAO = "Ajuste" });
            item.DESCRICAO = "Limpeza fina";
            TecCheckListItemBo.Alterar(item);
            Assert.Equal("Limpeza fina", TecCheckListItemBo.GetByID(item.IDCHECKLISTITEM).DESCRICAO);
            var vista = TecCheckListItemBo.GetByViewID(item.IDCHECKLISTITEM);
            Assert.Equal(("Limpeza fina", "Revisão geral"), (vista.DESCRICAO, vista.DescCheckList));
            // Items come back in save order, not by description: "Limpeza fina" before "Ajuste".
            Assert.Equal(new[] { "Limpeza fina", "Ajuste" }, TecCheckListItemBo.GetAllByCheckList(revisao.IDCHECKLIST).Select(i => i.DESCRICAO));
            // The view rows carry the parent's description, and it reflects the rename made
            // through Alterar above.
            Assert.All(TecCheckListItemBo.GetAllViewByCheckList(revisao.IDCHECKLIST), i => Assert.Equal("Revisão geral", i.DescCheckList));

            TecCheckListItemBo.Excluir(item);
            TecCheckListBo.Excluir(entrega);
            Assert.Single(TecCheckListItemBo.GetAllByCheckList(revisao.IDCHECKLIST));
            // A deleted template reads back as null rather than throwing.
            Assert.Null(TecCheckListBo.getTecCheckList(entrega.IDCHECKLIST));
        }

        [Fact]
        public void LinhasDeCheckListDaOrdemEAtendimentos()
        {
            var linha = LinhaDaOrdem(5, out int idItem);
            Assert.Empty(TecOSCheckListBo.Validar(linha));
            Assert.Empty(TecOSAtdBo.Validar(new tecOSATD()));
            // One record points at the checklist line and a second, saved later, has none; both
            // belong to order 5.
            var atendimento = new tecOSATD { IDOS = 5, IDOSCHECKLIST = linha.IDOSCHECKLIST, OBS = "Feito" };
            TecOSAtdBo.Salvar(atendimento);
            TecOSAtdBo.Salvar(new tecOSATD { IDOS = 5, OBS = "Visita" });
            atendimento.OBS = "Feito e testado";
            TecOSAtdBo.Alterar(atendimento);

            Assert.Equal("Feito e testado", TecOSAtdBo.GetByID(atendimento.IDOSATD).OBS);
            // With two records for order 5, GetByOS returns the first one saved.
            Assert.Equal(atendimento.IDOSATD, TecOSAtdBo.GetByOS(5).IDOSATD);
            Assert.Equal(2, TecOSAtdBo.GetAllByOS(5).Count);
            // The view joins through the checklist line to its item, so its first row exposes the
            // item key captured by LinhaDaOrdem.
            Assert.Equal(idItem, TecOSAtdBo.GetAllViewByOS(5)[0].IDCHECKLISTITEM);
            Assert.Equal(linha.IDOSCHECKLIST, TecOSAtdBo.GetByViewID(atendimento.IDOSATD).IDOSCHECKLIST);
            // The link is readable from both sides: the line's view shows the key of the record
            // that references it.
            Assert.Equal(atendimento.IDOSATD, TecOSCheckListBo.GetByViewID(linha.IDOSCHECKLIST).IDOSATD);

            // The record is deleted before the line it points to; afterwards only the unlinked
            // visit remains and the order has no lines.
            TecOSAtdBo.Excluir(atendimento);
            TecOSCheckListBo.Excluir(linha);
            Assert.Single(TecOSAtdBo.GetAllByOS(5));
            Assert.Empty(TecOSCheckListBo.GetAllByOS(5));
        }

        [Fact]
        public void InspecoesDaOrdem()
        {
            var inspecao = new tecOSINSPECAO { IDOS = 5, OBS = "Sem avarias" };
            Assert.Empty(TecOSInspecaoBo.Validar(inspecao));
            TecOSInspecaoBo.Salvar(inspecao);
            TecOSInspecaoBo.Salvar(new tecOSINSPECAO { IDOS = 5, OBS = "Retorno" });
            inspecao.OBS = "Riscos na tampa";
            TecOSInspecaoBo.Alterar(inspecao);
            Assert.Equal("Riscos na tampa", TecOSInspecaoBo.GetByID(inspecao.IDOSINSPECAO).OBS);
            Assert.Equal(inspecao.IDOSINSPECAO, TecOSInspecaoBo.GetByOS(5).IDOSINSPECAO);
            // An order with no inspection yields null, not an exception.
            Assert.Null(TecOSInspecaoBo.GetByOS(6));
            TecOSInspecaoBo.Excluir(inspecao);
            // Deleting the first inspection leaves only the later one, "Retorno".
            Assert.Equal(new[] { "Retorno" }, TecOSInspecaoBo.GetAllByOS(5).Select(i => i.OBS));
        }
    }
}
