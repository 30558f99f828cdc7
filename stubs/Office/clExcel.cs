// Stand-in for the maker's Excel wrapper (clMSOffice.clExcel): Excel can't run here, so the cells
// the caller writes are kept and saved as a real spreadsheet (Open XML) under the name it gives.
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace clMSOffice
{
    public class clExcel
    {
        public int AlignTypeHorCenter = 2;
        public int BorderTypeDouble = 4;
        public int FontBitBold = 1;

        class CellRec { public string Text = ""; public int Style; }
        readonly SortedDictionary<int, SortedDictionary<int, CellRec>> rows = new SortedDictionary<int, SortedDictionary<int, CellRec>>();
        readonly SortedDictionary<int, double> widths = new SortedDictionary<int, double>();
        int col0, row0;

        public clExcel(int iSheets)
        {
        }

        CellRec Cell(int col, int row)
        {
            if (!rows.ContainsKey(row)) rows[row] = new SortedDictionary<int, CellRec>();
            if (!rows[row].ContainsKey(col)) rows[row][col] = new CellRec();
            return rows[row][col];
        }

        /// <summary>Sets the cell that offsets count from, e.g. "B3".</summary>
        public void CellStart(string sCell)
        {
            string letters = new string(sCell.TakeWhile(char.IsLetter).ToArray()).ToUpper();
            col0 = letters.Aggregate(0, (a, c) => a * 26 + c - 'A' + 1) - 1;
            row0 = Convert.ToInt32(sCell.Substring(letters.Length)) - 1;
        }

        public void CellOffset(string sText, int iCol, int iRow, int iFont = 0)
        {
            CellRec c = Cell(col0 + iCol, row0 + iRow);
            c.Text = sText;
            c.Style |= iFont & FontBitBold;
        }

        void RangeStyle(int iCols, int iRows, int iStyle)
        {
            for (int r = 0; r <= iRows; r++)
                for (int c = 0; c <= iCols; c++) Cell(col0 + c, row0 + r).Style |= iStyle;
        }

        public void RangeAlign(int iCols, int iRows, int iAlign)
        {
            RangeStyle(iCols, iRows, iAlign & AlignTypeHorCenter);
        }

        /// <summary>
        /// Excel borders a range's four edges and its inside lines separately; here every cell of
        /// the range gets a double box when any edge argument carries the BorderTypeDouble bit, and
        /// the two inside arguments are ignored.
        /// </summary>
        public void RangeBorders(int iCols, int iRows, int iLeft, int iTop, int iRight, int iBottom, int iInsideV, int iInsideH)
        {
            RangeStyle(iCols, iRows, (iLeft | iTop | iRight | iBottom) & BorderTypeDouble);
        }

        public void ColumnWidth(double dWidth, int iCol)
        {
            widths[col0 + iCol] = dWidth;
        }

        static string Ref(int col, int row)
        {
            string s = "";
            for (int c = col + 1; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s;
            return s + (row + 1);
        }

        public void Save(string sFile)
        {
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(sFile, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart wb = doc.AddWorkbookPart();
                wb.Workbook = new Workbook();
                Stylesheet st = new Stylesheet(
                    new Fonts(new Font(), new Font(new Bold())),
                    new Fills(new Fill(new PatternFill { PatternType = PatternValues.None }), new Fill(new PatternFill { PatternType = PatternValues.Gray125 })),
                    new Borders(new Border(), new Border(new LeftBorder { Style = BorderStyleValues.Double }, new RightBorder { Style = BorderStyleValues.Double },
                        new TopBorder { Style = BorderStyleValues.Double }, new BottomBorder { Style = BorderStyleValues.Double }, new DiagonalBorder())),
                    new CellFormats(Enumerable.Range(0, 8).Select(i => new CellFormat(new Alignment { Horizontal = (i & 2) > 0 ? HorizontalAlignmentValues.Center : HorizontalAlignmentValues.General })
                    { FontId = (uint)(i & 1), BorderId = (uint)((i & 4) / 4), ApplyFont = true, ApplyBorder = true, ApplyAlignment = true })));
                wb.AddNewPart<WorkbookStylesPart>().Stylesheet = st;
                WorksheetPart ws = wb.AddNewPart<WorksheetPart>();
                SheetData data = new SheetData(rows.Select(r => new Row(r.Value.Select(c => new Cell
                {
                    CellReference = Ref(c.Key, r.Key), DataType = CellValues.InlineString, StyleIndex = (uint)c.Value.Style,
                    InlineString = new InlineString(new Text(c.Value.Text) { Space = SpaceProcessingModeValues.Preserve })
                })) { RowIndex = (uint)(r.Key + 1) }));
                ws.Worksheet = new Worksheet();
                if (widths.Count > 0) ws.Worksheet.Append(new Columns(widths.Select(w => new Column { Min = (uint)(w.Key + 1), Max = (uint)(w.Key + 1), Width = w.Value, CustomWidth = true })));
                ws.Worksheet.Append(data);
                wb.Workbook.AppendChild(new Sheets(new Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1, Name = "TeleStat" }));
            }
        }

        /// <summary>
        /// Quit does nothing here, as no Excel process is started; the workbook exists only once
        /// Save has written it.
        /// </summary>
        public void Quit()
        {
        }
    }
}
