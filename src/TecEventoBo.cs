/*
 * Business rules for event records: checks the description, reads one event or a company's events,
 * and inserts, updates and deletes through ClasseBaseDao<tecEVENTO>. A company's events come back
 * either all, or only those whose TIPO is "AB" or "FC", sorted by DESCRICAO. Each direct query
 * opens its own WeldaraEntities context and ends it before returning. Salvar takes the next
 * CODEVENTO for the company from GetId before the insert.
 */
using DAO;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace BusinessTec
{
    public class TecEventoBo
    {
        /// <summary>
        /// Requires a description of at least two characters; a null DESCRICAO gets the same
        /// message.
        /// </summary>
        public static List<string> Validar(tecEVENTO objTecEvento)
        {
            var erros = new List<string>();

            // A one-letter description such as "X" has length 1 and is rejected, while "XY"
            // passes.
            if((objTecEvento.DESCRICAO ?? "").Length <= 1) { erros.Add("Descrição deve ser preenchida"); }

            return erros;
        }

        /// <summary>
        /// Returns the event detached, so later changes to it reach the database only through
        /// Alterar; null when the id does not exist.
        /// </summary>
        public static tecEVENTO getTecEvento(int IDEVENTO)
        {
            tecEVENTO objTecEvento = null;
            using(var context = new WeldaraEntities())
            {
                objTecEvento = context.tecEVENTO.Where(e => e.IDEVENTO == IDEVENTO).FirstOrDefault();
                // Entry needs an actual entity, so the detach runs only when a row was found.
                if (objTecEvento != null) context.Entry(objTecEvento).State = System.Data.Entity.EntityState.Detached;

            }
            return objTecEvento;
        }

        public static void Alterar(tecEVENTO objtecEVENTO)
        {
            new ClasseBaseDao<tecEVENTO>().Atualizar(objtecEVENTO);
        }

        public static List<tecEVENTO> GetAllByEmpresa(int wIdEmpresa)
        {
            return new ClasseBaseDao<tecEVENTO>().GetAllByEmpresa(wIdEmpresa);
        }

        public static List<tecEVENTO> GetAllByEmpresaAlfa(int wIdEmpresa)
        {
            // ToList runs the query inside the using block, before the context is disposed, and
            // the sort by DESCRICAO is part of that query.
            using (var context = new WeldaraEntities())
            {
                var objQuery = context.tecEVENTO
                    .Where(e => e.IDEMPRESA == wIdEmpresa)
                    .OrderBy(e => e.DESCRICAO);

                return objQuery.ToList();
            }
        }

        public static List<tecEVENTO> GetAllAbreByEmpresaAlfa(int wIdEmpresa)
        {
            using (var context = new WeldaraEntities())
            {
                // Same list as GetAllByEmpresaAlfa, limited to events whose TIPO is exactly "AB".
                var objQuery = context.tecEVENTO
                    .Where(e => e.IDEMPRESA == wIdEmpresa && e.TIPO == "AB")
                    .OrderBy(e => e.DESCRICAO);

                return objQuery.ToList();
            }
        }

        public static List<tecEVENTO> GetAllFechaByEmpresaAlfa(int wIdEmpresa)
        {
            using (var context = new WeldaraEntities())
            {
                // Same list again, limited to TIPO exactly "FC".
                var objQuery = context.tecEVENTO
                    .Where(e => e.IDEMPRESA == wIdEmpresa && e.TIPO == "FC")
                    .OrderBy(e => e.DESCRICAO);

                return objQuery.ToList();
            }
        }

        public static void Salvar(tecEVENTO objtecEVENTO)
        {
            int? CodEvento;
            using (var context = new WeldaraEntities())
            {
                // GetId is asked for one value for this company and the "tecEVENTO" table. Max
                // over the returned nullable values is null if none come back, and then .Value
                // throws before Inserir, so nothing is stored.
                CodEvento = context.GetId(objtecEVENTO.IDEMPRESA, "tecEVENTO", 1).Max();
            }
            objtecEVENTO.CODEVENTO = CodEvento.Value;
            new ClasseBaseDao<tecEVENTO>().Inserir(objtecEVENTO);
        }

        public static void Excluir(tecEVENTO objtecEVENTO)
        {
            new ClasseBaseDao<tecEVENTO>().Excluir(objtecEVENTO);
        }
    }
}
