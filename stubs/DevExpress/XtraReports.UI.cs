// Stand-in for DevExpress.XtraReports.UI, part of DevExpress (a reporting engine no registry serves).
// It does no layout, drawing or export; members only hold the values set on them.
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Drawing;
using DevExpress.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraReports.UI {
    public delegate void BeforePrintEventHandler(object sender, CancelEventArgs e);

    public enum HorizontalAnchorStyles { Left }

    public enum VerticalAnchorStyles { Top }

    public class StylePriority {
        public bool UseFont { get; set; }
    }

    public class XRControlCollection : List<XRControl> { }

    public class BandCollection : List<Band> { }

    public class XRControl : Component {
        public string Name { get; set; }
        public string Text { get; set; }
        public XRControlCollection Controls { get; } = new XRControlCollection();
        public event BeforePrintEventHandler BeforePrint;
        public DXFont Font { get; set; }
        public PointFloat LocationFloat { get; set; }
        public System.Drawing.SizeF SizeF { get; set; }
        public PaddingInfo Padding { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public HorizontalAnchorStyles AnchorHorizontal { get; set; }
        public VerticalAnchorStyles AnchorVertical { get; set; }

        internal void OnBeforePrint() {
            BeforePrint?.Invoke(this, new CancelEventArgs());
        }

        internal XRControl Find(string name, bool ignoreCase) {
            foreach (XRControl c in Controls) {
                if (string.Compare(c.Name, name, ignoreCase) == 0) return c;
                XRControl found = c.Find(name, ignoreCase);
                if (found != null) return found;
            }
            return null;
        }
    }

    public class Band : XRControl {
        public float HeightF { get; set; }
    }

    public class TopMarginBand : Band { }

    public class BottomMarginBand : Band { }

    public class DetailBand : Band { }

    public class PageHeaderBand : Band { }

    public class PageFooterBand : Band { }

    public class ReportFooterBand : Band { }

    public class XtraReport : Band, ISupportInitialize {
        public BandCollection Bands { get; } = new BandCollection();
        public DXMargins Margins { get; set; }
        public int PageHeight { get; set; }
        public int PageWidth { get; set; }
        public DXPaperKind PaperKind { get; set; }
        public string Version { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>
        /// Unlike DevExpress, whose CreateDocument lays out the pages and raises BeforePrint for
        /// each control as it prints, this stub only raises BeforePrint on the report and then once
        /// on each band, in Bands order. Controls inside the bands get none.
        /// </summary>
        public void CreateDocument() {
            OnBeforePrint();
            foreach (Band band in Bands) band.OnBeforePrint();
        }

        public XRControl FindControl(string name, bool ignoreCase) {
            foreach (Band band in Bands) {
                XRControl found = band.Find(name, ignoreCase);
                if (found != null) return found;
            }
            return null;
        }
    }

    public class XRLabel : XRControl {
        public bool Multiline { get; set; }
    }

    public class XRLine : XRControl { }

    public class XRPictureBox : XRControl {
        public ImageSource ImageSource { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }

    public class XRRichText : XRControl, ISupportInitialize {
        /// <summary>
        /// In this stub Rtf and Text are unrelated; in DevExpress, Text follows the RTF content.
        /// </summary>
        public string Rtf { get; set; }
        public string SerializableRtfString { get => Rtf; set => Rtf = value; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class XRTable : XRControl { }

    public class XRTableRow : XRControl { }

    public class XRTableCell : XRControl { }

    public class XRControlStyle { }
}
