namespace BusinessTec.Reports {
    partial class relospneu {
        #region Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.pageFooterBand1 = new DevExpress.XtraReports.UI.PageFooterBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.bsTecOSMecPneu = new System.Windows.Forms.BindingSource(this.components);
            this.bsTecOsMec = new System.Windows.Forms.BindingSource(this.components);
            this.bsFilial = new System.Windows.Forms.BindingSource(this.components);
            this.bsCliente = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsTecOSMecPneu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTecOsMec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFilial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCliente)).BeginInit();
            this.Detail.Name = "Detail";
            this.Detail.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.Detail_BeforePrint);
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.Name = "BottomMargin";
            this.PageHeader.Name = "PageHeader";
            this.pageFooterBand1.Name = "pageFooterBand1";
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.ReportFooter_BeforePrint);
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.pageFooterBand1,
            this.ReportFooter});
            this.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.relospneu_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.bsTecOSMecPneu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTecOsMec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFilial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCliente)).EndInit();
        }

        #endregion
    }
}
