// Stand-in for DevExpress.XtraPrinting.Drawing, part of DevExpress (a reporting engine no registry
// serves). It does no layout, drawing or export.
namespace DevExpress.XtraPrinting.Drawing {
    public class ImageSource {
        public ImageSource(string format, string data) { }
    }
}
