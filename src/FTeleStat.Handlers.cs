/*
 * Handlers for the document tab of the FTeleStat form. They fill the recipient, signer, executor,
 * blank and template fields either from the current account's fields or from personal dictionaries
 * shown in FKomuBook dialogs. Each dictionary exchange goes through static FKomuBook fields: the
 * handler writes the current values into Result1…Result10 and CResult1 before ShowDialog, then
 * reads them back only when FKomuBook.Selected is set afterwards. The outgoing document number is
 * found by scanning the letters folder for .docx files and taking one more than the largest number
 * in their name prefixes.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using System.IO;

using Lic;

namespace TeleStat
{
    public partial class FTeleStat
    {
        /// <summary>
        /// Builds the executor's phone line from the template, which is split at the first sDivider
        /// into two placeholders. A half that is not exactly "%TelExt%" gets the internal number,
        /// and a second half that is not exactly "%TelInt%" gets the external one, so "%TelInt%,
        /// %TelExt%" swaps the order. If both numbers are present, both placeholders are
        /// substituted through Lb.ChangeInStr. If only one is present, just that formatted number
        /// is returned, with no divider. If both are empty, the result is "".
        /// </summary>
        private string MakeIspTel(string sTelInt, string sTelExt, string sTplTelout = "%TelExt%, %TelInt%", string sDivider = ", ")
        {
            string res = "";
            string telint = sTelInt.Trim();
            string telext = sTelExt.Trim();
            int p = sTplTelout.IndexOf(sDivider);
            // p is -1 when the divider is missing and 0 when the template starts with it; in both
            // cases the template is treated as a single placeholder.
            if (p > 0)
            {
                int s = sDivider.Length;
                string x1 = sTplTelout.Substring(0, p);
                string x2 = sTplTelout.Substring(p + s);
                string z1 = IspTelCorrect((x1 == "%TelExt%") ? telext : telint);
                string z2 = IspTelCorrect((x2 == "%TelInt%")? telint : telext);
                if ((z1.Length > 0) || (z2.Length > 0))
                {
                    if ((z1.Length > 0)&& (z2.Length > 0))
                    {
                        res = Lb.ChangeInStr(sTplTelout, x1, z1);
                        res = Lb.ChangeInStr(res, x2, z2);
                    }
                    else res = (z1.Length == 0) ? z2:z1;
                }
            }
            else res=Lb.ChangeInStr(sTplTelout, sTplTelout, IspTelCorrect((sTplTelout == "%TelExt%") ? telext : telint));
            return res;
        }
        /// <summary>
        /// Groups the characters in pairs by putting a space before every third one. "123456"
        /// becomes "12 34 56", "12345" becomes "12 34 5", and "" stays "".
        /// </summary>
        private string IspTelCorrect(string sTel)
        {
            string res = "";
            int l = sTel.Length;
            int cnt = 0;
            for (int i=0;i<l;++i)
            {
                string s=sTel[i].ToString();
                // cnt counts the characters in the current group; once it reaches 2, the next
                // character starts a new group with a leading space.
                if (cnt == 2)
                {
                    cnt = 0;
                    s = " " + s;
                }
                res += s;
                ++cnt;
            }
            return res;
        }

        private void tBDocumentPodpFIO_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the account person into the signer fields, reformatting the name through
        /// Lb.MakeFIO from the "FIO" layout to "I.O.F".
        /// </summary>
        private void bDocPodpImport_Click(object sender, EventArgs e)
        {
            tBDocumentPodpFIO.Text = Lb.MakeFIO(tBpFIO.Text, "FIO", "I.O.F");
            tBDocumentPodpDolg.Text = tBpPost.Text;
        }

        private void bDocKomuImport_Click(object sender, EventArgs e)
        {
            bool cResult1 = false;
            string fam = "";
            string nam = "";
            string otc = "";
            // Lb.KomuFIO returns the addressee text and, through the ref arguments, the feminine
            // flag and the surname, first name and patronymic, which are shown in separate fields.
            tBDocKomuFIO.Text = Lb.KomuFIO(tBpFIO.Text, ref cResult1, ref fam, ref nam, ref otc, false);
            cBDocKomuFem.Checked = cResult1;
            tBDocKomuNam.Text=nam;
            tBDocKomuOtc.Text=otc;
            tBDocKomuFam.Text = fam;

            string dep = tBpDep.Text;
            // When a tree node is selected, its path segments are joined in reverse with spaces,
            // so "Org\Dept\Sector" becomes "Sector Dept Org". Otherwise the department text box is
            // used as is.
            if (tVSelNode != null)
            {
                dep = ""; string div = ""; string[] subs = tVSelNode.FullPath.Split('\\');
                for (int i = subs.Length; i > 0; --i) { dep += div + subs[i - 1]; div = " "; }
            }
            tBDocKomuDolg.Text = tBpPost.Text+ " " + dep;
        }

        /// <summary>
        /// Opens the addressee dictionary with the current name, position and feminine flag.
        /// Result3 is cleared first so a surname left over from an earlier dialog is not mistaken
        /// for a chosen one.
        /// </summary>
        private void bDocKomuList_Click(object sender, EventArgs e)
        {
            FKomuBook.Result1 = tBDocKomuFam.Text + " " + tBDocKomuNam.Text + " " + tBDocKomuOtc.Text;
            FKomuBook.CResult1 = cBDocKomuFem.Checked;
            FKomuBook.Result2 = tBDocKomuDolg.Text;
            FKomuBook.Result3 = "";
            FKomuBook frm = new FKomuBook();
            frm.ClassSQL = clSQL;
            frm.ClassLog = Lg;
            frm.IP = Acc.IP;
            frm.MaskIPx = Acc.Mask.IP;
            frm.MaskDomain = Acc.Mask.Domain;
            frm.MaskDNS = Acc.Mask.DNS;
            frm.MaskUser = Acc.Mask.User;
            frm.Title = "Персональный справочник адресатов";
            frm.Table = "DictList";
            frm.TableProperty = "DictKomu";
            // Keys are the FKomuBook result slots and values are the column captions shown in the
            // dialog.
            frm.TablePropertyFields=new Dictionary<string, string>
            {
                { "Res1", "Ф.И.О.(им.п.)" },
                { "Res2", "Должн.(дат.п.)" },
                { "Res3", "Фам(д.п.-точно)" },
                { "CRes1", "жен." }
            };
            frm.Task = Acc.Tasks.TNames[Acc.Tasks.tLinksShowBookAccount];
            frm.Item = frm.TableProperty;
            frm.User = UserName;
            frm.Domain = Acc.Domain;
            frm.DNS = Acc.DNS;
            frm.AId = Acc.IdAccount;
            frm.ShowDialog();
            frm.Dispose();

            if (FKomuBook.Selected)
            {
                string nam = ""; string fam = ""; string otc = "";
                bool cResult1 = false;
                cBDocKomuFem.Checked = FKomuBook.CResult1;
                tBDocKomuDolg.Text = FKomuBook.Result2;
                // A surname returned in Result3 is passed to KomuFIO with the last flag set to
                // true; the flag is true only when that surname is non-empty.
                fam = FKomuBook.Result3;
                tBDocKomuFIO.Text=Lb.KomuFIO(FKomuBook.Result1, ref cResult1, ref fam, ref nam, ref otc, fam.Length > 0);
                tBDocKomuNam.Text=nam;
                tBDocKomuOtc.Text=otc;
                tBDocKomuFam.Text = fam;
            }
        }

        /// <summary>
        /// Lets the user pick a document blank from the personal dictionary and writes it back only
        /// when a row was selected.
        /// </summary>
        private void bDocBlank_Click(object sender, EventArgs e)
        {
            FKomuBook.Result1 = tBDocBlank.Text;

            FKomuBook frm = new FKomuBook();
            frm.ClassSQL = clSQL;
            frm.ClassLog = Lg;
            frm.IP = Acc.IP;
            frm.MaskIPx = Acc.Mask.IP;
            frm.MaskDomain = Acc.Mask.Domain;
            frm.MaskDNS = Acc.Mask.DNS;
            frm.MaskUser = Acc.Mask.User;
            frm.Title = "Персональный справочник бланков документов";
            frm.Table = "DictList";
            frm.TableProperty = "DictBlank";
            frm.TablePropertyFields = new Dictionary<string, string>
            {
                { "Res1", "Бланк" }
            };
            frm.Task = Lc.Task;
            frm.Item = frm.TableProperty;
            frm.User = UserName;
            frm.Domain = Lc.Domain;
            frm.DNS = Lc.DNS;
            frm.AId = Acc.IdAccount;
            frm.ShowDialog();
            frm.Dispose();
            if (FKomuBook.Selected)
            {
                tBDocBlank.Text=FKomuBook.Result1;
            }
        }
        /// <summary>
        /// Saves or loads a whole document template: all ten text fields and the feminine flag go
        /// out through FKomuBook, and come back with the template name from ListSelected.
        /// </summary>
        private void bDocTpl_Click(object sender, EventArgs e)
        {
            FKomuBook.CResult1 = cBDocKomuFem.Checked;
            FKomuBook.Result1 = tBDocKomuFIO.Text;
            FKomuBook.Result2 = tBDocKomuFam.Text;
            FKomuBook.Result3 = tBDocKomuNam.Text;
            FKomuBook.Result4 = tBDocKomuOtc.Text;
            FKomuBook.Result5 = tBDocKomuDolg.Text;
            FKomuBook.Result6 = tBDocAbout.Text;
            FKomuBook.Result7 = tBDocText.Text;
            FKomuBook.Result8 = tBDocumentPodpDolg.Text;
            FKomuBook.Result9 = tBDocumentPodpFIO.Text;
            FKomuBook.Result10 = tBDocumentIsp.Text;

            FKomuBook frm = new FKomuBook();
            frm.ClassSQL = clSQL;
            frm.ClassLog = Lg;
            frm.IP = Acc.IP;
            frm.MaskIPx = Acc.Mask.IP;
            frm.MaskDomain = Acc.Mask.Domain;
            frm.MaskDNS = Acc.Mask.DNS;
            frm.MaskUser = Acc.Mask.User;
            frm.Title = "Персональный справочник шаблонов документов";
            frm.Table = "DictList";
            frm.TableProperty = "DictTpl";
            frm.Task = Lc.Task;
            frm.Item = frm.TableProperty;
            frm.TablePropertyFields= new Dictionary<string, string>
            {
                { "CRes1", "жен." },
                { "Res1", "Кому ФИО(дп)" },
                { "Res2", "Фамилия (ип)" },
                { "Res3", "Имя (ип)" },
                { "Res4", "Отчество (ип)" },
                { "Res5", "Должность(дп)" },
                { "Res6", "Аннотация" },
                { "Res7", "Содержание" },
                { "Res8", "Подп. должн." },
                { "Res9", "Подп. ФИО" },
                { "Res10", "Исполнитель" }
            };
            frm.User = UserName;
            frm.Domain = Lc.Domain;
            frm.DNS = Lc.DNS;
            frm.AId = Acc.IdAccount;
            frm.ShowDialog();
            frm.Dispose();

            if (FKomuBook.Selected)
            {
                tBDocTpl.Text = FKomuBook.ListSelected;
                cBDocKomuFem.Checked = FKomuBook.CResult1;
                tBDocKomuFIO.Text = FKomuBook.Result1;
                tBDocKomuFam.Text = FKomuBook.Result2;
                tBDocKomuNam.Text = FKomuBook.Result3;
                tBDocKomuOtc.Text = FKomuBook.Result4;
                tBDocKomuDolg.Text = FKomuBook.Result5;
                tBDocAbout.Text = FKomuBook.Result6;
                tBDocText.Text = FKomuBook.Result7;
                tBDocumentPodpDolg.Text = FKomuBook.Result8;
                tBDocumentPodpFIO.Text = FKomuBook.Result9;
                tBDocumentIsp.Text = FKomuBook.Result10;
            }
        }

        private void bDocIspIDef_Click(object sender, EventArgs e)
        {
            // Resets the executor fields from the current account.
            Account2Isp();
        }

        /// <summary>
        /// Opens the signer dictionary with the current signer name and position and writes back
        /// the chosen pair.
        /// </summary>
        private void bDocPodp_Click(object sender, EventArgs e)
        {
            FKomuBook.Result1 = tBDocumentPodpFIO.Text;
            FKomuBook.Result2 = tBDocumentPodpDolg.Text;

            FKomuBook frm = new FKomuBook();
            frm.ClassSQL = clSQL;
            frm.ClassLog = Lg;
            frm.IP = Acc.IP;
            frm.MaskIPx = Acc.Mask.IP;
            frm.MaskDomain = Acc.Mask.Domain;
            frm.MaskDNS = Acc.Mask.DNS;
            frm.MaskUser = Acc.Mask.User;
            frm.Title = "Персональный справочник подписантов документов";
            frm.Table = "DictList";
            frm.TableProperty = "DictPodp";
            frm.Task = Lc.Task;
            frm.Item = frm.TableProperty;
            frm.TablePropertyFields = new Dictionary<string, string>
            {
                { "Res1", "Ф.И.О.(им.п.)" },
                { "Res2", "Должн.(им.п.)" }
            };
            frm.User = UserName;
            frm.Domain = Lc.Domain;
            frm.DNS = Lc.DNS;
            frm.AId = Acc.IdAccount;
            frm.ShowDialog();
            frm.Dispose();

            if (FKomuBook.Selected)
            {
                tBDocumentPodpFIO.Text = FKomuBook.Result1;
                tBDocumentPodpDolg.Text = FKomuBook.Result2;
            }
        }

        // Нумератор исходящей корреспонденции
        private void bNumOut_Click(object sender, EventArgs e)
        {

            string pth = tBAccDocFolder.Text.Trim();
            // An empty folder setting falls back to a "Письма" subfolder of the application's
            // startup folder; bDocumentFolder_Click uses the same rule.
            pth = pth.Length > 0 ? pth : Lb.PathEndSlash(System.Windows.Forms.Application.StartupPath, true) + "Письма\\";
            // The number is computed from the "*.docx" files only; prefixes end at "_" and ranges
            // are split by '-'.
            tBDocumentNumOut.Text =Convert.ToString(GetOutNum(pth, "*.docx", "_", '-'));
        }
        // Возвращает следующий доступный номер исходящего документа
        private int GetOutNum(string sPath, string sPattern = "", string sNumberDivider = "_", char sNumbersDivider = '-')
        {
            int res = 0;
            int position, v;
            string str;
            // A missing folder yields no files, so the method returns 1.
            String[] files = Directory.Exists(sPath) ? Directory.GetFiles(sPath, sPattern) : new String[0];
            foreach (string s in files)
            {
                str=Path.GetFileName(s);
                // Only the part before the first divider counts. Names with no divider, or a
                // divider at position 0, are skipped.
                position = str.IndexOf(sNumberDivider);
                if (position > 0) { str = str.Substring(0, position);

                    try 
                    {
                        position = str.IndexOf(sNumbersDivider);
                        // A prefix such as "15-17" is split on the range divider and its largest
                        // part wins, giving 17. A non-numeric part is skipped by the inner catch.
                        if (position > 0)
                        {
                            string[] ss=str.Split(sNumbersDivider);
                            for(position=0;position<ss.Length;position++)
                            {
                                try { v = Convert.ToInt32(ss[position]); if (res < v) { res = v; }; } catch { }
                            }
                        }
                        else
                        {
                            // A plain prefix such as "12" from "12_letter.docx" gives 12. A
                            // non-numeric prefix throws and is ignored by the outer catch.
                            v = Convert.ToInt32(str);
                            if (res < v) { res = v; }
                        }

                    }
                    catch { }
                }
            }
            // One more than the largest number found, so an empty folder or one with no numbered
            // names gives 1.
            return res + 1;
        }

        private void timerKM_Tick(object sender, EventArgs e)
        {
        }

        private void tBAccDocFolder_TextChanged_1(object sender, EventArgs e)
        {
            // Any edit of the folder path marks the settings as changed by enabling the save
            // button.
            bPropSave.Enabled = true;
        }

        private void bAccDocFolder_Click(object sender, EventArgs e)
        {
            // The chosen path replaces the text, which in turn enables saving through the
            // TextChanged handler.
            DialogResult result = folderBrowserDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                tBAccDocFolder.Text = folderBrowserDialog1.SelectedPath;
            }

        }

        private void bDocBlankFile_Click(object sender, EventArgs e)
        {
            // Limits the list to Word documents and templates, with an all-files option.
            openFileDialog1.Filter = "Шаблоны (Word)|*.docx;*.doc;*.docm;*.dot|Все файлы|*.*";
            DialogResult result = openFileDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                tBDocBlank.Text = openFileDialog1.FileName;
            }

        }

        private void bDocumentFolder_Click(object sender, EventArgs e)
        {
            string pth = tBAccDocFolder.Text.Trim();
            pth = pth.Length > 0 ? pth : Lb.PathEndSlash(System.Windows.Forms.Application.StartupPath, true) + "Письма\\";
            // Opens the letters folder through Lb.Explorer, falling back to the default folder as
            // the numbering does.
            Lb.Explorer(pth);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose call, not during
            // finalization, before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
