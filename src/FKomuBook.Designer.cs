namespace TeleStat {

    partial class FKomuBook {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FKomuBook));
            this.bCancel = new System.Windows.Forms.Button();
            this.bSelect = new System.Windows.Forms.Button();
            this.gBList = new System.Windows.Forms.GroupBox();
            this.bListUpLeft = new System.Windows.Forms.Button();
            this.bListDownRight = new System.Windows.Forms.Button();
            this.bListCreate = new System.Windows.Forms.Button();
            this.bListSave = new System.Windows.Forms.Button();
            this.bListDelete = new System.Windows.Forms.Button();
            this.bListUp = new System.Windows.Forms.Button();
            this.bListDown = new System.Windows.Forms.Button();
            this.bListUpdate = new System.Windows.Forms.Button();
            this.bListExpandAll = new System.Windows.Forms.Button();
            this.bListCollapseAll = new System.Windows.Forms.Button();
            this.tBList = new System.Windows.Forms.TextBox();
            this.tVList = new System.Windows.Forms.TreeView();
            this.cBEdit = new System.Windows.Forms.CheckBox();
            this.gBRes = new System.Windows.Forms.GroupBox();
            this.tBRes10 = new System.Windows.Forms.TextBox();
            this.lRes10 = new System.Windows.Forms.Label();
            this.tBRes9 = new System.Windows.Forms.TextBox();
            this.lRes9 = new System.Windows.Forms.Label();
            this.tBRes8 = new System.Windows.Forms.TextBox();
            this.lRes8 = new System.Windows.Forms.Label();
            this.tBRes7 = new System.Windows.Forms.TextBox();
            this.lRes7 = new System.Windows.Forms.Label();
            this.tBRes6 = new System.Windows.Forms.TextBox();
            this.lRes6 = new System.Windows.Forms.Label();
            this.tBRes5 = new System.Windows.Forms.TextBox();
            this.lRes5 = new System.Windows.Forms.Label();
            this.tBRes4 = new System.Windows.Forms.TextBox();
            this.lRes4 = new System.Windows.Forms.Label();
            this.tBRes3 = new System.Windows.Forms.TextBox();
            this.lRes3 = new System.Windows.Forms.Label();
            this.bResPaste = new System.Windows.Forms.Button();
            this.tBRes2 = new System.Windows.Forms.TextBox();
            this.lRes2 = new System.Windows.Forms.Label();
            this.cBRes1 = new System.Windows.Forms.CheckBox();
            this.tBRes1 = new System.Windows.Forms.TextBox();
            this.lRes1 = new System.Windows.Forms.Label();
            this.gBList.SuspendLayout();
            this.gBRes.SuspendLayout();
            this.SuspendLayout();
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.Location = new System.Drawing.Point(557, 482);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 0;
            this.bCancel.Text = "Отмена";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bSelect
            // 
            this.bSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSelect.Location = new System.Drawing.Point(476, 482);
            this.bSelect.Name = "bSelect";
            this.bSelect.Size = new System.Drawing.Size(75, 23);
            this.bSelect.TabIndex = 1;
            this.bSelect.Text = "Выбрать";
            this.bSelect.UseVisualStyleBackColor = true;
            this.bSelect.Click += new System.EventHandler(this.bSelect_Click);
            // 
            // gBList
            // 
            this.gBList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gBList.Controls.Add(this.bListUpLeft);
            this.gBList.Controls.Add(this.bListDownRight);
            this.gBList.Controls.Add(this.bListCreate);
            this.gBList.Controls.Add(this.bListSave);
            this.gBList.Controls.Add(this.bListDelete);
            this.gBList.Controls.Add(this.bListUp);
            this.gBList.Controls.Add(this.bListDown);
            this.gBList.Controls.Add(this.bListUpdate);
            this.gBList.Controls.Add(this.bListExpandAll);
            this.gBList.Controls.Add(this.bListCollapseAll);
            this.gBList.Controls.Add(this.tBList);
            this.gBList.Controls.Add(this.tVList);
            this.gBList.Location = new System.Drawing.Point(3, 4);
            this.gBList.Name = "gBList";
            this.gBList.Size = new System.Drawing.Size(295, 476);
            this.gBList.TabIndex = 2;
            this.gBList.TabStop = false;
            this.gBList.Text = "Оглавление";
            // 
            // bListUpLeft
            // 
            this.bListUpLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bListUpLeft.Enabled = false;
            this.bListUpLeft.Image = ((System.Drawing.Image)(resources.GetObject("bListUpLeft.Image")));
            this.bListUpLeft.Location = new System.Drawing.Point(101, 12);
            this.bListUpLeft.Margin = new System.Windows.Forms.Padding(0);
            this.bListUpLeft.Name = "bListUpLeft";
            this.bListUpLeft.Size = new System.Drawing.Size(22, 22);
            this.bListUpLeft.TabIndex = 43;
            this.bListUpLeft.UseVisualStyleBackColor = true;
            this.bListUpLeft.Click += new System.EventHandler(this.bListUpLeft_Click);
            // 
            // bListDownRight
            // 
            this.bListDownRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bListDownRight.Enabled = false;
            this.bListDownRight.Image = ((System.Drawing.Image)(resources.GetObject("bListDownRight.Image")));
            this.bListDownRight.Location = new System.Drawing.Point(166, 12);
            this.bListDownRight.Margin = new System.Windows.Forms.Padding(0);
            this.bListDownRight.Name = "bListDownRight";
            this.bListDownRight.Size = new System.Drawing.Size(22, 22);
            this.bListDownRight.TabIndex = 42;
            this.bListDownRight.UseVisualStyleBackColor = true;
            this.bListDownRight.Click += new System.EventHandler(this.bListDownRight_Click);
            // 
            // bListCreate
            // 
            this.bListCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bListCreate.Enabled = false;
            this.bListCreate.Image = ((System.Drawing.Image)(resources.GetObject("bListCreate.Image")));
            this.bListCreate.Location = new System.Drawing.Point(266, 449);
            this.bListCreate.Name = "bListCreate";
            this.bListCreate.Size = new System.Drawing.Size(24, 24);
            this.bListCreate.TabIndex = 41;
            this.bListCreate.UseVisualStyleBackColor = true;
            this.bListCreate.Click += new System.EventHandler(this.bListCreate_Click);
            // 
            // bListSave
            // 
            this.bListSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bListSave.Enabled = false;
            this.bListSave.Image = global::TeleStat.Properties.Resources.save16;
            this.bListSave.Location = new System.Drawing.Point(240, 449);
            this.bListSave.Name = "bListSave";
            this.bListSave.Size = new System.Drawing.Size(24, 24);
            this.bListSave.TabIndex = 40;
            this.bListSave.UseVisualStyleBackColor = true;
            this.bListSave.Click += new System.EventHandler(this.bListSave_Click);
            // 
            // bListDelete
            // 
            this.bListDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bListDelete.Enabled = false;
            this.bListDelete.Image = ((System.Drawing.Image)(resources.GetObject("bListDelete.Image")));
            this.bListDelete.Location = new System.Drawing.Point(212, 11);
            this.bListDelete.Name = "bListDelete";
            this.bListDelete.Size = new System.Drawing.Size(24, 24);
            this.bListDelete.TabIndex = 39;
            this.bListDelete.UseVisualStyleBackColor = true;
            this.bListDelete.Click += new System.EventHandler(this.bListDelete_Click);
            // 
            // bListUp
            // 
            this.bListUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bListUp.Enabled = false;
            this.bListUp.Image = ((System.Drawing.Image)(resources.GetObject("bListUp.Image")));
            this.bListUp.Location = new System.Drawing.Point(123, 12);
            this.bListUp.Margin = new System.Windows.Forms.Padding(0);
            this.bListUp.Name = "bListUp";
            this.bListUp.Size = new System.Drawing.Size(22, 22);
            this.bListUp.TabIndex = 38;
            this.bListUp.UseVisualStyleBackColor = true;
            this.bListUp.Click += new System.EventHandler(this.bListUp_Click);
            // 
            // bListDown
            // 
            this.bListDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bListDown.Enabled = false;
            this.bListDown.Image = ((System.Drawing.Image)(resources.GetObject("bListDown.Image")));
            this.bListDown.Location = new System.Drawing.Point(144, 12);
            this.bListDown.Margin = new System.Windows.Forms.Padding(0);
            this.bListDown.Name = "bListDown";
            this.bListDown.Size = new System.Drawing.Size(22, 22);
            this.bListDown.TabIndex = 37;
            this.bListDown.UseVisualStyleBackColor = true;
            this.bListDown.Click += new System.EventHandler(this.bListDown_Click);
            // 
            // bListUpdate
            // 
            this.bListUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bListUpdate.Image = global::TeleStat.Properties.Resources.arrow_cycle16;
            this.bListUpdate.Location = new System.Drawing.Point(265, 11);
            this.bListUpdate.Name = "bListUpdate";
            this.bListUpdate.Size = new System.Drawing.Size(24, 24);
            this.bListUpdate.TabIndex = 36;
            this.bListUpdate.UseVisualStyleBackColor = true;
            this.bListUpdate.Click += new System.EventHandler(this.bListUpdate_Click);
            // 
            // bListExpandAll
            // 
            this.bListExpandAll.Image = global::TeleStat.Properties.Resources.bullet_toggle_minus;
            this.bListExpandAll.Location = new System.Drawing.Point(6, 14);
            this.bListExpandAll.Margin = new System.Windows.Forms.Padding(0);
            this.bListExpandAll.Name = "bListExpandAll";
            this.bListExpandAll.Size = new System.Drawing.Size(22, 22);
            this.bListExpandAll.TabIndex = 35;
            this.bListExpandAll.UseVisualStyleBackColor = true;
            this.bListExpandAll.Click += new System.EventHandler(this.bListExpandAll_Click);
            // 
            // bListCollapseAll
            // 
            this.bListCollapseAll.Image = global::TeleStat.Properties.Resources.bullet_toggle_plus16;
            this.bListCollapseAll.Location = new System.Drawing.Point(27, 14);
            this.bListCollapseAll.Margin = new System.Windows.Forms.Padding(0);
            this.bListCollapseAll.Name = "bListCollapseAll";
            this.bListCollapseAll.Size = new System.Drawing.Size(22, 22);
            this.bListCollapseAll.TabIndex = 34;
            this.bListCollapseAll.UseVisualStyleBackColor = true;
            this.bListCollapseAll.Click += new System.EventHandler(this.bListCollapseAll_Click);
            // 
            // tBList
            // 
            this.tBList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBList.BackColor = System.Drawing.Color.Honeydew;
            this.tBList.Location = new System.Drawing.Point(6, 451);
            this.tBList.Name = "tBList";
            this.tBList.Size = new System.Drawing.Size(228, 20);
            this.tBList.TabIndex = 1;
            this.tBList.TextChanged += new System.EventHandler(this.tBList_TextChanged);
            // 
            // tVList
            // 
            this.tVList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tVList.BackColor = System.Drawing.Color.Ivory;
            this.tVList.Location = new System.Drawing.Point(6, 38);
            this.tVList.Name = "tVList";
            this.tVList.Size = new System.Drawing.Size(283, 407);
            this.tVList.TabIndex = 0;
            this.tVList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVList_AfterSelect);
            // 
            // cBEdit
            // 
            this.cBEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cBEdit.AutoSize = true;
            this.cBEdit.Location = new System.Drawing.Point(9, 486);
            this.cBEdit.Name = "cBEdit";
            this.cBEdit.Size = new System.Drawing.Size(64, 17);
            this.cBEdit.TabIndex = 3;
            this.cBEdit.Text = "редакт.";
            this.cBEdit.UseVisualStyleBackColor = true;
            this.cBEdit.CheckedChanged += new System.EventHandler(this.cBEdit_CheckedChanged);
            // 
            // gBRes
            // 
            this.gBRes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gBRes.Controls.Add(this.tBRes10);
            this.gBRes.Controls.Add(this.lRes10);
            this.gBRes.Controls.Add(this.tBRes9);
            this.gBRes.Controls.Add(this.lRes9);
            this.gBRes.Controls.Add(this.tBRes8);
            this.gBRes.Controls.Add(this.lRes8);
            this.gBRes.Controls.Add(this.tBRes7);
            this.gBRes.Controls.Add(this.lRes7);
            this.gBRes.Controls.Add(this.tBRes6);
            this.gBRes.Controls.Add(this.lRes6);
            this.gBRes.Controls.Add(this.tBRes5);
            this.gBRes.Controls.Add(this.lRes5);
            this.gBRes.Controls.Add(this.tBRes4);
            this.gBRes.Controls.Add(this.lRes4);
            this.gBRes.Controls.Add(this.tBRes3);
            this.gBRes.Controls.Add(this.lRes3);
            this.gBRes.Controls.Add(this.bResPaste);
            this.gBRes.Controls.Add(this.tBRes2);
            this.gBRes.Controls.Add(this.lRes2);
            this.gBRes.Controls.Add(this.cBRes1);
            this.gBRes.Controls.Add(this.tBRes1);
            this.gBRes.Controls.Add(this.lRes1);
            this.gBRes.Location = new System.Drawing.Point(304, 3);
            this.gBRes.Name = "gBRes";
            this.gBRes.Size = new System.Drawing.Size(331, 476);
            this.gBRes.TabIndex = 4;
            this.gBRes.TabStop = false;
            this.gBRes.Text = "Значения";
            // 
            // tBRes10
            // 
            this.tBRes10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBRes10.Location = new System.Drawing.Point(92, 423);
            this.tBRes10.Multiline = true;
            this.tBRes10.Name = "tBRes10";
            this.tBRes10.Size = new System.Drawing.Size(235, 46);
            this.tBRes10.TabIndex = 53;
            this.tBRes10.TextChanged += new System.EventHandler(this.tBRes10_TextChanged);
            // 
            // lRes10
            // 
            this.lRes10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lRes10.AutoSize = true;
            this.lRes10.Location = new System.Drawing.Point(2, 426);
            this.lRes10.Name = "lRes10";
            this.lRes10.Size = new System.Drawing.Size(41, 13);
            this.lRes10.TabIndex = 52;
            this.lRes10.Text = "label10";
            // 
            // tBRes9
            // 
            this.tBRes9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBRes9.Location = new System.Drawing.Point(92, 397);
            this.tBRes9.Name = "tBRes9";
            this.tBRes9.Size = new System.Drawing.Size(235, 20);
            this.tBRes9.TabIndex = 51;
            this.tBRes9.TextChanged += new System.EventHandler(this.tBRes9_TextChanged);
            // 
            // lRes9
            // 
            this.lRes9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lRes9.AutoSize = true;
            this.lRes9.Location = new System.Drawing.Point(2, 400);
            this.lRes9.Name = "lRes9";
            this.lRes9.Size = new System.Drawing.Size(35, 13);
            this.lRes9.TabIndex = 50;
            this.lRes9.Text = "label9";
            // 
            // tBRes8
            // 
            this.tBRes8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBRes8.Location = new System.Drawing.Point(92, 371);
            this.tBRes8.Name = "tBRes8";
            this.tBRes8.Size = new System.Drawing.Size(235, 20);
            this.tBRes8.TabIndex = 49;
            this.tBRes8.TextChanged += new System.EventHandler(this.tBRes8_TextChanged);
            // 
            // lRes8
            // 
            this.lRes8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lRes8.AutoSize = true;
            this.lRes8.Location = new System.Drawing.Point(2, 374);
            this.lRes8.Name = "lRes8";
            this.lRes8.Size = new System.Drawing.Size(35, 13);
            this.lRes8.TabIndex = 48;
            this.lRes8.Text = "label8";
            // 
            // tBRes7
            // 
            this.tBRes7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBRes7.Location = new System.Drawing.Point(92, 243);
            this.tBRes7.Multiline = true;
            this.tBRes7.Name = "tBRes7";
            this.tBRes7.Size = new System.Drawing.Size(235, 122);
            this.tBRes7.TabIndex = 47;
            this.tBRes7.TextChanged += new System.EventHandler(this.tBRes7_TextChanged);
            // 
            // lRes7
            // 
            this.lRes7.AutoSize = true;
            this.lRes7.Location = new System.Drawing.Point(2, 246);
            this.lRes7.Name = "lRes7";
            this.lRes7.Size = new System.Drawing.Size(35, 13);
            this.lRes7.TabIndex = 46;
            this.lRes7.Text = "label7";
            // 
            // tBRes6
            // 
            this.tBRes6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBRes6.Location = new System.Drawing.Point(92, 191);
            this.tBRes6.Multiline = true;
            this.tBRes6.Name = "tBRes6";
            this.tBRes6.Size = new System.Drawing.Size(235, 46);
            this.tBRes6.TabIndex = 45;
            this.tBRes6.TextChanged += new System.EventHandler(this.tBRes6_TextChanged);
            // 
            // lRes6
            // 
            this.lRes6.AutoSize = true;
            this.lRes6.Location = new System.Drawing.Point(2, 194);
            this.lRes6.Name = "lRes6";
            this.lRes6.Size = new System.Drawing.Size(35, 13);
            this.lRes6.TabIndex = 44;
            this.lRes6.Text = "label6";
            // 
            // tBRes5
            // 
            this.tBRes5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBRes5.Location = new System.Drawing.Point(92, 139);
            this.tBRes5.Multiline = true;
            this.tBRes5.Name = "tBRes5";
            this.tBRes5.Size = new System.Drawing.Size(235, 46);
            this.tBRes5.TabIndex = 43;
            this.tBRes5.TextChanged += new System.EventHandler(this.tBRes5_TextChanged);
            // 
            // lRes5
            // 
            this.lRes5.AutoSize = true;
            this.lRes5.Location = new System.Drawing.Point(2, 142);
            this.lRes5.Name = "lRes5";
            this.lRes5.Size = new System.Drawing.Size(35, 13);
            this.lRes5.TabIndex = 42;
            this.lRes5.Text = "label5";
            // 
            // tBRes4
            // 
            this.tBRes4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBRes4.Location = new System.Drawing.Point(92, 113);
            this.tBRes4.Name = "tBRes4";
            this.tBRes4.Size = new System.Drawing.Size(235, 20);
            this.tBRes4.TabIndex = 41;
            this.tBRes4.TextChanged += new System.EventHandler(this.tBRes4_TextChanged);
            // 
            // lRes4
            // 
            this.lRes4.AutoSize = true;
            this.lRes4.Location = new System.Drawing.Point(2, 116);
            this.lRes4.Name = "lRes4";
            this.lRes4.Size = new System.Drawing.Size(35, 13);
            this.lRes4.TabIndex = 40;
            this.lRes4.Text = "label4";
            // 
            // tBRes3
            // 
            this.tBRes3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBRes3.Location = new System.Drawing.Point(92, 87);
            this.tBRes3.Name = "tBRes3";
            this.tBRes3.Size = new System.Drawing.Size(235, 20);
            this.tBRes3.TabIndex = 39;
            this.tBRes3.TextChanged += new System.EventHandler(this.tBRes3_TextChanged);
            // 
            // lRes3
            // 
            this.lRes3.AutoSize = true;
            this.lRes3.Location = new System.Drawing.Point(2, 90);
            this.lRes3.Name = "lRes3";
            this.lRes3.Size = new System.Drawing.Size(35, 13);
            this.lRes3.TabIndex = 38;
            this.lRes3.Text = "label3";
            // 
            // bResPaste
            // 
            this.bResPaste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bResPaste.Image = ((System.Drawing.Image)(resources.GetObject("bResPaste.Image")));
            this.bResPaste.Location = new System.Drawing.Point(6, 446);
            this.bResPaste.Name = "bResPaste";
            this.bResPaste.Size = new System.Drawing.Size(24, 24);
            this.bResPaste.TabIndex = 37;
            this.bResPaste.UseVisualStyleBackColor = true;
            this.bResPaste.Click += new System.EventHandler(this.bResPaste_Click);
            // 
            // tBRes2
            // 
            this.tBRes2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBRes2.Location = new System.Drawing.Point(92, 61);
            this.tBRes2.Name = "tBRes2";
            this.tBRes2.Size = new System.Drawing.Size(235, 20);
            this.tBRes2.TabIndex = 4;
            this.tBRes2.TextChanged += new System.EventHandler(this.tBRes2_TextChanged);
            // 
            // lRes2
            // 
            this.lRes2.AutoSize = true;
            this.lRes2.Location = new System.Drawing.Point(2, 64);
            this.lRes2.Name = "lRes2";
            this.lRes2.Size = new System.Drawing.Size(35, 13);
            this.lRes2.TabIndex = 3;
            this.lRes2.Text = "label2";
            // 
            // cBRes1
            // 
            this.cBRes1.AutoSize = true;
            this.cBRes1.Location = new System.Drawing.Point(92, 12);
            this.cBRes1.Name = "cBRes1";
            this.cBRes1.Size = new System.Drawing.Size(80, 17);
            this.cBRes1.TabIndex = 2;
            this.cBRes1.Text = "checkBox1";
            this.cBRes1.UseVisualStyleBackColor = true;
            this.cBRes1.CheckedChanged += new System.EventHandler(this.cBRes1_CheckedChanged);
            // 
            // tBRes1
            // 
            this.tBRes1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBRes1.Location = new System.Drawing.Point(92, 35);
            this.tBRes1.Name = "tBRes1";
            this.tBRes1.Size = new System.Drawing.Size(235, 20);
            this.tBRes1.TabIndex = 1;
            this.tBRes1.TextChanged += new System.EventHandler(this.tBRes1_TextChanged);
            // 
            // lRes1
            // 
            this.lRes1.AutoSize = true;
            this.lRes1.Location = new System.Drawing.Point(2, 38);
            this.lRes1.Name = "lRes1";
            this.lRes1.Size = new System.Drawing.Size(35, 13);
            this.lRes1.TabIndex = 0;
            this.lRes1.Text = "label1";
            // 
            // FKomuBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 510);
            this.Controls.Add(this.gBRes);
            this.Controls.Add(this.cBEdit);
            this.Controls.Add(this.gBList);
            this.Controls.Add(this.bSelect);
            this.Controls.Add(this.bCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FKomuBook";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Справочник";
            this.Shown += new System.EventHandler(this.FKomuBook_Shown);
            this.gBList.ResumeLayout(false);
            this.gBList.PerformLayout();
            this.gBRes.ResumeLayout(false);
            this.gBRes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bSelect;
        private System.Windows.Forms.GroupBox gBList;
        private System.Windows.Forms.TextBox tBList;
        private System.Windows.Forms.TreeView tVList;
        private System.Windows.Forms.Button bListUp;
        private System.Windows.Forms.Button bListDown;
        private System.Windows.Forms.Button bListUpdate;
        private System.Windows.Forms.Button bListExpandAll;
        private System.Windows.Forms.Button bListCollapseAll;
        private System.Windows.Forms.Button bListDelete;
        private System.Windows.Forms.Button bListSave;
        private System.Windows.Forms.Button bListCreate;
        private System.Windows.Forms.CheckBox cBEdit;
        private System.Windows.Forms.Button bListUpLeft;
        private System.Windows.Forms.Button bListDownRight;
        private System.Windows.Forms.GroupBox gBRes;
        private System.Windows.Forms.TextBox tBRes1;
        private System.Windows.Forms.Label lRes1;
        private System.Windows.Forms.TextBox tBRes2;
        private System.Windows.Forms.Label lRes2;
        private System.Windows.Forms.CheckBox cBRes1;
        private System.Windows.Forms.Button bResPaste;
        private System.Windows.Forms.TextBox tBRes10;
        private System.Windows.Forms.Label lRes10;
        private System.Windows.Forms.TextBox tBRes9;
        private System.Windows.Forms.Label lRes9;
        private System.Windows.Forms.TextBox tBRes8;
        private System.Windows.Forms.Label lRes8;
        private System.Windows.Forms.TextBox tBRes7;
        private System.Windows.Forms.Label lRes7;
        private System.Windows.Forms.TextBox tBRes6;
        private System.Windows.Forms.Label lRes6;
        private System.Windows.Forms.TextBox tBRes5;
        private System.Windows.Forms.Label lRes5;
        private System.Windows.Forms.TextBox tBRes4;
        private System.Windows.Forms.Label lRes4;
        private System.Windows.Forms.TextBox tBRes3;
        private System.Windows.Forms.Label lRes3;
    }
}
