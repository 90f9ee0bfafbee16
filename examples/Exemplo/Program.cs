// Exemplo: cria um banco novo a partir do schema, cadastra uma empresa mínima e usa a biblioteca
// como o ERP: abre uma OS com checklist, lança um produto e um serviço, aprova (baixa o estoque)
// e emite o certificado.
using System;
using System.Data.SQLite;
using System.IO;
using BusinessTec;
using DAO;
using DevExpress.XtraReports.UI;

/// <summary>
/// Rebuilds exemplo.db beside the executable, seeds it with raw SQL through the local Exec helper,
/// then drives the library in order: save the order, add two items, list its checklist, total it,
/// approve it, read the stock back and build the certificate. Each step uses ids or rows that an
/// earlier step created, so the order matters.
/// </summary>
class Program
{
    static void Main()
    {
        string pasta = AppDomain.CurrentDomain.BaseDirectory, banco = Path.Combine(pasta, "exemplo.db");
        // File.Delete does nothing when the file is absent, so a first run and a rerun both start
        // from an empty database.
        File.Delete(banco);
        // This is set before the first library call, so anything that reads WELDARA_DB finds the
        // new file.
        Environment.SetEnvironmentVariable("WELDARA_DB", banco);
        // Opens a new connection for each call and binds the values by position as @p0, @p1 and so
        // on. It returns the first column of the first row, or null when the statement returns no
        // rows.
        object Exec(string sql, params object[] valores)
        {
            using (var conn = new SQLiteConnection("Data Source=" + banco))
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                return cmd.ExecuteScalar();
            }
        }
        // This has to run first, because every insert and library call below needs the tables it
        // creates. schema.sql must sit in a DAO folder beside the executable.
        Exec(File.ReadAllText(Path.Combine(pasta, "DAO", "schema.sql")));
        Exec("INSERT INTO CIDADE (CODCIDADE, NOME, IDUF) VALUES (@p0, @p1, @p2)", "4209102", "Joinville", "SC");
        Exec("INSERT INTO FILIAL (IDFILIAL, NOME, IDCIDADE) VALUES (1, @p0, @p1)", "Matriz", "4209102");
        Exec("INSERT INTO CLIENTE (NOME, CGC, ENDERECO, NUMERO, IDCIDADE, IDUF) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
            "Auto Pecas Lima Ltda", "12345678000195", "Rua das Flores", "120", "4209102", "SC");
        Exec("INSERT INTO PRODUTO (CODPRODUTO, DESCRICAO, TIPOPROD, GARANTIA) VALUES (@p0, @p1, 'P', NULL), (@p2, @p3, 'S', @p4)",
            "F10", "Filtro de ar", "S20", "Revisao do compressor", 90);
        Exec("INSERT INTO ESTOQUECC (IDPRODUTO, IDFILIAL, QUANT) VALUES (1, 1, @p0)", 10);
        Exec("INSERT INTO tecEVENTO (IDEMPRESA, CODEVENTO, DESCRICAO, TIPO) VALUES (1, 1, @p0, 'AB')", "Chamado do cliente");
        Exec("INSERT INTO tecMARCA (IDEMPRESA, CODMARCA, DESCRICAO) VALUES (1, 1, @p0)", "Schulz");
        Exec("INSERT INTO tecCheckList (IDEMPRESA, CODCHECKLIST, DESCRICAO) VALUES (1, 1, @p0)", "Compressor");
        Exec("INSERT INTO tecCheckListItem (IDCHECKLIST, DESCRICAO) VALUES (1, @p0), (1, @p1)", "Verificar pressao", "Trocar oleo");

        // IDOS and CODOS are left unset here. The lines below read them from os after Salvar, so
        // Salvar has to write them back onto this object.
        var os = new tecOS { IDEMPRESA = 1, IDFILIAL = 1, IDCLIENTE = 1, IDEVENTO = 1, IDMARCA = 1, PRODUTO = "Compressor 10 pes", DTEMISSAO = DateTime.Today, IDCHECKLIST = 1 };
        TecOSBo.Salvar(os);
        TecOSItemBo.Salvar(new tecOSITEM { IDOS = os.IDOS, IDPRODUTO = 1, TipoProd = "P", QUANT = 2, VLRUNIT = 35.5m });
        TecOSItemBo.Salvar(new tecOSITEM { IDOS = os.IDOS, IDPRODUTO = 2, TipoProd = "S", QUANT = 1, VLRUNIT = 120 });
        Console.WriteLine("OS " + os.CODOS);
        foreach (var c in TecOSCheckListBo.GetAllViewByOS(os.IDOS)) Console.WriteLine("  " + c.DESCRICAO + ": " + c.SITUACAO);
        // If the total is the sum of quantity times unit price, it is 2 × 35.5 + 1 × 120 = 191.
        Console.WriteLine("Total " + TecOSBo.ValorTotal(os.IDOS) + ", itens " + TecOSBo.QtdeItens(os.IDOS));
        TecOSBo.Aprovar(os.IDOS, 1, DateTime.Today);
        // Ten units of product 1 were seeded at branch 1. If approval takes out the 2 units on the
        // order, this prints 8.
        Console.WriteLine("Estoque após aprovar: " + Exec("SELECT QUANT FROM ESTOQUECC WHERE IDPRODUTO = @p0 AND IDFILIAL = @p1", 1, 1));

        var rel = new BusinessTec.Reports.relCertificadoGeoRetrato { IdOs = os.IDOS };
        // The texts are read only after CreateDocument, because it runs the report's BeforePrint
        // handlers.
        rel.CreateDocument();
        Console.WriteLine(((XRRichText)rel.FindControl("rtfTexto", true)).Rtf);
        Console.WriteLine(rel.FindControl("lblEmissao", true).Text);
    }
}
