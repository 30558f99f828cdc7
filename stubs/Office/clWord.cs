// Stand-in for the maker's Word wrapper (clMSOffice.clWord): Word can't run here, so letters are
// filled in a copy of the template and the phone book is written as a real .docx (Open XML).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Lic;

namespace clMSOffice
{
    public class clWord
    {
        public SqlClass ClassSQL;
        public string SqlImageTpl = "";
        public ProgressBar ProgressBarTotal, ProgressBarItem;
        public string Path = "", FileName = "", FooterPostFix = "";
        public bool TableBorders, StartAfter, Visible;
        MemoryStream stream;
        WordprocessingDocument doc;
        string saved;

        /// <summary>Opens the template sFile; with bCopy it is read into memory and the file stays as it is.</summary>
        public void DocumentOpen(string sFile, bool bCopy)
        {
            stream = new MemoryStream();
            using (FileStream f = File.OpenRead(sFile)) f.CopyTo(stream);
            doc = WordprocessingDocument.Open(stream, true);
        }

        /// <summary>Puts sValue at the bookmark sKey in place of what it held; a missing bookmark throws.</summary>
        public void Bookmark(string sKey, string sValue)
        {
            BookmarkStart start = doc.MainDocumentPart.Document.Descendants<BookmarkStart>().First(b => b.Name == sKey);
            OpenXmlElement e = start.NextSibling();
            while (e != null && !(e is BookmarkEnd && ((BookmarkEnd)e).Id == start.Id))
            {
                OpenXmlElement next = e.NextSibling();
                if (e is Run) e.Remove();
                e = next;
            }
            Run run = new Run();
            string[] lines = (sValue ?? "").Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0) run.Append(new Break());
                run.Append(new Text(lines[i]) { Space = SpaceProcessingModeValues.Preserve });
            }
            start.InsertAfterSelf(run);
        }

        public void DocumentSave(string sFile)
        {
            doc.Save();
            doc.Dispose();
            doc = null;
            File.WriteAllBytes(sFile, stream.ToArray());
            saved = sFile;
        }

        /// <summary>Ends the work; with StartAfter the saved document is opened.</summary>
        public void Close()
        {
            if (doc != null) doc.Dispose();
            doc = null;
            if (StartAfter && saved != null) new Lib().Explorer(saved);
        }

        /// <summary>
        /// Writes the department of nStruct and every department below it, each a heading with the
        /// table of its staff (name, post, phones, e-mail), to Path\FileName. nodesId hold the
        /// department ids in the shape of the tree; the rows come from the two grids.
        /// </summary>
        public void PhoneBook(TreeNode nStruct, TreeNodeCollection nodesId, DataGridViewRowCollection depRows, DataGridViewRowCollection staffRows)
        {
            TreeNode nId = null;
            foreach (int i in PathOf(nStruct)) nId = nId == null ? nodesId[i] : nId.Nodes[i];
            Body body = new Body();
            List<KeyValuePair<TreeNode, TreeNode>> all = new List<KeyValuePair<TreeNode, TreeNode>>();
            Walk(nStruct, nId, all);
            for (int k = 0; k < all.Count; k++)
            {
                int level = all[k].Key.Level - nStruct.Level;
                body.Append(new Paragraph(new ParagraphProperties(new ParagraphStyleId { Val = "Heading" + System.Math.Min(level + 1, 9) }),
                    new Run(new RunProperties(new Bold(), new FontSize { Val = (28 - 2 * System.Math.Min(level, 5)).ToString() }), new Text(all[k].Key.Text))));
                Table t = new Table(new TableProperties(new TableBorders(Border<TopBorder>(), Border<BottomBorder>(), Border<LeftBorder>(), Border<RightBorder>(),
                    Border<InsideHorizontalBorder>(), Border<InsideVerticalBorder>())));
                t.Append(Row(true, "Ф.И.О.", "Должность", "Тел. вн.", "Тел. внш.", "E-mail"));
                foreach (DataGridViewRow r in staffRows)
                {
                    if (r.Cells[7].Value != null && r.Cells[7].Value.ToString() == all[k].Value.Text)
                        t.Append(Row(false, Cell(r, 0), Cell(r, 1), Cell(r, 2), Cell(r, 3), Cell(r, 5)));
                }
                if (t.Elements<TableRow>().Count() > 1) body.Append(t);
                if (ProgressBarItem != null) ProgressBarItem.Value = (k + 1) * 100 / all.Count;
            }
            string file = System.IO.Path.Combine(Path, FileName);
            using (WordprocessingDocument d = WordprocessingDocument.Create(file, WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = d.AddMainDocumentPart();
                main.Document = new Document(body);
                FooterPart fp = main.AddNewPart<FooterPart>();
                fp.Footer = new Footer(new Paragraph(new Run(new Text(FooterPostFix))));
                body.Append(new SectionProperties(new FooterReference { Type = HeaderFooterValues.Default, Id = main.GetIdOfPart(fp) }));
            }
            saved = file;
        }

        static IEnumerable<int> PathOf(TreeNode n)
        {
            Stack<int> s = new Stack<int>();
            for (; n != null; n = n.Parent) s.Push(n.Index);
            return s;
        }

        static void Walk(TreeNode n, TreeNode nId, List<KeyValuePair<TreeNode, TreeNode>> all)
        {
            all.Add(new KeyValuePair<TreeNode, TreeNode>(n, nId));
            for (int i = 0; i < n.Nodes.Count; i++) Walk(n.Nodes[i], nId.Nodes[i], all);
        }

        static string Cell(DataGridViewRow r, int i)
        {
            return r.Cells[i].Value == null ? "" : r.Cells[i].Value.ToString();
        }

        T Border<T>() where T : BorderType, new()
        {
            return new T { Val = TableBorders ? BorderValues.Single : BorderValues.None, Size = 4 };
        }

        static TableRow Row(bool bold, params string[] cells)
        {
            return new TableRow(cells.Select(c => new TableCell(new Paragraph(new Run(bold ? new RunProperties(new Bold()) : new RunProperties(),
                new Text(c) { Space = SpaceProcessingModeValues.Preserve })))));
        }
    }
}
