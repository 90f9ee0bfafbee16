// Stand-in for DevExpress.XtraPrinting, part of DevExpress (a reporting engine no registry serves).
// It does no layout, drawing or export.
namespace DevExpress.XtraPrinting {
    public class PaddingInfo {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi) { }
    }

    public enum ImageSizeMode { StretchImage }
}
