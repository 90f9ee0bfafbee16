/*
 * Reads, validates and writes equipment records (tecEQUIPAM). Single-record lookups use a
 * short-lived WeldaraEntities context and detach the result before that context is disposed.
 * Updates, deletes and the unordered company listing go through ClasseBaseDao. Salvar sets
 * CODEQUIPAM from the context's GetId result before inserting, so a record inserted any other way
 * keeps whatever CODEQUIPAM it already had.
 */
using DAO;
using System.Collections.Generic;
using System.Linq;

namespace BusinessTec
{
    public class TecEquipamBo
    {
        /// <summary>
        /// Returns the messages for the caller to show, and an empty list means the record passed.
        /// </summary>
        public static List<string> Validar(tecEQUIPAM objTecEquipam)
        {
            List<string> erros = new List<string>();
            // A one-character description is rejected along with an empty or null one.
            if ((objTecEquipam.DESCRICAO ?? "").Length <= 1)
            {
                erros.Add("Descrição deve ser preenchida");
            }
            return erros;
        }

        public static tecEQUIPAM getTecEquipam(int IDEQUIPAM)
        {
            tecEQUIPAM objTecEquipam = null;
            using (WeldaraEntities _context = new WeldaraEntities())
            {
                objTecEquipam = _context.tecEQUIPAM.Where(e => e.IDEQUIPAM == IDEQUIPAM).FirstOrDefault();
                // Detaching stops the context from tracking the returned object before the using
                // block disposes that context. When nothing matches, the method returns null.
                if (objTecEquipam != null)
                    _context.Entry(objTecEquipam).State = System.Data.Entity.EntityState.Detached;
            }
            return objTecEquipam;
        }
        public static tecEQUIPAM getTecEquipamBySerie(string Serie)
        {
            tecEQUIPAM objTecEquipam = null;
            using (WeldaraEntities _context = new WeldaraEntities())
            {
                // The serial is matched across every company, because there is no IDEMPRESA
                // filter. When several rows share it, whichever row the database returns first is
                // used.
                objTecEquipam = _context.tecEQUIPAM.Where(e => e.SERIE == Serie).FirstOrDefault();
                if (objTecEquipam!=null)
                   _context.Entry(objTecEquipam).State = System.Data.Entity.EntityState.Detached;
            }
            return objTecEquipam;
        }
        public static void Alterar(tecEQUIPAM objtecEQUIPAM)
        {
            ClasseBaseDao<tecEQUIPAM> wdao = new ClasseBaseDao<tecEQUIPAM>();
            wdao.Atualizar(objtecEQUIPAM);
        }

        public static List<tecEQUIPAM> GetAllByEmpresa(int wIdEmpresa)
        {
            ClasseBaseDao<tecEQUIPAM> wdao = new ClasseBaseDao<tecEQUIPAM>();
            return wdao.GetAllByEmpresa(wIdEmpresa);
        }
        public static List<tecEQUIPAM> GetAllByEmpresaAlfa(int wIdEmpresa)
        {
            List<tecEQUIPAM> lista;
            using (WeldaraEntities _context = new WeldaraEntities())
            {
                var retorno = _context.tecEQUIPAM
                .Where(e => e.IDEMPRESA == wIdEmpresa).OrderBy(e => e.DESCRICAO);
                // ToList runs the query inside the using block, since enumerating it after the
                // context is disposed would fail.
                lista = retorno.ToList();
            }
            return lista;
        }
        public static void Salvar(tecEQUIPAM objtecEQUIPAM)
        {
            // No código do próximo campo
            int? wMax = 0;
            using (WeldaraEntities context = new WeldaraEntities())
            {
                // The new CODEQUIPAM is the maximum of what GetId returns for this company and
                // table. The context is disposed before the insert, which goes through its own
                // DAO.
                wMax = context.GetId(objtecEQUIPAM.IDEMPRESA, "tecEQUIPAM",1).Max();
            }
            objtecEQUIPAM.CODEQUIPAM = wMax.Value;
            ClasseBaseDao<tecEQUIPAM> wdao = new ClasseBaseDao<tecEQUIPAM>();
            wdao.Inserir(objtecEQUIPAM);
        }
        public static void Excluir(tecEQUIPAM objtecEQUIPAM)
        {
            ClasseBaseDao<tecEQUIPAM> wdao = new ClasseBaseDao<tecEQUIPAM>();
            wdao.Excluir(objtecEQUIPAM);
        }
    }
}
