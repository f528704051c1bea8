namespace ChoiwaruPlayer
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.choiwaruWMP = new AxWMPLib.AxWindowsMediaPlayer();
            this.btPlay = new System.Windows.Forms.Button();
            this.btStop = new System.Windows.Forms.Button();
            this.textSongCount = new System.Windows.Forms.TextBox();
            this.texTimer = new System.Windows.Forms.Timer(this.components);
            this.textMsg = new System.Windows.Forms.TextBox();
            this.btMsgSend = new System.Windows.Forms.Button();
            this.textTime = new System.Windows.Forms.TextBox();
            this.textTrack = new System.Windows.Forms.TextBox();
            this.btPrev = new System.Windows.Forms.Button();
            this.btNext = new System.Windows.Forms.Button();
            this.btRoot = new System.Windows.Forms.Button();
            this.btMain = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numLife = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.groupStyle = new System.Windows.Forms.GroupBox();
            this.radioML = new System.Windows.Forms.RadioButton();
            this.radioC = new System.Windows.Forms.RadioButton();
            this.radioMR = new System.Windows.Forms.RadioButton();
            this.groupColor = new System.Windows.Forms.GroupBox();
            this.rdCoBlue = new System.Windows.Forms.RadioButton();
            this.rdCoGreen = new System.Windows.Forms.RadioButton();
            this.rdCoRed = new System.Windows.Forms.RadioButton();
            this.rdCoBlack = new System.Windows.Forms.RadioButton();
            this.rdCoWhite = new System.Windows.Forms.RadioButton();
            this.groupSize = new System.Windows.Forms.GroupBox();
            this.rdSizeL = new System.Windows.Forms.RadioButton();
            this.rdSizeM = new System.Windows.Forms.RadioButton();
            this.rdSizeS = new System.Windows.Forms.RadioButton();
            this.groupPos = new System.Windows.Forms.GroupBox();
            this.rdVposManual = new System.Windows.Forms.RadioButton();
            this.rdVposAuto = new System.Windows.Forms.RadioButton();
            this.btPause = new System.Windows.Forms.Button();
            this.textDPass = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.listBoxMsg = new System.Windows.Forms.ListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btDel = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.groupSMode = new System.Windows.Forms.GroupBox();
            this.btWrite = new System.Windows.Forms.Button();
            this.btRead = new System.Windows.Forms.Button();
            this.radioLocal = new System.Windows.Forms.RadioButton();
            this.radioHost = new System.Windows.Forms.RadioButton();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.checkBoxMove = new System.Windows.Forms.CheckBox();
            this.checkBoxVisible = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.choiwaruWMP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLife)).BeginInit();
            this.groupStyle.SuspendLayout();
            this.groupColor.SuspendLayout();
            this.groupSize.SuspendLayout();
            this.groupPos.SuspendLayout();
            this.groupSMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // choiwaruWMP
            // 
            this.choiwaruWMP.Enabled = true;
            this.choiwaruWMP.Location = new System.Drawing.Point(1, 1);
            this.choiwaruWMP.Name = "choiwaruWMP";
            this.choiwaruWMP.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("choiwaruWMP.OcxState")));
            this.choiwaruWMP.Size = new System.Drawing.Size(720, 480);
            this.choiwaruWMP.TabIndex = 0;
            this.choiwaruWMP.CdromMediaChange += new AxWMPLib._WMPOCXEvents_CdromMediaChangeEventHandler(this.choiwaruWMP_CdromMediaChange);
            // 
            // btPlay
            // 
            this.btPlay.Font = new System.Drawing.Font("Webdings", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btPlay.Location = new System.Drawing.Point(749, 535);
            this.btPlay.Name = "btPlay";
            this.btPlay.Size = new System.Drawing.Size(56, 34);
            this.btPlay.TabIndex = 1;
            this.btPlay.Text = "4";
            this.btPlay.UseVisualStyleBackColor = true;
            this.btPlay.Click += new System.EventHandler(this.btPlay_Click);
            // 
            // btStop
            // 
            this.btStop.Font = new System.Drawing.Font("Webdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btStop.Location = new System.Drawing.Point(708, 535);
            this.btStop.Name = "btStop";
            this.btStop.Size = new System.Drawing.Size(35, 34);
            this.btStop.TabIndex = 2;
            this.btStop.Text = "<";
            this.btStop.UseVisualStyleBackColor = true;
            this.btStop.Click += new System.EventHandler(this.btStop_Click);
            // 
            // textSongCount
            // 
            this.textSongCount.BackColor = System.Drawing.Color.White;
            this.textSongCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textSongCount.Location = new System.Drawing.Point(829, 12);
            this.textSongCount.Name = "textSongCount";
            this.textSongCount.ReadOnly = true;
            this.textSongCount.Size = new System.Drawing.Size(49, 19);
            this.textSongCount.TabIndex = 3;
            this.textSongCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // texTimer
            // 
            this.texTimer.Enabled = true;
            this.texTimer.Interval = 10;
            this.texTimer.Tick += new System.EventHandler(this.texTimer_Tick);
            // 
            // textMsg
            // 
            this.textMsg.Location = new System.Drawing.Point(14, 502);
            this.textMsg.MaxLength = 127;
            this.textMsg.Name = "textMsg";
            this.textMsg.Size = new System.Drawing.Size(456, 19);
            this.textMsg.TabIndex = 4;
            // 
            // btMsgSend
            // 
            this.btMsgSend.Location = new System.Drawing.Point(523, 500);
            this.btMsgSend.Name = "btMsgSend";
            this.btMsgSend.Size = new System.Drawing.Size(51, 23);
            this.btMsgSend.TabIndex = 5;
            this.btMsgSend.Text = "書込み";
            this.btMsgSend.UseVisualStyleBackColor = true;
            this.btMsgSend.Click += new System.EventHandler(this.btMsgSend_Click);
            // 
            // textTime
            // 
            this.textTime.BackColor = System.Drawing.Color.White;
            this.textTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textTime.Location = new System.Drawing.Point(811, 62);
            this.textTime.Name = "textTime";
            this.textTime.ReadOnly = true;
            this.textTime.Size = new System.Drawing.Size(67, 19);
            this.textTime.TabIndex = 6;
            this.textTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textTrack
            // 
            this.textTrack.BackColor = System.Drawing.Color.White;
            this.textTrack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textTrack.Location = new System.Drawing.Point(830, 37);
            this.textTrack.Name = "textTrack";
            this.textTrack.ReadOnly = true;
            this.textTrack.Size = new System.Drawing.Size(48, 19);
            this.textTrack.TabIndex = 7;
            this.textTrack.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btPrev
            // 
            this.btPrev.Font = new System.Drawing.Font("Webdings", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btPrev.Location = new System.Drawing.Point(673, 535);
            this.btPrev.Name = "btPrev";
            this.btPrev.Size = new System.Drawing.Size(29, 34);
            this.btPrev.TabIndex = 8;
            this.btPrev.Text = "9";
            this.btPrev.UseVisualStyleBackColor = true;
            this.btPrev.Click += new System.EventHandler(this.btPrev_Click);
            // 
            // btNext
            // 
            this.btNext.Font = new System.Drawing.Font("Webdings", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btNext.Location = new System.Drawing.Point(852, 535);
            this.btNext.Name = "btNext";
            this.btNext.Size = new System.Drawing.Size(29, 34);
            this.btNext.TabIndex = 9;
            this.btNext.Text = ":";
            this.btNext.UseVisualStyleBackColor = true;
            this.btNext.Click += new System.EventHandler(this.btNext_Click);
            // 
            // btRoot
            // 
            this.btRoot.Location = new System.Drawing.Point(673, 506);
            this.btRoot.Name = "btRoot";
            this.btRoot.Size = new System.Drawing.Size(102, 23);
            this.btRoot.TabIndex = 10;
            this.btRoot.Text = "タイトルメニュー";
            this.btRoot.UseVisualStyleBackColor = true;
            this.btRoot.Click += new System.EventHandler(this.btRoot_Click);
            // 
            // btMain
            // 
            this.btMain.Location = new System.Drawing.Point(781, 506);
            this.btMain.Name = "btMain";
            this.btMain.Size = new System.Drawing.Size(100, 23);
            this.btMain.TabIndex = 11;
            this.btMain.Text = "トップメニュー";
            this.btMain.UseVisualStyleBackColor = true;
            this.btMain.Click += new System.EventHandler(this.btMain_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(752, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "再生中トラック";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(752, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "経過時間";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(752, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "全トラック数";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(12, 487);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "コメント";
            // 
            // numLife
            // 
            this.numLife.Location = new System.Drawing.Point(524, 544);
            this.numLife.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numLife.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLife.Name = "numLife";
            this.numLife.Size = new System.Drawing.Size(50, 19);
            this.numLife.TabIndex = 17;
            this.numLife.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numLife.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(523, 527);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 18;
            this.label5.Text = "表示時間";
            // 
            // groupStyle
            // 
            this.groupStyle.BackColor = System.Drawing.Color.Transparent;
            this.groupStyle.Controls.Add(this.radioML);
            this.groupStyle.Controls.Add(this.radioC);
            this.groupStyle.Controls.Add(this.radioMR);
            this.groupStyle.Location = new System.Drawing.Point(155, 527);
            this.groupStyle.Name = "groupStyle";
            this.groupStyle.Size = new System.Drawing.Size(137, 41);
            this.groupStyle.TabIndex = 19;
            this.groupStyle.TabStop = false;
            this.groupStyle.Text = "表示方法";
            // 
            // radioML
            // 
            this.radioML.AutoSize = true;
            this.radioML.Location = new System.Drawing.Point(14, 17);
            this.radioML.Name = "radioML";
            this.radioML.Size = new System.Drawing.Size(35, 16);
            this.radioML.TabIndex = 2;
            this.radioML.Text = "→";
            this.radioML.UseVisualStyleBackColor = true;
            // 
            // radioC
            // 
            this.radioC.AutoSize = true;
            this.radioC.Location = new System.Drawing.Point(55, 17);
            this.radioC.Name = "radioC";
            this.radioC.Size = new System.Drawing.Size(35, 16);
            this.radioC.TabIndex = 1;
            this.radioC.Text = "・・";
            this.radioC.UseVisualStyleBackColor = true;
            // 
            // radioMR
            // 
            this.radioMR.AutoSize = true;
            this.radioMR.Checked = true;
            this.radioMR.Location = new System.Drawing.Point(96, 17);
            this.radioMR.Name = "radioMR";
            this.radioMR.Size = new System.Drawing.Size(35, 16);
            this.radioMR.TabIndex = 0;
            this.radioMR.TabStop = true;
            this.radioMR.Text = "←";
            this.radioMR.UseVisualStyleBackColor = true;
            // 
            // groupColor
            // 
            this.groupColor.BackColor = System.Drawing.Color.Transparent;
            this.groupColor.Controls.Add(this.rdCoBlue);
            this.groupColor.Controls.Add(this.rdCoGreen);
            this.groupColor.Controls.Add(this.rdCoRed);
            this.groupColor.Controls.Add(this.rdCoBlack);
            this.groupColor.Controls.Add(this.rdCoWhite);
            this.groupColor.Location = new System.Drawing.Point(298, 527);
            this.groupColor.Name = "groupColor";
            this.groupColor.Size = new System.Drawing.Size(219, 41);
            this.groupColor.TabIndex = 20;
            this.groupColor.TabStop = false;
            this.groupColor.Text = "表示色";
            // 
            // rdCoBlue
            // 
            this.rdCoBlue.AutoSize = true;
            this.rdCoBlue.Location = new System.Drawing.Point(178, 18);
            this.rdCoBlue.Name = "rdCoBlue";
            this.rdCoBlue.Size = new System.Drawing.Size(35, 16);
            this.rdCoBlue.TabIndex = 4;
            this.rdCoBlue.TabStop = true;
            this.rdCoBlue.Text = "青";
            this.rdCoBlue.UseVisualStyleBackColor = true;
            // 
            // rdCoGreen
            // 
            this.rdCoGreen.AutoSize = true;
            this.rdCoGreen.Location = new System.Drawing.Point(137, 18);
            this.rdCoGreen.Name = "rdCoGreen";
            this.rdCoGreen.Size = new System.Drawing.Size(35, 16);
            this.rdCoGreen.TabIndex = 3;
            this.rdCoGreen.TabStop = true;
            this.rdCoGreen.Text = "緑";
            this.rdCoGreen.UseVisualStyleBackColor = true;
            // 
            // rdCoRed
            // 
            this.rdCoRed.AutoSize = true;
            this.rdCoRed.Checked = true;
            this.rdCoRed.Location = new System.Drawing.Point(96, 18);
            this.rdCoRed.Name = "rdCoRed";
            this.rdCoRed.Size = new System.Drawing.Size(35, 16);
            this.rdCoRed.TabIndex = 2;
            this.rdCoRed.TabStop = true;
            this.rdCoRed.Text = "赤";
            this.rdCoRed.UseVisualStyleBackColor = true;
            // 
            // rdCoBlack
            // 
            this.rdCoBlack.AutoSize = true;
            this.rdCoBlack.Location = new System.Drawing.Point(55, 18);
            this.rdCoBlack.Name = "rdCoBlack";
            this.rdCoBlack.Size = new System.Drawing.Size(35, 16);
            this.rdCoBlack.TabIndex = 1;
            this.rdCoBlack.TabStop = true;
            this.rdCoBlack.Text = "黒";
            this.rdCoBlack.UseVisualStyleBackColor = true;
            // 
            // rdCoWhite
            // 
            this.rdCoWhite.AutoSize = true;
            this.rdCoWhite.Location = new System.Drawing.Point(14, 18);
            this.rdCoWhite.Name = "rdCoWhite";
            this.rdCoWhite.Size = new System.Drawing.Size(35, 16);
            this.rdCoWhite.TabIndex = 0;
            this.rdCoWhite.TabStop = true;
            this.rdCoWhite.Text = "白";
            this.rdCoWhite.UseVisualStyleBackColor = true;
            // 
            // groupSize
            // 
            this.groupSize.BackColor = System.Drawing.Color.Transparent;
            this.groupSize.Controls.Add(this.rdSizeL);
            this.groupSize.Controls.Add(this.rdSizeM);
            this.groupSize.Controls.Add(this.rdSizeS);
            this.groupSize.Location = new System.Drawing.Point(14, 527);
            this.groupSize.Name = "groupSize";
            this.groupSize.Size = new System.Drawing.Size(135, 41);
            this.groupSize.TabIndex = 21;
            this.groupSize.TabStop = false;
            this.groupSize.Text = "文字サイズ";
            // 
            // rdSizeL
            // 
            this.rdSizeL.AutoSize = true;
            this.rdSizeL.Location = new System.Drawing.Point(96, 18);
            this.rdSizeL.Name = "rdSizeL";
            this.rdSizeL.Size = new System.Drawing.Size(35, 16);
            this.rdSizeL.TabIndex = 2;
            this.rdSizeL.Text = "大";
            this.rdSizeL.UseVisualStyleBackColor = true;
            // 
            // rdSizeM
            // 
            this.rdSizeM.AutoSize = true;
            this.rdSizeM.Checked = true;
            this.rdSizeM.Location = new System.Drawing.Point(55, 18);
            this.rdSizeM.Name = "rdSizeM";
            this.rdSizeM.Size = new System.Drawing.Size(35, 16);
            this.rdSizeM.TabIndex = 1;
            this.rdSizeM.TabStop = true;
            this.rdSizeM.Text = "中";
            this.rdSizeM.UseVisualStyleBackColor = true;
            // 
            // rdSizeS
            // 
            this.rdSizeS.AutoSize = true;
            this.rdSizeS.Location = new System.Drawing.Point(14, 18);
            this.rdSizeS.Name = "rdSizeS";
            this.rdSizeS.Size = new System.Drawing.Size(35, 16);
            this.rdSizeS.TabIndex = 0;
            this.rdSizeS.Text = "小";
            this.rdSizeS.UseVisualStyleBackColor = true;
            // 
            // groupPos
            // 
            this.groupPos.BackColor = System.Drawing.Color.Transparent;
            this.groupPos.Controls.Add(this.rdVposManual);
            this.groupPos.Controls.Add(this.rdVposAuto);
            this.groupPos.Location = new System.Drawing.Point(582, 497);
            this.groupPos.Name = "groupPos";
            this.groupPos.Size = new System.Drawing.Size(66, 71);
            this.groupPos.TabIndex = 23;
            this.groupPos.TabStop = false;
            this.groupPos.Text = "位置";
            // 
            // rdVposManual
            // 
            this.rdVposManual.AutoSize = true;
            this.rdVposManual.Location = new System.Drawing.Point(6, 20);
            this.rdVposManual.Name = "rdVposManual";
            this.rdVposManual.Size = new System.Drawing.Size(47, 16);
            this.rdVposManual.TabIndex = 1;
            this.rdVposManual.TabStop = true;
            this.rdVposManual.Text = "手動";
            this.rdVposManual.UseVisualStyleBackColor = true;
            // 
            // rdVposAuto
            // 
            this.rdVposAuto.AutoSize = true;
            this.rdVposAuto.Checked = true;
            this.rdVposAuto.Location = new System.Drawing.Point(6, 42);
            this.rdVposAuto.Name = "rdVposAuto";
            this.rdVposAuto.Size = new System.Drawing.Size(56, 16);
            this.rdVposAuto.TabIndex = 0;
            this.rdVposAuto.TabStop = true;
            this.rdVposAuto.Text = "てきとう";
            this.rdVposAuto.UseVisualStyleBackColor = true;
            // 
            // btPause
            // 
            this.btPause.Font = new System.Drawing.Font("Webdings", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btPause.Location = new System.Drawing.Point(811, 535);
            this.btPause.Name = "btPause";
            this.btPause.Size = new System.Drawing.Size(35, 34);
            this.btPause.TabIndex = 24;
            this.btPause.Text = ";";
            this.btPause.UseVisualStyleBackColor = true;
            this.btPause.Click += new System.EventHandler(this.btPause_Click);
            // 
            // textDPass
            // 
            this.textDPass.Location = new System.Drawing.Point(476, 502);
            this.textDPass.MaxLength = 4;
            this.textDPass.Name = "textDPass";
            this.textDPass.PasswordChar = '*';
            this.textDPass.Size = new System.Drawing.Size(41, 19);
            this.textDPass.TabIndex = 25;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(446, 488);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 11);
            this.label6.TabIndex = 26;
            this.label6.Text = "削除暗証番号";
            // 
            // listBoxMsg
            // 
            this.listBoxMsg.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listBoxMsg.FormattingEnabled = true;
            this.listBoxMsg.ItemHeight = 11;
            this.listBoxMsg.Location = new System.Drawing.Point(749, 113);
            this.listBoxMsg.Name = "listBoxMsg";
            this.listBoxMsg.Size = new System.Drawing.Size(132, 213);
            this.listBoxMsg.TabIndex = 27;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(784, 98);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 12);
            this.label7.TabIndex = 28;
            this.label7.Text = "コメント一覧";
            // 
            // btDel
            // 
            this.btDel.Location = new System.Drawing.Point(839, 332);
            this.btDel.Name = "btDel";
            this.btDel.Size = new System.Drawing.Size(42, 23);
            this.btDel.TabIndex = 29;
            this.btDel.Text = "削除";
            this.btDel.UseVisualStyleBackColor = true;
            this.btDel.Click += new System.EventHandler(this.btDel_Click);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(749, 332);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(84, 23);
            this.btHide.TabIndex = 30;
            this.btHide.Text = "非表示";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // groupSMode
            // 
            this.groupSMode.BackColor = System.Drawing.Color.Transparent;
            this.groupSMode.Controls.Add(this.btWrite);
            this.groupSMode.Controls.Add(this.btRead);
            this.groupSMode.Controls.Add(this.radioLocal);
            this.groupSMode.Controls.Add(this.radioHost);
            this.groupSMode.Location = new System.Drawing.Point(749, 413);
            this.groupSMode.Name = "groupSMode";
            this.groupSMode.Size = new System.Drawing.Size(132, 68);
            this.groupSMode.TabIndex = 31;
            this.groupSMode.TabStop = false;
            this.groupSMode.Text = "保存場所";
            // 
            // btWrite
            // 
            this.btWrite.BackColor = System.Drawing.Color.White;
            this.btWrite.Location = new System.Drawing.Point(69, 39);
            this.btWrite.Name = "btWrite";
            this.btWrite.Size = new System.Drawing.Size(54, 23);
            this.btWrite.TabIndex = 3;
            this.btWrite.Text = "保存";
            this.btWrite.UseVisualStyleBackColor = false;
            this.btWrite.Click += new System.EventHandler(this.btWrite_Click);
            // 
            // btRead
            // 
            this.btRead.BackColor = System.Drawing.Color.White;
            this.btRead.Location = new System.Drawing.Point(6, 39);
            this.btRead.Name = "btRead";
            this.btRead.Size = new System.Drawing.Size(57, 23);
            this.btRead.TabIndex = 2;
            this.btRead.Text = "読込";
            this.btRead.UseVisualStyleBackColor = false;
            this.btRead.Click += new System.EventHandler(this.btRead_Click);
            // 
            // radioLocal
            // 
            this.radioLocal.AutoSize = true;
            this.radioLocal.Checked = true;
            this.radioLocal.Location = new System.Drawing.Point(69, 18);
            this.radioLocal.Name = "radioLocal";
            this.radioLocal.Size = new System.Drawing.Size(57, 16);
            this.radioLocal.TabIndex = 1;
            this.radioLocal.TabStop = true;
            this.radioLocal.Text = "ファイル";
            this.radioLocal.UseVisualStyleBackColor = true;
            this.radioLocal.CheckedChanged += new System.EventHandler(this.radioLocal_CheckedChanged);
            // 
            // radioHost
            // 
            this.radioHost.AutoSize = true;
            this.radioHost.Location = new System.Drawing.Point(9, 18);
            this.radioHost.Name = "radioHost";
            this.radioHost.Size = new System.Drawing.Size(47, 16);
            this.radioHost.TabIndex = 0;
            this.radioHost.Text = "共有";
            this.radioHost.UseVisualStyleBackColor = true;
            this.radioHost.CheckedChanged += new System.EventHandler(this.radioHost_CheckedChanged);
            // 
            // openFileDlg
            // 
            this.openFileDlg.DefaultExt = "nmp";
            this.openFileDlg.Filter = "コメントファイル(*.nmp) | *.nmp";
            // 
            // saveFileDlg
            // 
            this.saveFileDlg.DefaultExt = "nmp";
            this.saveFileDlg.Filter = "コメントファイル(*.nmp) | *.nmp";
            // 
            // checkBoxMove
            // 
            this.checkBoxMove.AutoSize = true;
            this.checkBoxMove.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxMove.Location = new System.Drawing.Point(749, 369);
            this.checkBoxMove.Name = "checkBoxMove";
            this.checkBoxMove.Size = new System.Drawing.Size(123, 16);
            this.checkBoxMove.TabIndex = 32;
            this.checkBoxMove.Text = "字幕画面をくっつける";
            this.checkBoxMove.UseVisualStyleBackColor = false;
            this.checkBoxMove.CheckedChanged += new System.EventHandler(this.checkBoxMove_CheckedChanged);
            // 
            // checkBoxVisible
            // 
            this.checkBoxVisible.AutoSize = true;
            this.checkBoxVisible.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxVisible.Location = new System.Drawing.Point(749, 391);
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Size = new System.Drawing.Size(70, 16);
            this.checkBoxVisible.TabIndex = 33;
            this.checkBoxVisible.Text = "字幕OFF";
            this.checkBoxVisible.UseVisualStyleBackColor = false;
            this.checkBoxVisible.CheckedChanged += new System.EventHandler(this.checkBoxVisible_CheckedChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::AldeDor.Properties.Resources.bgbmp;
            this.ClientSize = new System.Drawing.Size(886, 573);
            this.Controls.Add(this.checkBoxVisible);
            this.Controls.Add(this.checkBoxMove);
            this.Controls.Add(this.groupSMode);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.btDel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.listBoxMsg);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textDPass);
            this.Controls.Add(this.btPause);
            this.Controls.Add(this.groupPos);
            this.Controls.Add(this.groupSize);
            this.Controls.Add(this.groupColor);
            this.Controls.Add(this.groupStyle);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numLife);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btMain);
            this.Controls.Add(this.btRoot);
            this.Controls.Add(this.btNext);
            this.Controls.Add(this.btPrev);
            this.Controls.Add(this.textTrack);
            this.Controls.Add(this.textTime);
            this.Controls.Add(this.btMsgSend);
            this.Controls.Add(this.textMsg);
            this.Controls.Add(this.textSongCount);
            this.Controls.Add(this.btStop);
            this.Controls.Add(this.btPlay);
            this.Controls.Add(this.choiwaruWMP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(892, 600);
            this.MinimumSize = new System.Drawing.Size(892, 600);
            this.Name = "MainForm";
            this.Text = "にょろプレーヤー";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Move += new System.EventHandler(this.MainForm_Move);
            ((System.ComponentModel.ISupportInitialize)(this.choiwaruWMP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLife)).EndInit();
            this.groupStyle.ResumeLayout(false);
            this.groupStyle.PerformLayout();
            this.groupColor.ResumeLayout(false);
            this.groupColor.PerformLayout();
            this.groupSize.ResumeLayout(false);
            this.groupSize.PerformLayout();
            this.groupPos.ResumeLayout(false);
            this.groupPos.PerformLayout();
            this.groupSMode.ResumeLayout(false);
            this.groupSMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private AxWMPLib.AxWindowsMediaPlayer choiwaruWMP;
        private System.Windows.Forms.Button btPlay;
        private System.Windows.Forms.Button btStop;
        private System.Windows.Forms.TextBox textSongCount;
        private System.Windows.Forms.Timer texTimer;
        private System.Windows.Forms.TextBox textMsg;
        private System.Windows.Forms.Button btMsgSend;
        private System.Windows.Forms.TextBox textTime;
        private System.Windows.Forms.TextBox textTrack;
        private System.Windows.Forms.Button btPrev;
        private System.Windows.Forms.Button btNext;
        private System.Windows.Forms.Button btRoot;
        private System.Windows.Forms.Button btMain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numLife;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupStyle;
        private System.Windows.Forms.RadioButton radioML;
        private System.Windows.Forms.RadioButton radioC;
        private System.Windows.Forms.RadioButton radioMR;
        private System.Windows.Forms.GroupBox groupColor;
        private System.Windows.Forms.RadioButton rdCoWhite;
        private System.Windows.Forms.RadioButton rdCoBlue;
        private System.Windows.Forms.RadioButton rdCoGreen;
        private System.Windows.Forms.RadioButton rdCoRed;
        private System.Windows.Forms.RadioButton rdCoBlack;
        private System.Windows.Forms.GroupBox groupSize;
        private System.Windows.Forms.RadioButton rdSizeL;
        private System.Windows.Forms.RadioButton rdSizeM;
        private System.Windows.Forms.RadioButton rdSizeS;
        private System.Windows.Forms.GroupBox groupPos;
        private System.Windows.Forms.RadioButton rdVposManual;
        private System.Windows.Forms.RadioButton rdVposAuto;
        private System.Windows.Forms.Button btPause;
        private System.Windows.Forms.TextBox textDPass;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListBox listBoxMsg;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btDel;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.GroupBox groupSMode;
        private System.Windows.Forms.Button btWrite;
        private System.Windows.Forms.Button btRead;
        private System.Windows.Forms.RadioButton radioLocal;
        private System.Windows.Forms.RadioButton radioHost;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.CheckBox checkBoxMove;
        private System.Windows.Forms.CheckBox checkBoxVisible;
    }
}
