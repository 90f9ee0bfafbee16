// Stand-in for DevExpress.Drawing, part of DevExpress (a reporting engine no registry serves).
// It does no layout, drawing or export.
namespace DevExpress.Drawing {
    public enum DXFontStyle { Bold = 1 }

    public class DXFont {
        public DXFont(string name, float size, DXFontStyle style = 0) { }
    }

    public class DXMargins {
        public DXMargins(float left, float right, float top, float bottom) { }
    }
}
