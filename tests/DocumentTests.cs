/*
 * Checks the Word output of the main form: a letter built from a .docx template with bookmarks, a
 * phone book for a department subtree, and the buttons that import recipient, signatory and
 * executor data from the selected person and the next outgoing number from the document folder.
 * Files are created under the temp folder or read from the startup folder with the Open XML SDK.
 * The paragraph text of a result is compared through Text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;
using CheckBox = System.Windows.Forms.CheckBox;

namespace TeleStat.Tests
{
    public class DocumentTests
    {
        static void Set(FTeleStat f, string box, string text)
        {
            App.Get<TextBox>(f, box).Text = text;
        }

        /// <summary>
        /// Joins the text of the body's top-level paragraphs with '|', so each paragraph is one
        /// field of the expected string. Text inside tables is not included.
        /// </summary>
        static string Text(string file)
        {
            using (WordprocessingDocument d = WordprocessingDocument.Open(file, false))
            {
                return string.Join("|", d.MainDocumentPart.Document.Body.Elements<Paragraph>().Select(p => p.InnerText));
            }
        }

        [Fact]
        public void LetterIsTheTemplateWithItsBookmarksFilled()
        {
            string dir = Path.Combine(Path.GetTempPath(), "telestat-letter");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            // Each template paragraph is 'key:' followed by a bookmark named key around a '?' run.
            // Bookmark ids follow each key's position.
            string[] keys = { "iof", "io", "okon", "anot", "text", "num1", "dat1", "numin", "isp" };
            using (WordprocessingDocument d = WordprocessingDocument.Create(Path.Combine(dir, "PhoneStat.docx"), DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                d.AddMainDocumentPart().Document = new Document(new Body(keys.Select((k, i) => new Paragraph(new Run(new Text(k + ":")),
                    new BookmarkStart { Name = k, Id = i.ToString() }, new Run(new Text("?")), new BookmarkEnd { Id = i.ToString() }))));
            }
            using (FTeleStat f = App.Start())
            {
                // A blank path that does not exist gives one read-error message, answered OK.
                Set(f, "tBDocBlank", Path.Combine(dir, "нет.docx"));
                Assert.Equal(new[] { "Ошибка чтения файла" }, App.Answer(() => App.Call(f, "bDocumentMake_Click", null, EventArgs.Empty), "OK"));

                // {Database} in the blank path must resolve to PhoneStat for the template written
                // above to be found. The out folder is not created by the test.
                Set(f, "tBDocBlank", Path.Combine(dir, "{Database}.docx"));
                Set(f, "tBAccDocFolder", Path.Combine(dir, "out"));
                Set(f, "tBDocKomuFIO", "Кузнецовой А.В.");
                Set(f, "tBDocKomuNam", "Анна");
                Set(f, "tBDocKomuOtc", "Викторовна");
                App.Get<CheckBox>(f, "cBDocKomuFem").Checked = true;
                Set(f, "tBDocAbout", "О связи");
                Set(f, "tBDocText", "Текст письма");
                Set(f, "tBDocumentNumOut", "15");
                Set(f, "tBDocumentIsp", "И. И. Иванов" + Environment.NewLine + "11 02");
                // The letter is made, and its confirmation answered Yes, before the form is
                // disposed.
                App.Answer(() => App.Call(f, "bDocumentMake_Click", null, EventArgs.Empty), "Yes");
            }
            // The letter name is the number, recipient, subject and first line of the executor,
            // joined by _ and -.
            string letter = Path.Combine(dir, "out", "15_Кузнецовой А.В._О связи-И. И. Иванов.docx");
            // Every '?' is replaced. io is the name and patronymic, okon is the ending for a
            // female recipient, dat1 is today as dd.MM.yyyy and numin is empty. The executor's
            // line break leaves no text between its two lines.
            Assert.Equal("iof:Кузнецовой А.В.|io:Анна Викторовна|okon:ая|anot:О связи|text:Текст письма|num1:15|dat1:" + DateTime.Today.ToString("dd.MM.yyyy") +
                "|numin:|isp:И. И. Иванов11 02", Text(letter));
        }

        [Fact]
        public void PhoneBookHoldsTheSubtreesDepartmentsAndPeople()
        {
            using (FTeleStat f = App.Start())
            {
                TreeView tree = App.Get<TreeView>(f, "tVStruct");
                // The second department under the first root is selected, and the file name takes
                // that node's text.
                tree.SelectedNode = tree.Nodes[0].Nodes[1];
                App.Answer(() => App.Call(f, "bWord_Click", null, EventArgs.Empty), "Yes");
            }
            string file = Path.Combine(Application.StartupPath, "Справочник-Жилищно-коммунальное хозяйство.docx");
            try
            {
                using (WordprocessingDocument d = WordprocessingDocument.Open(file, false))
                {
                    Body body = d.MainDocumentPart.Document.Body;
                    // The top-level paragraphs are the subtree name and its department. The first
                    // cells of the table rows are the header, then the people.
                    Assert.Equal(new[] { "Жилищно-коммунальное хозяйство", "Отдел благоустройства (Кузнецова А.В.)" }, body.Elements<Paragraph>().Select(p => p.InnerText));
                    Assert.Equal(new[] { "Ф.И.О.", "Кузнецова Анна Викторовна", "Смирнов Олег Андреевич" },
                        body.Descendants<TableRow>().Select(r => r.Elements<TableCell>().First().InnerText));
                    // The single footer carries the program tag in brackets.
                    Assert.Contains("[TeleStat v1.0.0]", d.MainDocumentPart.FooterParts.Single().Footer.InnerText);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ImportsFillTheLetterFromTheCardAndTheFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "telestat-numbers");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            foreach (string name in new[] { "3_a.docx", "5-7_b.docx", "ab_c.docx", "9_d.doc" }) File.WriteAllText(Path.Combine(dir, name), "");
            using (FTeleStat f = App.Start())
            {
                // With no person chosen, the import leaves the recipient empty.
                App.Call(f, "bDocKomuImport_Click", null, EventArgs.Empty);
                Assert.Equal("", App.Get<TextBox>(f, "tBDocKomuFIO").Text);
                DataGridView g = App.Get<DataGridView>(f, "staffDataGridView");
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[2].Value.ToString() == "1201").Cells[0];
                App.Call(f, "staffDataGridView_Click", g, EventArgs.Empty);
                App.Call(f, "bDocKomuImport_Click", null, EventArgs.Empty);
                Assert.Equal("Кузнецовой А.В.", App.Get<TextBox>(f, "tBDocKomuFIO").Text);
                Assert.True(App.Get<CheckBox>(f, "cBDocKomuFem").Checked);
                Assert.Equal("Кузнецова Анна Викторовна", App.Get<TextBox>(f, "tBDocKomuFam").Text + " " + App.Get<TextBox>(f, "tBDocKomuNam").Text + " " + App.Get<TextBox>(f, "tBDocKomuOtc").Text);
                // The post is the person's seat followed by each department up to the root,
                // separated by spaces.
                Assert.Equal("Начальник отдела Отдел благоустройства (Кузнецова А.В.) Жилищно-коммунальное хозяйство Администрация города", App.Get<TextBox>(f, "tBDocKomuDolg").Text);
                App.Call(f, "bDocPodpImport_Click", null, EventArgs.Empty);
                // The signatory is the initials then the surname without spaces. The executor
                // spaces the initials and adds a phone on a second line.
                Assert.Equal("А.В.Кузнецова", App.Get<TextBox>(f, "tBDocumentPodpFIO").Text);
                App.Call(f, "bDocIspImport_Click", null, EventArgs.Empty);
                Assert.Equal("А. В. Кузнецова" + Environment.NewLine + "23 45 02", App.Get<TextBox>(f, "tBDocumentIsp").Text);
                // A missing folder gives number 1.
                Set(f, "tBAccDocFolder", Path.Combine(dir, "нет"));
                App.Call(f, "bNumOut_Click", null, EventArgs.Empty);
                Assert.Equal("1", App.Get<TextBox>(f, "tBDocumentNumOut").Text);
                Set(f, "tBAccDocFolder", dir);
                // Of 3_a.docx, 5-7_b.docx, ab_c.docx and 9_d.doc, the .doc file does not count and
                // 5-7 counts as 7, so the highest number is 7 and the next is 8.
                App.Call(f, "bNumOut_Click", null, EventArgs.Empty);
                Assert.Equal("8", App.Get<TextBox>(f, "tBDocumentNumOut").Text);
            }
        }
    }
}
