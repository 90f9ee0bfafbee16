/*
 * Fills an A4 portrait certificate for one service order. IdOs is set first; when the detail band
 * prints, Detail_BeforePrint loads the order, its branch, its client and its items, then writes
 * their values into the placeholders of the rich-text template. The address comes from the order's
 * linked client record when one is set, and from the client otherwise. InitializeComponent builds
 * the fixed layout, images and template text from resources and hooks up the print handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DevExpress.XtraReports.UI;
using BusinessEst;
using BusinessFin;
using DAO;

namespace BusinessTec.Reports
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraPrinting;
    using DevExpress.Drawing;

    public class relCertificadoGeoRetrato : DevExpress.XtraReports.UI.XtraReport
    {
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;
        private XRPictureBox xrPictureBox1;
        private XRLabel xrLabel5;
        private XRLabel xrLabel4;
        private XRLabel xrLabel3;
        private XRLabel xrLabel2;
        private XRLabel lblEmissao;
        private XRPictureBox xrPictureBox2;
        private XRLabel xrLabel6;
        private XRLine xrLine1;
        private XRLabel xrLabel1;
        private XRRichText xrRichText1;
        private IContainer components = null;

        public relCertificadoGeoRetrato()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every lookup in Detail_BeforePrint uses this service order ID, so it must be set before
        /// the report prints.
        /// </summary>
        public virtual int IdOs { get; set; }

        public virtual string Modelo { get; set; }
        /// <summary>
        /// Holds the certificate template: its RTF markup is loaded from resources and edited in
        /// place by Detail_BeforePrint.
        /// </summary>
        private DevExpress.XtraReports.UI.XRRichText rtfTexto;

        /// <summary>
        /// Runs just before the detail band prints, so all data is fetched at print time rather
        /// than bound through a data source.
        /// </summary>
        private void Detail_BeforePrint(object sender, CancelEventArgs e)
        {
            ViewTecOS os = TecOSBo.GetByIDView(IdOs);
            ViewFilial filial = FilialBo.getViewFilial(os.IDFILIAL);
            viewCliente cliente = ClienteBo.GetByIDView(os.IDCLIENTE);
            List<ViewTecOsItem> lstItems = TecOSItemBo.GetAllViewByOS(IdOs);
            int Garantia = 0;
            int cont = 0;
            string Itens = "";
            // Joins item descriptions with ", " and no trailing separator, so items A, B and C
            // give "A, B, C". The warranty is the first non-zero item value, so items with 0, 90
            // and 30 days give 90.
            foreach (ViewTecOsItem objItem in lstItems)
            {
                if (Garantia == 0) Garantia = System.Convert.ToInt32(objItem.GARANTIA);
                Itens += objItem.DescProd;
                cont++;
                if (cont < lstItems.Count) Itens += ", ";
            }

            // Replace works on the raw RTF markup, so a placeholder only matches when the markup
            // stores it as one unbroken run of text.
            rtfTexto.Rtf = rtfTexto.Rtf.Replace("[NOMECLIENTE]", cliente.NOME);

            // A tax number of up to 11 characters gets the 11-digit mask, anything longer the
            // 14-digit one. Converting to UInt64 first restores lost leading zeros, e.g.
            // "1234567000190" becomes "01.234.567/0001-90"; it throws on any non-digit or empty
            // value.
            if (cliente.CGC.Length <= 11)
            {
                rtfTexto.Rtf = rtfTexto.Rtf.Replace("[CNPJ]", System.Convert.ToUInt64(cliente.CGC).ToString(@"000\.000\.000\-00"));
            }
            else
            {
                rtfTexto.Rtf = rtfTexto.Rtf.Replace("[CNPJ]", System.Convert.ToUInt64(cliente.CGC).ToString(@"00\.000\.000\/0000\-00"));
            }

            tecOS tos = TecOSBo.GetByID(IdOs);

            // A non-null IDCLICC on the order uses that record's address and looks up its city,
            // instead of using the client's own fields.
            if (tos.IDCLICC != null)
            {
                CLICC clicc = CliCCBo.getByID((int)tos.IDCLICC);
                CIDADE cidade = CidadeBo.GetCidade(clicc.CODCIDADE);
                rtfTexto.Rtf = rtfTexto.Rtf.Replace("[ENDERECO]", clicc.ENDERECO+"-"+ clicc.NUMERO);
                rtfTexto.Rtf = rtfTexto.Rtf.Replace("[CIDADE]", cidade.NOME);
                rtfTexto.Rtf = rtfTexto.Rtf.Replace("[UF]", clicc.IDUF);
            }
            else
            {
                rtfTexto.Rtf = rtfTexto.Rtf.Replace("[ENDERECO]", cliente.ENDERECO + "-" + cliente.NUMERO);
                rtfTexto.Rtf = rtfTexto.Rtf.Replace("[CIDADE]", cliente.DescCidade);
                rtfTexto.Rtf = rtfTexto.Rtf.Replace("[UF]", cliente.IDUF);
            }
            
            rtfTexto.Rtf = rtfTexto.Rtf.Replace("[GARANTIA]", Garantia.ToString() + " dias");
            rtfTexto.Rtf = rtfTexto.Rtf.Replace("[SERVICOS]", Itens);
            
            // The date text follows the current culture's short date format.
            lblEmissao.Text = filial.DescCidade + ", " + DateTime.Today.ToShortDateString();

            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit wrap the setup so the rich-text controls and the report apply
        /// their settings together.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(relCertificadoGeoRetrato));
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            Detail = new DetailBand();
            xrLabel6 = new XRLabel();
            xrLine1 = new XRLine();
            xrLabel5 = new XRLabel();
            xrLabel4 = new XRLabel();
            xrLabel3 = new XRLabel();
            xrLabel2 = new XRLabel();
            lblEmissao = new XRLabel();
            xrPictureBox2 = new XRPictureBox();
            rtfTexto = new XRRichText();
            xrPictureBox1 = new XRPictureBox();
            xrRichText1 = new XRRichText();
            xrLabel1 = new XRLabel();
            ((ISupportInitialize)rtfTexto).BeginInit();
            ((ISupportInitialize)xrRichText1).BeginInit();
            ((ISupportInitialize)this).BeginInit();

            TopMargin.HeightF = 16f;
            TopMargin.Name = "TopMargin";

            BottomMargin.HeightF = 54.12502f;
            BottomMargin.Name = "BottomMargin";

            Detail.Controls.AddRange(new XRControl[] { xrLabel1, xrRichText1, xrLabel6, xrLine1, xrLabel5, xrLabel4, xrLabel3, xrLabel2, lblEmissao, xrPictureBox2, rtfTexto, xrPictureBox1 });
            Detail.HeightF = 1105.542f;
            Detail.Name = "Detail";
            Detail.BeforePrint += new BeforePrintEventHandler(Detail_BeforePrint);

            xrLabel6.Font = new DXFont("Arial", 8f);
            xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(516.5417f, 731.9167f);
            xrLabel6.Multiline = true;
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabel6.SizeF = new SizeF(114.1667f, 17.16669f);
            xrLabel6.StylePriority.UseFont = false;
            xrLabel6.Text = "Técnico Operador";

            xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(468.2085f, 729.4168f);
            xrLine1.Name = "xrLine1";
            xrLine1.SizeF = new SizeF(183.3334f, 2.5f);

            xrLabel5.Font = new DXFont("Arial", 8f);
            xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(177.1667f, 782.5833f);
            xrLabel5.Multiline = true;
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabel5.SizeF = new SizeF(92.5f, 17.16669f);
            xrLabel5.StylePriority.UseFont = false;
            xrLabel5.Text = "CRMV/UF 0000";

            xrLabel4.Font = new DXFont("Arial", 8f);
            xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(174.6667f, 766.2501f);
            xrLabel4.Multiline = true;
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabel4.SizeF = new SizeF(109.1667f, 17.16669f);
            xrLabel4.StylePriority.UseFont = false;
            xrLabel4.Text = "Médica Veterinária";

            xrLabel3.Font = new DXFont("Arial", 8f);
            xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(138.8333f, 749.0834f);
            xrLabel3.Multiline = true;
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabel3.SizeF = new SizeF(176.6667f, 17.16669f);
            xrLabel3.StylePriority.UseFont = false;
            xrLabel3.Text = "Maria Exemplo da Silva";

            xrLabel2.Font = new DXFont("Arial", 8f);
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(169.6666f, 731.9167f);
            xrLabel2.Multiline = true;
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabel2.SizeF = new SizeF(114.1667f, 17.16669f);
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.Text = "Responsável Técnico";

            lblEmissao.Font = new DXFont("Times New Roman", 11f, DXFontStyle.Bold);
            lblEmissao.LocationFloat = new DevExpress.Utils.PointFloat(49.58324f, 664.4584f);
            lblEmissao.Multiline = true;
            lblEmissao.Name = "lblEmissao";
            lblEmissao.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            lblEmissao.SizeF = new SizeF(227.1667f, 23f);
            lblEmissao.StylePriority.UseFont = false;
            lblEmissao.Text = "[CIDADEEMISSAO], [DATA]";

            xrPictureBox2.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox2.ImageSource"));
            xrPictureBox2.LocationFloat = new DevExpress.Utils.PointFloat(158f, 707.2501f);
            xrPictureBox2.Name = "xrPictureBox2";
            xrPictureBox2.SizeF = new SizeF(140f, 34.66669f);

            rtfTexto.Font = new DXFont("Times New Roman", 12f, DXFontStyle.Bold);
            rtfTexto.LocationFloat = new DevExpress.Utils.PointFloat(49.58324f, 349.4222f);
            rtfTexto.Name = "rtfTexto";
            rtfTexto.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            rtfTexto.SerializableRtfString = resources.GetString("rtfTexto.SerializableRtfString");
            rtfTexto.SizeF = new SizeF(659.583f, 123.6787f);
            rtfTexto.StylePriority.UseFont = false;

            xrPictureBox1.AnchorHorizontal = HorizontalAnchorStyles.Left;
            xrPictureBox1.AnchorVertical = VerticalAnchorStyles.Top;
            xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox1.ImageSource"));
            xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.SizeF = new SizeF(761.0001f, 1095.542f);
            xrPictureBox1.Sizing = ImageSizeMode.StretchImage;

            xrRichText1.Font = new DXFont("Times New Roman", 12f, DXFontStyle.Bold);
            xrRichText1.LocationFloat = new DevExpress.Utils.PointFloat(49.58324f, 556.4584f);
            xrRichText1.Name = "xrRichText1";
            xrRichText1.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrRichText1.SerializableRtfString = resources.GetString("xrRichText1.SerializableRtfString");
            xrRichText1.SizeF = new SizeF(659.583f, 87.16666f);
            xrRichText1.StylePriority.UseFont = false;

            xrLabel1.Font = new DXFont("Times New Roman", 14f, DXFontStyle.Bold);
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(49.58324f, 489.0417f);
            xrLabel1.Multiline = true;
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabel1.SizeF = new SizeF(227.1667f, 45.91669f);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.Text = "CARRO:\r\nORD-0000";

            Bands.AddRange(new Band[] { TopMargin, BottomMargin, Detail });
            Font = new DXFont("Arial", 9.75f);
            Margins = new DXMargins(54f, 12f, 16f, 54f);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            Version = "21.2";
            ((ISupportInitialize)rtfTexto).EndInit();
            ((ISupportInitialize)xrRichText1).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
