// Stand-in for DevExpress.Drawing.Printing, part of DevExpress (a reporting engine no registry
// serves). It does no layout, drawing or export.
namespace DevExpress.Drawing.Printing {
    public enum DXPaperKind { A4 }
}
