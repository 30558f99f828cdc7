/*
 * Exercises the FKomuBook dictionary dialog that the main form opens for recipients, templates,
 * blanks and signatories. App.Dialog runs the opener, then runs the given actions on the open
 * dialog. Entries are created, selected, moved, saved and deleted through the dialog's buttons,
 * with confirmations answered by App.Answer. Trees are compared as text through Dump. After the
 * dialog closes, the tests check which stored fields reached the main form's boxes. The last test
 * seeds DictList rows directly to see which ones the dialog lists for this account, task,
 * dictionary, address and user.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TeleStat.Tests
{
    public class DictionaryTests
    {
        /// <summary>
        /// Edit mode must be on before the create button is used. The keyword typed in tBList
        /// becomes the new entry's text, and its confirmation is answered Yes.
        /// </summary>
        static void Create(FKomuBook d, string kwd)
        {
            App.Get<CheckBox>(d, "cBEdit").Checked = true;
            App.Get<TextBox>(d, "tBList").Text = kwd;
            App.Answer(() => App.Click(d, "bListCreate"), "Yes");
        }

        /// <summary>
        /// Expands the whole tree first, then searches depth first in display order. find is
        /// declared as null before it is assigned so the lambda can call itself. Select is lazy, so
        /// the search stops at the first node whose text matches, and null comes back when none
        /// does.
        /// </summary>
        static TreeNode Find(FKomuBook d, string kwd)
        {
            TreeView tree = App.Get<TreeView>(d, "tVList");
            tree.ExpandAll();
            Func<TreeNodeCollection, TreeNode> find = null;
            find = nodes => nodes.Cast<TreeNode>().Select(n => n.Text == kwd ? n : find(n.Nodes)).FirstOrDefault(n => n != null);
            return find(tree.Nodes);
        }

        /// <summary>
        /// Selecting an entry loads its stored fields into the tBRes boxes.
        /// </summary>
        static void Select(FKomuBook d, string kwd)
        {
            App.Get<TreeView>(d, "tVList").SelectedNode = Find(d, kwd);
        }

        /// <summary>
        /// Writes each node as its text, with its children in parentheses, separated by spaces: a
        /// root P with children Q, R and S gives P(Q R S). The inner call is trimmed, so no space
        /// comes before a closing parenthesis.
        /// </summary>
        static string Dump(TreeNodeCollection nodes)
        {
            return string.Concat(nodes.Cast<TreeNode>().Select(n => n.Text + (n.Nodes.Count > 0 ? "(" + Dump(n.Nodes) + ")" : "") + " ")).Trim();
        }

        /// <summary>
        /// Sets the numbered field box tBRes1, tBRes2 and so on.
        /// </summary>
        static void Res(FKomuBook d, int i, string text)
        {
            App.Get<TextBox>(d, "tBRes" + i).Text = text;
        }

        [Fact]
        public void RecipientIsCreatedInAnEmptyDictionaryChosenAndKeptWhileCancelChangesNothing()
        {
            using (FTeleStat f = App.Start())
            {
                App.Dialog<FKomuBook>(() => App.Call(f, "bDocKomuList_Click", null, EventArgs.Empty), d =>
                {
                    Res(d, 1, "Кузнецова Анна Викторовна");
                    Res(d, 2, "начальнику отдела");
                    Res(d, 3, "Кузнецовой");
                    // cBRes1 is saved with the entry and reaches the main form as cBDocKomuFem.
                    App.Get<CheckBox>(d, "cBRes1").Checked = true;
                    Create(d, "Кузнецова");
                    Select(d, "Кузнецова");
                    // Selecting the new entry reads back its stored third field.
                    Assert.Equal("Кузнецовой", App.Get<TextBox>(d, "tBRes3").Text);
                    App.Click(d, "bSelect");
                });
                // The chosen recipient fills the main form. FIO is the third field plus the
                // initials of the name and patronymic from the first field, the surname is the
                // first word of field 1, and the post is field 2.
                Assert.Equal("Кузнецовой А.В.", App.Get<TextBox>(f, "tBDocKomuFIO").Text);
                Assert.Equal("Кузнецова", App.Get<TextBox>(f, "tBDocKomuFam").Text);
                Assert.Equal("начальнику отдела", App.Get<TextBox>(f, "tBDocKomuDolg").Text);
                Assert.True(App.Get<CheckBox>(f, "cBDocKomuFem").Checked);

                string kept = null;
                App.Dialog<FKomuBook>(() => App.Call(f, "bDocKomuList_Click", null, EventArgs.Empty), d =>
                {
                    // On reopening, the tree holds just the one entry saved before, and Cancel
                    // leaves the main form's boxes as they were.
                    kept = Dump(App.Get<TreeView>(d, "tVList").Nodes);
                    Select(d, "Кузнецова");
                    App.Click(d, "bCancel");
                });
                Assert.Equal("Кузнецова", kept);
                Assert.Equal("Кузнецовой А.В.", App.Get<TextBox>(f, "tBDocKomuFIO").Text);
            }
        }

        [Fact]
        public void TemplatesBlanksAndSignatoriesKeepTheirFields()
        {
            using (FTeleStat f = App.Start())
            {
                App.Dialog<FKomuBook>(() => App.Call(f, "bDocTpl_Click", null, EventArgs.Empty), d =>
                {
                    // The ten fields go, in order, to the ten boxes listed below when the template
                    // is chosen.
                    for (int i = 1; i <= 10; i++) Res(d, i, "поле " + i);
                    App.Get<CheckBox>(d, "cBRes1").Checked = true;
                    Create(d, "Шаблон");
                    Select(d, "Шаблон");
                    App.Click(d, "bSelect");
                });
                Assert.Equal("Шаблон", App.Get<TextBox>(f, "tBDocTpl").Text);
                string[] boxes = { "tBDocKomuFIO", "tBDocKomuFam", "tBDocKomuNam", "tBDocKomuOtc", "tBDocKomuDolg", "tBDocAbout", "tBDocText", "tBDocumentPodpDolg", "tBDocumentPodpFIO", "tBDocumentIsp" };
                Assert.Equal(Enumerable.Range(1, 10).Select(i => "поле " + i), boxes.Select(b => App.Get<TextBox>(f, b).Text));
                Assert.True(App.Get<CheckBox>(f, "cBDocKomuFem").Checked);

                App.Dialog<FKomuBook>(() => App.Call(f, "bDocBlank_Click", null, EventArgs.Empty), d =>
                {
                    // A blank keeps only its file path, which goes to tBDocBlank.
                    Res(d, 1, "/бланки/письмо.docx");
                    Create(d, "Бланк");
                    Select(d, "Бланк");
                    App.Click(d, "bSelect");
                });
                Assert.Equal("/бланки/письмо.docx", App.Get<TextBox>(f, "tBDocBlank").Text);

                App.Dialog<FKomuBook>(() => App.Call(f, "bDocPodp_Click", null, EventArgs.Empty), d =>
                {
                    Res(d, 1, "Петров П.П.");
                    Res(d, 2, "Глава");
                    Create(d, "Глава");
                    Select(d, "Глава");
                    // Editing a field and the keyword, then saving with Yes, stores the new post
                    // under the new name, and that entry is what gets chosen.
                    Res(d, 2, "Глава администрации");
                    App.Get<TextBox>(d, "tBList").Text = "Глава города";
                    App.Answer(() => App.Click(d, "bListSave"), "Yes");
                    Select(d, "Глава города");
                    App.Click(d, "bSelect");
                });
                Assert.Equal("Петров П.П.", App.Get<TextBox>(f, "tBDocumentPodpFIO").Text);
                Assert.Equal("Глава администрации", App.Get<TextBox>(f, "tBDocumentPodpDolg").Text);
            }
        }

        [Fact]
        public void EntriesMoveUpDownOutAndInAlsoBetweenEqualSorts()
        {
            using (FTeleStat f = App.Start())
            {
                string result = null, moved = null;
                App.Dialog<FKomuBook>(() => App.Call(f, "bDocPodp_Click", null, EventArgs.Empty), d =>
                {
                    TreeView tree = App.Get<TreeView>(d, "tVList");
                    // P and Q are created, then bListDownRight moves the selected Q under P, the
                    // sibling above it. Creating with Q selected then adds R beside Q under P.
                    Create(d, "P");
                    Create(d, "Q");
                    Select(d, "Q");
                    App.Click(d, "bListDownRight");
                    Select(d, "Q");
                    Create(d, "R");
                    Select(d, "Q");
                    Create(d, "S");
                    // S, created with Q selected, lands after R.
                    Assert.Equal("P(Q R S)", Dump(tree.Nodes));
                    Select(d, "S");
                    App.Click(d, "bListUp");
                    Assert.Equal("P(Q S R)", Dump(tree.Nodes));
                    Select(d, "Q");
                    // T, created with Q selected after S was moved up, lands right after S instead
                    // of last as S did.
                    Create(d, "T");
                    Assert.Equal("P(Q S T R)", Dump(tree.Nodes));
                    Select(d, "S");
                    App.Click(d, "bListDown");
                    Assert.Equal("P(Q T S R)", Dump(tree.Nodes));
                    Select(d, "T");
                    // UpLeft lifts T out of P to the root level after it. DownRight puts it back
                    // under P as the last child, and T stays selected both times, so moved becomes
                    // T T P(Q S R T).
                    App.Click(d, "bListUpLeft");
                    Assert.Equal("P(Q S R) T", Dump(tree.Nodes));
                    moved = tree.SelectedNode.Text;
                    App.Click(d, "bListDownRight");
                    moved += " " + tree.SelectedNode.Text + " " + Dump(tree.Nodes);
                    Select(d, "R");
                    // Deleting R with Yes leaves P(Q S T). The strings are captured inside the
                    // dialog and asserted after it closes.
                    App.Answer(() => App.Click(d, "bListDelete"), "Yes");
                    result = Dump(tree.Nodes);
                    App.Click(d, "bCancel");
                });
                Assert.Equal("T T P(Q S R T)", moved);
                Assert.Equal("P(Q S T)", result);
            }
        }

        [Fact]
        public void OnlyEntriesOfThisAccountTaskItemAddressAndUserShowAndSharedOnesStay()
        {
            using (FTeleStat f = App.Start())
            {
                Lic.SqlClass sql = App.Get<Lic.SqlClass>(f, "clSQL");
                // Each seeded row differs from a visible one in one column: account aid, task,
                // dictionary item, mip41 or muser. The user key is the lowercased domain and user
                // name in angle brackets, and the values after the SQL are bound as @p0 and @p1 in
                // order.
                long aid = App.Get<Lic.clAccount>(f, "Acc").IdAccount;
                string user = Environment.UserDomainName.ToLower() + "\\" + Environment.UserName.ToLower();
                sql.Exec("INSERT INTO [DictList] ([aid],[kwd],[task],[item],[muser],[mip41]) VALUES " +
                    "(0,'общий','','DictPodp','',255),(@p0,'свой','TeleStat','DictPodp','',255),(@p0+1,'чужой','','DictPodp','',255)," +
                    "(0,'другая задача','Other','DictPodp','',255),(0,'другой словарь','','DictKomu','',255)," +
                    "(0,'мне','','DictPodp',@p1,255),(0,'не мне','','DictPodp','<кто-то>',255),(0,'другая сеть','','DictPodp','',0)", aid, "<" + user + ">");
                string shown = null;
                App.Dialog<FKomuBook>(() => App.Call(f, "bDocPodp_Click", null, EventArgs.Empty), d =>
                {
                    // Deleting the aid 0 entry общий and renaming the aid 0 entry мне are both
                    // confirmed, yet after bListUpdate reloads the tree both still show under
                    // their old names.
                    App.Get<CheckBox>(d, "cBEdit").Checked = true;
                    Select(d, "общий");
                    App.Answer(() => App.Click(d, "bListDelete"), "Yes");
                    Select(d, "мне");
                    App.Get<TextBox>(d, "tBList").Text = "чужое имя";
                    App.Answer(() => App.Click(d, "bListSave"), "Yes");
                    App.Click(d, "bListUpdate");
                    // Top-level texts are sorted, so the check does not depend on tree order.
                    shown = string.Join(",", App.Get<TreeView>(d, "tVList").Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(s => s));
                    App.Click(d, "bCancel");
                });
                // Only the shared entry, this account's TeleStat entry and the entry for this user
                // are listed.
                Assert.Equal("мне,общий,свой", shown);
            }
        }
    }
}
