/*
 * Business logic for contract records: field validation, insert, update and delete through a
 * generic DAO, Entity Framework queries over contract and receivable views, and construction of
 * dynamic LINQ filter strings. MontaPesquisa writes a filter with positional @n placeholders and
 * appends the matching values to the caller's list. That string and list then go together to
 * GetAllByQuery or GetAllByQueryRel, so each placeholder index must match its value's position in
 * the list. Methods that create a WeldaraEntities context dispose it before returning, which is
 * why they call ToList inside the using block.
 */
using DAO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace BusinessTec
{
    public class ContratoBo
    {
        /// <summary>
        /// Runs every check and collects all failure messages instead of stopping at the first one,
        /// so an empty list means the contract passed. IDPORT and IDTIPDOC fail on null or zero.
        /// VALORMENSAL and DIAVCTO fail only on null, so a zero value is accepted.
        /// </summary>
        public static List<string> Validar(TECCONTRATO objTECCONTRATO)
        {
            List<string> sErros = new List<string>();
            // The date string reads as the same date whether the current culture parses day-first
            // or month-first.
            if (objTECCONTRATO.DTEMISSAO < Convert.ToDateTime("01/01/1990"))
            {
                sErros.Add("Data de Emissão Menor que 01/01/1990");
            }
            if (objTECCONTRATO.IDFILIAL == 0)
            {
                sErros.Add("Informe Filial");
            }
            if (objTECCONTRATO.IDCLIENTE == 0)
            {
                sErros.Add("Informe Cliente");
            }
            if (objTECCONTRATO.IDFONREC == 0)
            {
                sErros.Add("Informe Fonte de Receita");
            }
            if (objTECCONTRATO.IDPORT == null || objTECCONTRATO.IDPORT == 0)
            {
                sErros.Add("Informe Portador");
            }
            if (objTECCONTRATO.IDTIPDOC == null || objTECCONTRATO.IDTIPDOC == 0)
            {
                sErros.Add("Informe Tipo de Documento");
            }
            if (objTECCONTRATO.VALORMENSAL == null)
            {
                sErros.Add("Informe Valor Mensal");
            }
            if (objTECCONTRATO.DIAVCTO == null)
            {
                sErros.Add("Informe Dia de Vencimento Preferencial");
            }
            return sErros;
        }
        public static void Alterar(TECCONTRATO objTECCONTRATO)
        {
            ClasseBaseDao<TECCONTRATO> oTDAO = new ClasseBaseDao<TECCONTRATO>();
            oTDAO.Atualizar(objTECCONTRATO, "");
        }
        public static TECCONTRATO GetByID(int IdContrato)
        {
            ClasseBaseDao<TECCONTRATO> oTDAO = new ClasseBaseDao<TECCONTRATO>();
            return oTDAO.GetByID("IdContrato", IdContrato);
        }
        public static List<ViewTecContrato> GetAllByEmpresa(int wIdEmpresa)
        {
            using (WeldaraEntities ctx = new WeldaraEntities())
            {
                // ToList runs the query while the context is still open; returning the IQueryable
                // itself would fail after disposal.
                IQueryable<ViewTecContrato> qry = ctx.ViewTecContrato.Where(e => e.IDEMPRESA == wIdEmpresa).OrderBy(e => e.IDCONTRATO);
                return qry.ToList();
            }
        }

        public static List<ViewTecContrato> GetAllByClienteAtivos(int wIdCliente)
        {
            using (WeldaraEntities ctx = new WeldaraEntities())
            {
                // Only view rows whose SITUACAO is exactly "AT" are returned, ordered by contract
                // id.
                IQueryable<ViewTecContrato> qry = ctx.ViewTecContrato.Where(e => e.IDCLIENTE == wIdCliente && e.SITUACAO == "AT")
                                                                           .OrderBy(e => e.IDCONTRATO);
                return qry.ToList();
            }
        }

        public static List<ViewTecContrato> GetAllAtivos(int wIdEmpresa)
        {
            using (WeldaraEntities ctx = new WeldaraEntities())
            {
                IQueryable<ViewTecContrato> qry = ctx.ViewTecContrato.Where(e => e.IDEMPRESA == wIdEmpresa && e.SITUACAO == "AT")
                                                                           .OrderBy(e => e.IDCONTRATO);
                return qry.ToList();
            }
        }
        public static List<ViewTecContrato> GetAllByContratp(int wIdContrato)
        {
            using (WeldaraEntities ctx = new WeldaraEntities())
            {
                IQueryable<ViewTecContrato> qry = ctx.ViewTecContrato.Where(e => e.IDCONTRATO == wIdContrato).OrderBy(e => e.IDCONTRATO);
                return qry.ToList();
            }
        }

        /// <summary>
        /// Counts receivables for the contract whose DTVCTO falls in the given month and year,
        /// ignoring rows with SITUACAO "CA". For example, wMes 3 matches any due date in March of
        /// wAno, and one matching row is enough to return true.
        /// </summary>
        public static bool ExisteRec(int wIdContrato, int wMes, int wAno)
        {
            using (WeldaraEntities ctx = new WeldaraEntities())
            {
                int iCont = ctx.ViewRECDUP.Where(e => e.IdContrato == wIdContrato && e.DTVCTO.Value.Month == wMes && e.DTVCTO.Value.Year == wAno && e.SITUACAO != "CA").Count();
                if (iCont > 0) { return true; } else { return false; }


            }
        }
        public static List<ViewTecContrato> GetAllByQuery(string Filtros, List<object> Valores, string Ordem)
        {
            ClasseBaseDao<ViewTecContrato> TDAO = new ClasseBaseDao<ViewTecContrato>();
            return TDAO.GetByQuery(Filtros, Valores, Ordem, "");
        }
        public static List<TECCONTRATO> GetAllByQueryRel(string Filtros, List<object> Valores, string Ordem)
        {
            using (WeldaraEntities ctx = new WeldaraEntities())
            {
                var qry = ctx.TECCONTRATO
                            .Include("CLIENTE")
                            .Where(Filtros, Valores.ToArray())
                            .OrderBy(Ordem);
                return qry.ToList();
            }
        }
        public static void Salvar(TECCONTRATO objTECCONTRATO)
        {
            Int32? iCodContrato = 0;
            using (WeldaraEntities ctx = new WeldaraEntities())
            {

                // The context is disposed before insertion, so getting the code and inserting the
                // row are two separate operations. If Max yields null, .Value on the next
                // statement throws.
                iCodContrato = ctx.GetId(objTECCONTRATO.IDEMPRESA, "TECCONTRATO", 1).Max();
            }
            objTECCONTRATO.CODCONTRATO = iCodContrato.Value;
            if (string.IsNullOrEmpty(objTECCONTRATO.NUMCONTRATO)) { 
                // D6 pads to at least six digits without truncating, and the year comes from
                // today's date rather than DTEMISSAO. For example, code 42 gives "000042/"
                // followed by the current year.
                objTECCONTRATO.NUMCONTRATO = string.Format("{0:D6}", objTECCONTRATO.CODCONTRATO) + "/" + DateTime.Today.Year.ToString(); }
            ClasseBaseDao<TECCONTRATO> oTDao = new ClasseBaseDao<TECCONTRATO>();
            oTDao.Inserir(objTECCONTRATO, "");
        }
        public static void Excluir(TECCONTRATO objTECCONTRATO)
        {
            ClasseBaseDao<TECCONTRATO> oTDao = new ClasseBaseDao<TECCONTRATO>();
            oTDao.Excluir(objTECCONTRATO, "");
        }
        public static TECCONTRATO GetClone(int IdContrato)
        {

            using (WeldaraEntities ctx = new WeldaraEntities())
            {
                // Returns null when no contract has the id. Otherwise the loaded entity is
                // detached so the context stops tracking it before being handed to
                // clonar.CopyEntity along with the context.
                var oContrato = ctx.TECCONTRATO.Where(e => e.IDCONTRATO == IdContrato).FirstOrDefault();
                if (oContrato == null) { return null; }
                ctx.Entry(oContrato).State = System.Data.Entity.EntityState.Detached;
                return clonar.CopyEntity(ctx, oContrato, false);
            }

        }
        /// <summary>
        /// iPosicao holds the next placeholder index. It starts at 0, so Valores should be empty on
        /// entry for the indexes to line up with the list. A zero id, an empty string or Situacao
        /// "T" leaves that criterion out.
        /// </summary>
        public static string MontaPesquisa(int IdEmpresa, Int32 IdFilial, DateTime DataIni,
                                            DateTime DataFim, string DtRef,
                                            Int32 IdCliente, Int32 IdFonRec, Int32 IdVendedor, Int32 IdTipDoc,
                                            Int32 IdPortador, Decimal ValorIni, decimal ValorFim,
                                            string Situacao, string TipoCred, string Documento, ref List<object> Valores,
                                            string IdCidade, string IdUf, string ComConta, Int32 IdCateg)

        {
            string sFiltros = "";
            Int32 iPosicao = 0;

            // "0" filters on DTEMISSAO and "1" on DTCADASTRO; both use @0 and @1 for the start and
            // end dates.
            switch (DtRef)
            {
                case "0":
                    sFiltros += string.Format("DTEMISSAO >= @{0} && DTEMISSAO <= @{1}", iPosicao, iPosicao + 1);
                    break;

                case "1":
                    sFiltros += string.Format("DTCADASTRO >= @{0} && DTCADASTRO <= @{1}", iPosicao, iPosicao + 1);
                    break;
            }


            // The two dates are always added, so every later clause starts numbering at @2.
            Valores.Add(DataIni);
            Valores.Add(DataFim);
            iPosicao += 2;
            if (IdFilial > 0)
            {
                sFiltros += string.Format(" && IDFILIAL == @{0}", iPosicao);
                Valores.Add(IdFilial); iPosicao += 1;
            }
            if (IdCliente > 0)
            {
                sFiltros += string.Format(" && IDCLIENTE == @{0}", iPosicao);
                Valores.Add(IdCliente); iPosicao += 1;
            }
            if (IdFonRec > 0)
            {
                sFiltros += string.Format(" && IDFONREC == @{0}", iPosicao);
                Valores.Add(IdFonRec); iPosicao += 1;
            }
            if (IdVendedor > 0)
            {
                sFiltros += string.Format(" && IDVENDEDOR == @{0}", iPosicao);
                Valores.Add(IdVendedor); iPosicao += 1;
            }
            if (IdTipDoc > 0)
            {
                sFiltros += string.Format(" && IDTIPDOC == @{0}", iPosicao);
                Valores.Add(IdTipDoc); iPosicao += 1;
            }
            if (IdPortador > 0)
            {
                sFiltros += string.Format(" && IDPORT == @{0}", iPosicao);
                Valores.Add(IdPortador); iPosicao += 1;
            }
            if (IdCateg > 0)
            {
                sFiltros += string.Format(" &&  CLIENTE.IDCATEG == @{0}", iPosicao);
                Valores.Add(IdCateg); iPosicao += 1;
            }
            // The range is applied only when ValorIni is above zero, and ValorFim is then used as
            // the upper bound as given. With ValorIni 100, ValorFim 500 and iPosicao 2, this
            // writes VALORMENSAL >= @2 && VALORMENSAL <= @3 and adds both values.
            if (ValorIni > 0)
            {
                sFiltros += string.Format(" && VALORMENSAL >=  @{0} && VALORMENSAL <= @{1}", iPosicao, iPosicao + 1);
                Valores.Add(ValorIni); Valores.Add(ValorFim); iPosicao += 2;
            }
            if (Situacao != "T")
            {
                sFiltros += string.Format(" && SITUACAO == @{0}", iPosicao);
                Valores.Add(Situacao); iPosicao += 1;
            }
            if (Documento != "")
            {
                // Matches contract numbers that begin with the given text, such as "000042" for
                // any year suffix.
                sFiltros += string.Format(" && NUMCONTRATO.StartsWith(@{0}) ", iPosicao);
                Valores.Add(Documento); iPosicao += 1;
            }

            // CLIENTE.* clauses need the CLIENTE navigation, which GetAllByQueryRel includes.
            if (IdCidade != "")
            {
                sFiltros += string.Format(" && CLIENTE.IDCIDADE == @{0}", iPosicao);
                Valores.Add(IdCidade); iPosicao += 1;
            }
            if (IdUf != "")
            {
                sFiltros += string.Format(" && CLIENTE.IDUF == @{0}", iPosicao);
                Valores.Add(IdUf); iPosicao += 1;
            }

            // The company filter is always appended last. For example, DtRef "0", IdCliente 5,
            // Situacao "AT" and all other criteria empty give DTEMISSAO >= @0 && DTEMISSAO <= @1
            // && IDCLIENTE == @2 && SITUACAO == @3 && IDEMPRESA == @4, with Valores holding
            // DataIni, DataFim, 5, "AT" and IdEmpresa.
            sFiltros += string.Format(" && IDEMPRESA == @{0}", iPosicao);
            Valores.Add(IdEmpresa); iPosicao += 1;


            return sFiltros;

        }

    }
}
