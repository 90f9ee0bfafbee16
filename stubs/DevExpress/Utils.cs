// Stand-in for DevExpress.Utils, part of DevExpress (a reporting engine no registry serves).
// It does no layout, drawing or export.
namespace DevExpress.Utils {
    public class PointFloat {
        public PointFloat(float x, float y) { }
    }
}
