// Stand-in for the GridView's print preview and Excel export: System.Drawing.Printing and a hand-written .xlsx (OpenXML zip).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        /// <summary>The shown columns, left to right, with their widths in pixels.</summary>
        private List<KeyValuePair<GridColumn, int>> ShownColumns()
        {
            return Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex)
                .Select(c => new KeyValuePair<GridColumn, int>((GridColumn)c.Tag, c.Width)).ToList();
        }

        private string FooterText
        {
            get { return OptionsView.ShowFooter ? _control.Footer.Text : ""; }
        }

        #region Print

        /// <summary>
        /// Previews the rows as shown (order, groups, filter, cell colours and bold), the columns
        /// scaled to the page width, with the footer after the last row. Its Print button prints
        /// to the printer the user picks.
        /// </summary>
        internal void ShowPrintPreview()
        {
            if (Grid == null)
            {
                return;
            }
            var aColumns = ShownColumns();
            var aRows = _shown.ToList();
            float fTotal = Math.Max(1, aColumns.Sum(c => c.Value));
            var iNext = 0;
            // The preview is a plain WinForms PrintPreviewDialog with an added Print button, not
            // the DevExpress ribbon preview, so it offers no page setup or export commands; each
            // page repeats the header line of shown columns, shrunk to the page width when they
            // are wider.
            var oDocument = new PrintDocument { DocumentName = _control.FindForm()?.Text ?? Name ?? "List" };
            oDocument.BeginPrint += (s, e) => iNext = 0;
            oDocument.PrintPage += (s, e) =>
            {
                if (!oDocument.PrintController.IsPreview)
                {
                    // Mono's printer graphics draw nothing in their default unit and keep the last
                    // page's transform: points, scaled to hundredths of an inch, as on the preview.
                    e.Graphics.ResetTransform();
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    e.Graphics.ScaleTransform(0.72f, 0.72f);
                }
                // Drawn in grid pixels, shrunk when the columns are wider than the page.
                var fScale = Math.Min(1f, e.MarginBounds.Width / fTotal);
                e.Graphics.TranslateTransform(e.MarginBounds.Left, e.MarginBounds.Top);
                e.Graphics.ScaleTransform(fScale, fScale);
                var oBounds = new RectangleF(0, 0, e.MarginBounds.Width / fScale, e.MarginBounds.Height / fScale);
                var oFont = Grid.Font;
                var oBold = StyledFont(oFont, FontStyle.Bold);
                var fLine = oFont.GetHeight(e.Graphics) + 4;
                var oFormat = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter, LineAlignment = StringAlignment.Center };
                var fY = (float)oBounds.Top;

                var fX = (float)oBounds.Left;
                foreach (var oColumn in aColumns)
                {
                    e.Graphics.DrawString(oColumn.Key.Text, oBold, Brushes.Black, new RectangleF(fX, fY, oColumn.Value, fLine), oFormat);
                    fX += oColumn.Value;
                }
                fY += fLine;
                e.Graphics.DrawLine(Pens.Black, oBounds.Left, fY, oBounds.Right, fY);

                while (iNext < aRows.Count && fY + fLine * 2 <= oBounds.Bottom)
                {
                    var iHandle = aRows[iNext++];
                    fX = oBounds.Left;
                    if (IsGroupRow(iHandle))
                    {
                        e.Graphics.DrawString(_groups[-iHandle - 1], oBold, Brushes.Black, new RectangleF(fX, fY, oBounds.Width, fLine), oFormat);
                    }
                    else
                    {
                        foreach (var oColumn in aColumns)
                        {
                            var oLook = CellStyle(iHandle, oColumn.Key);
                            using (var oBrush = new SolidBrush(oLook.ForeColor.IsEmpty ? Color.Black : oLook.ForeColor))
                            {
                                e.Graphics.DrawString(DisplayText(GetRow(iHandle), oColumn.Key),
                                    oLook.FontStyleDelta == FontStyle.Regular ? oFont : StyledFont(oFont, oLook.FontStyleDelta),
                                    oBrush, new RectangleF(fX, fY, oColumn.Value, fLine), oFormat);
                            }
                            fX += oColumn.Value;
                        }
                    }
                    fY += fLine;
                }
                e.HasMorePages = iNext < aRows.Count;
                if (!e.HasMorePages && FooterText.Length > 0)
                {
                    e.Graphics.DrawLine(Pens.Black, oBounds.Left, fY, oBounds.Right, fY);
                    e.Graphics.DrawString(FooterText, oBold, Brushes.Black, new RectangleF(oBounds.Left, fY, oBounds.Width, fLine), oFormat);
                }
            };
            using (oDocument)
            using (var oDialog = new PrintPreviewDialog { Document = oDocument, Width = 900, Height = 700 })
            {
                // Mono's own print button of the dialog does nothing.
                var oBar = new ToolStrip();
                oBar.Items.Add(new ToolStripButton("Print...", null, (s, e) => PrintTo(oDialog, oDocument)));
                oDialog.Controls.Add(oBar);
                oDialog.ShowDialog(_control.FindForm());
            }
        }

        private static void PrintTo(IWin32Window owner, PrintDocument document)
        {
            using (var oDialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                if (oDialog.ShowDialog(owner) == DialogResult.OK)
                {
                    document.PrintController = new StandardPrintController();
                    document.Print();
                }
            }
        }

        #endregion

        #region Export

        /// <summary>
        /// Writes the rows as shown to an .xlsx workbook: a header row of captions, group rows as
        /// bold captions, typed cells (numbers, dates, booleans, text) and the footer. Throws on failure.
        /// </summary>
        public void ExportToXlsx(string filePath)
        {
            // The workbook holds one sheet of flat rows: group captions become bold text cells in
            // column A with no Excel outline, and the footer becomes one text cell below the data,
            // whereas DevExpress's default data-aware export groups rows into collapsible outlines
            // and writes summaries under their own columns.
            var aColumns = Grid == null ? new List<KeyValuePair<GridColumn, int>>() : ShownColumns();
            var oSheet = new StringBuilder();
            oSheet.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>")
                .Append("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\">");
            for (var i = 0; i < aColumns.Count; i++)
            {
                oSheet.Append(i == 0 ? "<cols>" : "")
                    .AppendFormat("<col min=\"{0}\" max=\"{0}\" width=\"{1}\" customWidth=\"1\"/>", i + 1, Math.Max(8, aColumns[i].Value / 7))
                    .Append(i == aColumns.Count - 1 ? "</cols>" : "");
            }
            oSheet.Append("<sheetData>");

            var iRow = 1;
            Action<IEnumerable<string>> fRow = aCells =>
            {
                oSheet.AppendFormat("<row r=\"{0}\">", iRow);
                oSheet.Append(string.Concat(aCells));
                oSheet.Append("</row>");
                iRow++;
            };
            fRow(aColumns.Select((c, i) => TextCell(i, iRow, c.Key.Text, 1)));
            foreach (var iHandle in _shown)
            {
                if (IsGroupRow(iHandle))
                {
                    fRow(new[] { TextCell(0, iRow, _groups[-iHandle - 1], 1) });
                    continue;
                }
                var oRow = GetRow(iHandle);
                fRow(aColumns.Select((c, i) => ValueCell(i, iRow, ValueOf(oRow, c.Key.FieldName), c.Key)));
            }
            if (FooterText.Length > 0)
            {
                fRow(new[] { TextCell(0, iRow, FooterText, 1) });
            }
            oSheet.Append("</sheetData></worksheet>");

            const string sHead = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>";
            const string sMain = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            const string sRel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            var sSheetName = SecurityElement.Escape(new string((_control.FindForm()?.Text ?? "Sheet1")
                .Where(ch => "[]:*?/\\".IndexOf(ch) < 0).Take(31).ToArray()).Trim());
            var aParts = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = sHead + "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                    + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                    + "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
                    + "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>"
                    + "<Override PartName=\"/xl/styles.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml\"/></Types>",
                ["_rels/.rels"] = sHead + "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"" + sRel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                ["xl/workbook.xml"] = sHead + "<workbook xmlns=\"" + sMain + "\" xmlns:r=\"" + sRel + "\"><sheets>"
                    + "<sheet name=\"" + (sSheetName.Length > 0 ? sSheetName : "Sheet1") + "\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                ["xl/_rels/workbook.xml.rels"] = sHead + "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"" + sRel + "/worksheet\" Target=\"worksheets/sheet1.xml\"/>"
                    + "<Relationship Id=\"rId2\" Type=\"" + sRel + "/styles\" Target=\"styles.xml\"/></Relationships>",
                // Styles: 0 plain, 1 bold, 2 date, 3 date and time.
                ["xl/styles.xml"] = sHead + "<styleSheet xmlns=\"" + sMain + "\">"
                    + "<fonts count=\"2\"><font><sz val=\"11\"/><name val=\"Calibri\"/></font><font><b/><sz val=\"11\"/><name val=\"Calibri\"/></font></fonts>"
                    + "<fills count=\"2\"><fill><patternFill patternType=\"none\"/></fill><fill><patternFill patternType=\"gray125\"/></fill></fills>"
                    + "<borders count=\"1\"><border><left/><right/><top/><bottom/><diagonal/></border></borders>"
                    + "<cellStyleXfs count=\"1\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\"/></cellStyleXfs>"
                    + "<cellXfs count=\"4\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\" xfId=\"0\"/>"
                    + "<xf numFmtId=\"0\" fontId=\"1\" fillId=\"0\" borderId=\"0\" xfId=\"0\" applyFont=\"1\"/>"
                    + "<xf numFmtId=\"14\" fontId=\"0\" fillId=\"0\" borderId=\"0\" xfId=\"0\" applyNumberFormat=\"1\"/>"
                    + "<xf numFmtId=\"22\" fontId=\"0\" fillId=\"0\" borderId=\"0\" xfId=\"0\" applyNumberFormat=\"1\"/></cellXfs>"
                    + "<cellStyles count=\"1\"><cellStyle name=\"Normal\" xfId=\"0\" builtinId=\"0\"/></cellStyles></styleSheet>",
                ["xl/worksheets/sheet1.xml"] = oSheet.ToString()
            };
            using (var oFile = File.Create(filePath))
            {
                WriteZip(oFile, aParts);
            }
        }

        private static string CellRef(int column, int row)
        {
            var sName = "";
            for (var i = column + 1; i > 0; i = (i - 1) / 26)
            {
                sName = (char)('A' + (i - 1) % 26) + sName;
            }
            return sName + row;
        }

        private static string TextCell(int column, int row, string text, int style)
        {
            // Characters XML 1.0 cannot carry are dropped.
            var sClean = new string((text ?? "").Where(ch => ch >= ' ' || ch == '\t' || ch == '\n' || ch == '\r').ToArray());
            return "<c r=\"" + CellRef(column, row) + "\" t=\"inlineStr\"" + (style > 0 ? " s=\"" + style + "\"" : "")
                + "><is><t xml:space=\"preserve\">" + SecurityElement.Escape(sClean) + "</t></is></c>";
        }

        private static string ValueCell(int column, int row, object value, GridColumn gridColumn)
        {
            var sRef = CellRef(column, row);
            switch (value)
            {
                case null:
                    return "";
                case bool bValue:
                    return "<c r=\"" + sRef + "\" t=\"b\"><v>" + (bValue ? 1 : 0) + "</v></c>";
                case DateTime dValue:
                    var sFormat = gridColumn.DisplayFormat.FormatString ?? "";
                    // Only the choice between a date and a date-and-time is taken from the
                    // column's format string, so any custom pattern becomes Excel's built-in short
                    // date (style 2) or date-time (style 3), and numbers get no number format at
                    // all; DevExpress's data-aware export carries the column's display format into
                    // the cell.
                    var bTime = sFormat == "g" || sFormat == "G" || sFormat.IndexOf('H') >= 0 || sFormat.IndexOf('h') >= 0;
                    return "<c r=\"" + sRef + "\" s=\"" + (bTime ? 3 : 2) + "\"><v>"
                        + dValue.ToOADate().ToString(System.Globalization.CultureInfo.InvariantCulture) + "</v></c>";
                case byte _: case short _: case int _: case long _: case decimal _: case double _: case float _:
                    return "<c r=\"" + sRef + "\"><v>" + Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) + "</v></c>";
                default:
                    return TextCell(column, row, Convert.ToString(value), 0);
            }
        }

        /// <summary>A zip archive of deflated entries (the .xlsx container).</summary>
        private static void WriteZip(Stream output, Dictionary<string, string> parts)
        {
            var oWriter = new BinaryWriter(output);
            var oDirectory = new MemoryStream();
            var oDirWriter = new BinaryWriter(oDirectory);
            var dNow = DateTime.Now;
            var iTime = (ushort)((dNow.Hour << 11) | (dNow.Minute << 5) | (dNow.Second / 2));
            var iDate = (ushort)(((dNow.Year - 1980) << 9) | (dNow.Month << 5) | dNow.Day);
            foreach (var oPart in parts)
            {
                var aName = Encoding.UTF8.GetBytes(oPart.Key);
                var aData = Encoding.UTF8.GetBytes(oPart.Value);
                var oPacked = new MemoryStream();
                using (var oDeflate = new DeflateStream(oPacked, CompressionMode.Compress, true))
                {
                    oDeflate.Write(aData, 0, aData.Length);
                }
                var iCrc = Crc32(aData);
                var iOffset = (uint)output.Position;

                oWriter.Write(0x04034b50u);
                WriteEntryHeader(oWriter, iTime, iDate, iCrc, (uint)oPacked.Length, (uint)aData.Length, aName.Length);
                oWriter.Write(aName);
                oPacked.WriteTo(output);

                oDirWriter.Write(0x02014b50u);
                oDirWriter.Write((ushort)20);
                WriteEntryHeader(oDirWriter, iTime, iDate, iCrc, (uint)oPacked.Length, (uint)aData.Length, aName.Length);
                oDirWriter.Write((ushort)0); // comment
                oDirWriter.Write((ushort)0); // disk
                oDirWriter.Write((ushort)0); // internal attributes
                oDirWriter.Write(0u);        // external attributes
                oDirWriter.Write(iOffset);
                oDirWriter.Write(aName);
            }
            oWriter.Flush();
            var iDirOffset = (uint)output.Position;
            oDirWriter.Flush();
            oDirectory.WriteTo(output);
            oWriter.Write(0x06054b50u);
            oWriter.Write((ushort)0);
            oWriter.Write((ushort)0);
            oWriter.Write((ushort)parts.Count);
            oWriter.Write((ushort)parts.Count);
            oWriter.Write((uint)oDirectory.Length);
            oWriter.Write(iDirOffset);
            oWriter.Write((ushort)0);
            oWriter.Flush();
        }

        private static void WriteEntryHeader(BinaryWriter writer, ushort time, ushort date, uint crc, uint packed, uint size, int nameLength)
        {
            writer.Write((ushort)20); // version needed
            writer.Write((ushort)0x0800); // flags: UTF-8 names
            writer.Write((ushort)8); // deflate
            writer.Write(time);
            writer.Write(date);
            writer.Write(crc);
            writer.Write(packed);
            writer.Write(size);
            writer.Write((ushort)nameLength);
            writer.Write((ushort)0); // extra
        }

        private static uint Crc32(byte[] data)
        {
            var iCrc = 0xFFFFFFFFu;
            foreach (var b in data)
            {
                iCrc ^= b;
                for (var k = 0; k < 8; k++)
                {
                    iCrc = (iCrc & 1) != 0 ? (iCrc >> 1) ^ 0xEDB88320u : iCrc >> 1;
                }
            }
            return ~iCrc;
        }

        #endregion
    }
}
