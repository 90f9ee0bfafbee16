// Stand-in for DevExpress.DataAccess.ObjectBinding, part of DevExpress (a reporting engine no
// registry serves). It does no layout, drawing or export.
namespace DevExpress.DataAccess.ObjectBinding {
    public class ObjectDataSource : System.ComponentModel.Component { }
}
