// Stand-in for DevExpress.XtraReports.UI: a report of bands and controls with expression bindings, printed, previewed and exported from its laid-out pages.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Drawing;
using DevExpress.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    public enum PageBreak
    {
        None, BeforeBand
    }

    public class XtraReport : Component, ISupportInitialize
    {
        private readonly PrintingSystemBase _printingSystem = new PrintingSystemBase();

        public XtraReport()
        {
            Bands = new BandCollection();
            Parameters = new ParameterCollection();
            Font = new DXFont("Arial", 9F);
            Margins = new DXMargins(100F, 100F, 100F, 100F);
            PageWidth = 850;
            PageHeight = 1100;
        }

        public BandCollection Bands { get; private set; }
        /// <summary>The records the Detail band prints once each; null prints it once with no record.</summary>
        public object DataSource { get; set; }
        public string Name { get; set; }
        public DXFont Font { get; set; }
        public DXMargins Margins { get; set; }
        /// <summary>Page size in hundredths of an inch.</summary>
        public int PageWidth { get; set; }
        public int PageHeight { get; set; }
        public DXPaperKind PaperKind { get; set; }
        public string Version { get; set; }
        public ParameterCollection Parameters { get; private set; }
        public PrintingSystemBase PrintingSystem { get { return _printingSystem; } }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        internal ReportDocument CreateDocument()
        {
            return new ReportLayout(this).Run();
        }

        /// <summary>Prints to the named printer (the default one when empty) with no dialog.</summary>
        public void Print(string printerName)
        {
            var doc = CreateDocument();
            using (var pd = new PrintDocument())
            {
                if (!string.IsNullOrEmpty(printerName))
                    pd.PrinterSettings.PrinterName = printerName;
                pd.DocumentName = string.IsNullOrEmpty(Name) ? GetType().Name : Name;
                pd.DefaultPageSettings.PaperSize = new PaperSize("Report", PageWidth, PageHeight);
                pd.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                pd.PrintController = new StandardPrintController();
                PrintingSystem.OnStartPrint(pd);

                int index = 0;
                pd.PrintPage += (s, e) =>
                {
                    // points, scaled to hundredths of an inch
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    e.Graphics.ScaleTransform(0.72f, 0.72f);
                    if (index < doc.Pages.Count)
                        PageRenderer.Draw(e.Graphics, doc.Pages[index]);
                    index++;
                    e.HasMorePages = index < doc.Pages.Count;
                };
                pd.Print();
            }
        }

        public void ExportToPdf(string path)
        {
            PdfExport.Write(CreateDocument(), path);
        }

        public void ExportToMht(string path)
        {
            MhtExport.Write(CreateDocument(), path);
        }
    }

    public class BandCollection : Collection<Band>
    {
        public void AddRange(Band[] bands)
        {
            foreach (var band in bands)
                Add(band);
        }
    }

    public class Band
    {
        public Band()
        {
            Controls = new XRControlCollection();
            Visible = true;
        }

        public XRControlCollection Controls { get; private set; }
        public string Name { get; set; }
        public float HeightF { get; set; }
        public bool Visible { get; set; }
        public PageBreak PageBreak { get; set; }
    }

    public class TopMarginBand : Band
    {
    }

    public class BottomMarginBand : Band
    {
    }

    public class ReportHeaderBand : Band
    {
    }

    public class ReportFooterBand : Band
    {
    }

    /// <summary>Printed at the top of every page, bound to the report's own record.</summary>
    public class PageHeaderBand : Band
    {
    }

    public class PageFooterBand : Band
    {
    }

    public class DetailBand : Band
    {
    }

    /// <summary>A nested report: after each record's Detail its own bands print once per record of its DataSource.</summary>
    public class DetailReportBand : Band
    {
        public DetailReportBand()
        {
            Bands = new BandCollection();
        }

        public BandCollection Bands { get; private set; }
        public object DataSource { get; set; }
        public int Level { get; set; }
    }

    public class XRControlCollection : Collection<XRControl>
    {
        public void AddRange(XRControl[] controls)
        {
            foreach (var control in controls)
                Add(control);
        }
    }

    public class XRControl
    {
        public XRControl()
        {
            ExpressionBindings = new ExpressionBindingCollection();
            Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            TextAlignment = TextAlignment.TopLeft;
            Visible = true;
            WordWrap = true;
        }

        public string Name { get; set; }
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public string Text { get; set; }
        /// <summary>A composite format such as "{0:d MMM yyyy}" for the bound value.</summary>
        public string TextFormatString { get; set; }
        /// <summary>Null takes the report's font.</summary>
        public DXFont Font { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public BorderSide Borders { get; set; }
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; }
        public bool CanGrow { get; set; }
        public bool Visible { get; set; }
        public ExpressionBindingCollection ExpressionBindings { get; private set; }
    }

    public class XRLabel : XRControl
    {
    }

    /// <summary>A horizontal line across the middle of its box.</summary>
    public class XRLine : XRControl
    {
    }

    public class XRPictureBox : XRControl
    {
        public DevExpress.XtraPrinting.Drawing.ImageSource ImageSource { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }

    public class ExpressionBindingCollection : Collection<ExpressionBinding>
    {
        public void AddRange(ExpressionBinding[] bindings)
        {
            foreach (var binding in bindings)
                Add(binding);
        }
    }

    /// <summary>Sets a control's property (Text, ImageSource, Visible) from an expression when the event fires.</summary>
    public class ExpressionBinding
    {
        public ExpressionBinding(string eventName, string propertyName, string expression)
        {
            EventName = eventName;
            PropertyName = propertyName;
            Expression = expression;
        }

        public string EventName { get; private set; }
        public string PropertyName { get; private set; }
        public string Expression { get; private set; }
    }

    public class ReportPrintTool : IDisposable
    {
        private readonly XtraReport _report;

        public ReportPrintTool(XtraReport report)
        {
            _report = report;
        }

        /// <summary>Shows the report's pages in a modal window, from which they may be printed.</summary>
        public void ShowPreviewDialog()
        {
            using (var form = new PreviewForm(_report))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Does nothing in this stub, while the DevExpress ReportPrintTool frees the preview
        /// resources it created when it is disposed.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public Parameter()
        {
            Type = typeof(string);
            Visible = true;
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; }
        public object Value { get; set; }
        public bool Visible { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name]
        {
            get
            {
                foreach (var p in this)
                    if (string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                        return p;
                return null;
            }
        }

        public void AddRange(Parameter[] parameters)
        {
            foreach (var p in parameters)
                Add(p);
        }
    }
}
