namespace Dalviria.Altalio.Report
{
    partial class CFrmReportParam
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblAltalioVersion = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.txtAltalioVersion = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSponser = new System.Windows.Forms.Button();
            this.lblSponser = new System.Windows.Forms.Label();
            this.txtSponser = new System.Windows.Forms.TextBox();
            this.lblTnmCode = new System.Windows.Forms.Label();
            this.txtTnmCode = new System.Windows.Forms.TextBox();
            this.lblReportCode = new System.Windows.Forms.Label();
            this.txtReportCode = new System.Windows.Forms.TextBox();
            this.lblTnmName = new System.Windows.Forms.Label();
            this.txtTnmName = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblTnmType = new System.Windows.Forms.Label();
            this.cmbTnmType = new System.Windows.Forms.ComboBox();
            this.ktddlSeries = new Dalviria.Altalio.KtDropDownListBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cmbRepTnmType = new System.Windows.Forms.ComboBox();
            this.lblRepTnmType = new System.Windows.Forms.Label();
            this.ktddlTnmStage = new Dalviria.Altalio.KtDropDownListBox();
            this.lblTnmStage = new System.Windows.Forms.Label();
            this.chkEvenChance = new System.Windows.Forms.CheckBox();
            this.chkAllowPartialSessionEntry = new System.Windows.Forms.CheckBox();
            this.ktntbNYouthPlayers = new Dalviria.Altalio.KtNumericTextBox();
            this.lblNYouthPlayers = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblDirector = new System.Windows.Forms.Label();
            this.txtDirector = new System.Windows.Forms.TextBox();
            this.btnDirector = new System.Windows.Forms.Button();
            this.lblRating = new System.Windows.Forms.Label();
            this.ktddlRating = new Dalviria.Altalio.KtDropDownListBox();
            this.lblBeginDateTime = new System.Windows.Forms.Label();
            this.pickerBeginDateTime = new System.Windows.Forms.DateTimePicker();
            this.lblEndDateTime = new System.Windows.Forms.Label();
            this.pickerEndDateTime = new System.Windows.Forms.DateTimePicker();
            this.lblTimeOfDay = new System.Windows.Forms.Label();
            this.ktddlTimeOfDay = new Dalviria.Altalio.KtDropDownListBox();
            this.lblNBoardsPerMatch = new System.Windows.Forms.Label();
            this.nudNBoardsPerMatch = new System.Windows.Forms.NumericUpDown();
            this.lblVpScale = new System.Windows.Forms.Label();
            this.ktddlScoringType = new Dalviria.Altalio.KtDropDownListBox();
            this.ktddlVpScale = new Dalviria.Altalio.KtDropDownListBox();
            this.lblScoringType = new System.Windows.Forms.Label();
            this.lblMovementType = new System.Windows.Forms.Label();
            this.ktddlMovementType = new Dalviria.Altalio.KtDropDownListBox();
            this.chkEnableHandicap = new System.Windows.Forms.CheckBox();
            this.chkStratified = new System.Windows.Forms.CheckBox();
            this.ktntbNFlights = new Dalviria.Altalio.KtNumericTextBox();
            this.btnNFlights = new System.Windows.Forms.Button();
            this.btnFlight = new System.Windows.Forms.Button();
            this.lblNFlights = new System.Windows.Forms.Label();
            this.lblFund = new System.Windows.Forms.Label();
            this.ktddlFund = new Dalviria.Altalio.KtDropDownListBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudNBoardsPerMatch)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(13, 395);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(44, 12);
            this.lblVersion.TabIndex = 50;
            this.lblVersion.Text = "Version";
            // 
            // lblAltalioVersion
            // 
            this.lblAltalioVersion.AutoSize = true;
            this.lblAltalioVersion.Location = new System.Drawing.Point(124, 395);
            this.lblAltalioVersion.Name = "lblAltalioVersion";
            this.lblAltalioVersion.Size = new System.Drawing.Size(71, 12);
            this.lblAltalioVersion.TabIndex = 52;
            this.lblAltalioVersion.Text = "Altalio Version";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(63, 392);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(46, 19);
            this.txtVersion.TabIndex = 51;
            // 
            // txtAltalioVersion
            // 
            this.txtAltalioVersion.Location = new System.Drawing.Point(201, 392);
            this.txtAltalioVersion.Name = "txtAltalioVersion";
            this.txtAltalioVersion.ReadOnly = true;
            this.txtAltalioVersion.Size = new System.Drawing.Size(81, 19);
            this.txtAltalioVersion.TabIndex = 53;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(200, 435);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 54;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(369, 435);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 55;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSponser
            // 
            this.btnSponser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSponser.Location = new System.Drawing.Point(281, 250);
            this.btnSponser.Name = "btnSponser";
            this.btnSponser.Size = new System.Drawing.Size(75, 23);
            this.btnSponser.TabIndex = 39;
            this.btnSponser.Text = "変更...";
            this.btnSponser.Click += new System.EventHandler(this.btnSponser_Click);
            // 
            // lblSponser
            // 
            this.lblSponser.AutoSize = true;
            this.lblSponser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSponser.Location = new System.Drawing.Point(9, 255);
            this.lblSponser.Name = "lblSponser";
            this.lblSponser.Size = new System.Drawing.Size(41, 12);
            this.lblSponser.TabIndex = 37;
            this.lblSponser.Text = "主催者";
            this.lblSponser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSponser
            // 
            this.txtSponser.Location = new System.Drawing.Point(70, 252);
            this.txtSponser.Name = "txtSponser";
            this.txtSponser.ReadOnly = true;
            this.txtSponser.Size = new System.Drawing.Size(205, 19);
            this.txtSponser.TabIndex = 38;
            // 
            // lblTnmCode
            // 
            this.lblTnmCode.AutoSize = true;
            this.lblTnmCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTnmCode.Location = new System.Drawing.Point(9, 285);
            this.lblTnmCode.Name = "lblTnmCode";
            this.lblTnmCode.Size = new System.Drawing.Size(68, 12);
            this.lblTnmCode.TabIndex = 42;
            this.lblTnmCode.Text = "競技会コード";
            this.lblTnmCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTnmCode
            // 
            this.txtTnmCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTnmCode.Location = new System.Drawing.Point(89, 282);
            this.txtTnmCode.Name = "txtTnmCode";
            this.txtTnmCode.Size = new System.Drawing.Size(200, 19);
            this.txtTnmCode.TabIndex = 43;
            // 
            // lblReportCode
            // 
            this.lblReportCode.AutoSize = true;
            this.lblReportCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblReportCode.Location = new System.Drawing.Point(317, 285);
            this.lblReportCode.Name = "lblReportCode";
            this.lblReportCode.Size = new System.Drawing.Size(68, 12);
            this.lblReportCode.TabIndex = 44;
            this.lblReportCode.Text = "報告書コード";
            this.lblReportCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtReportCode
            // 
            this.txtReportCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtReportCode.Location = new System.Drawing.Point(400, 282);
            this.txtReportCode.Name = "txtReportCode";
            this.txtReportCode.Size = new System.Drawing.Size(200, 19);
            this.txtReportCode.TabIndex = 45;
            // 
            // lblTnmName
            // 
            this.lblTnmName.AutoSize = true;
            this.lblTnmName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTnmName.Location = new System.Drawing.Point(9, 9);
            this.lblTnmName.Name = "lblTnmName";
            this.lblTnmName.Size = new System.Drawing.Size(53, 12);
            this.lblTnmName.TabIndex = 0;
            this.lblTnmName.Text = "競技会名";
            this.lblTnmName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTnmName
            // 
            this.txtTnmName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtTnmName.Location = new System.Drawing.Point(76, 6);
            this.txtTnmName.Name = "txtTnmName";
            this.txtTnmName.Size = new System.Drawing.Size(496, 19);
            this.txtTnmName.TabIndex = 1;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLocation.Location = new System.Drawing.Point(371, 255);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(29, 12);
            this.lblLocation.TabIndex = 40;
            this.lblLocation.Text = "会場";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(407, 252);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(208, 19);
            this.txtLocation.TabIndex = 41;
            // 
            // lblTnmType
            // 
            this.lblTnmType.AutoSize = true;
            this.lblTnmType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTnmType.Location = new System.Drawing.Point(9, 33);
            this.lblTnmType.Name = "lblTnmType";
            this.lblTnmType.Size = new System.Drawing.Size(65, 12);
            this.lblTnmType.TabIndex = 2;
            this.lblTnmType.Text = "競技会形式";
            this.lblTnmType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbTnmType
            // 
            this.cmbTnmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTnmType.ItemHeight = 12;
            this.cmbTnmType.Location = new System.Drawing.Point(119, 30);
            this.cmbTnmType.Name = "cmbTnmType";
            this.cmbTnmType.Size = new System.Drawing.Size(121, 20);
            this.cmbTnmType.TabIndex = 3;
            // 
            // ktddlSeries
            // 
            this.ktddlSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ktddlSeries.FormattingEnabled = true;
            this.ktddlSeries.Location = new System.Drawing.Point(391, 30);
            this.ktddlSeries.Name = "ktddlSeries";
            this.ktddlSeries.Size = new System.Drawing.Size(121, 20);
            this.ktddlSeries.TabIndex = 17;
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSeries.Location = new System.Drawing.Point(298, 33);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(54, 12);
            this.lblSeries.TabIndex = 16;
            this.lblSeries.Text = "シリーズ名";
            this.lblSeries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbRepTnmType
            // 
            this.cmbRepTnmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRepTnmType.ItemHeight = 12;
            this.cmbRepTnmType.Location = new System.Drawing.Point(119, 56);
            this.cmbRepTnmType.Name = "cmbRepTnmType";
            this.cmbRepTnmType.Size = new System.Drawing.Size(121, 20);
            this.cmbRepTnmType.TabIndex = 5;
            // 
            // lblRepTnmType
            // 
            this.lblRepTnmType.AutoSize = true;
            this.lblRepTnmType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRepTnmType.Location = new System.Drawing.Point(9, 59);
            this.lblRepTnmType.Name = "lblRepTnmType";
            this.lblRepTnmType.Size = new System.Drawing.Size(101, 12);
            this.lblRepTnmType.TabIndex = 4;
            this.lblRepTnmType.Text = "報告書競技会形式";
            this.lblRepTnmType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ktddlTnmStage
            // 
            this.ktddlTnmStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ktddlTnmStage.ItemHeight = 12;
            this.ktddlTnmStage.Location = new System.Drawing.Point(369, 186);
            this.ktddlTnmStage.Name = "ktddlTnmStage";
            this.ktddlTnmStage.Size = new System.Drawing.Size(121, 20);
            this.ktddlTnmStage.TabIndex = 32;
            // 
            // lblTnmStage
            // 
            this.lblTnmStage.AutoSize = true;
            this.lblTnmStage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTnmStage.Location = new System.Drawing.Point(295, 189);
            this.lblTnmStage.Name = "lblTnmStage";
            this.lblTnmStage.Size = new System.Drawing.Size(65, 12);
            this.lblTnmStage.TabIndex = 31;
            this.lblTnmStage.Text = "予選／決勝";
            this.lblTnmStage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkEvenChance
            // 
            this.chkEvenChance.AutoSize = true;
            this.chkEvenChance.Location = new System.Drawing.Point(238, 218);
            this.chkEvenChance.Name = "chkEvenChance";
            this.chkEvenChance.Size = new System.Drawing.Size(96, 16);
            this.chkEvenChance.TabIndex = 35;
            this.chkEvenChance.Text = "イーブンチャンス";
            this.chkEvenChance.UseVisualStyleBackColor = true;
            // 
            // chkAllowPartialSessionEntry
            // 
            this.chkAllowPartialSessionEntry.AutoSize = true;
            this.chkAllowPartialSessionEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkAllowPartialSessionEntry.Location = new System.Drawing.Point(352, 218);
            this.chkAllowPartialSessionEntry.Name = "chkAllowPartialSessionEntry";
            this.chkAllowPartialSessionEntry.Size = new System.Drawing.Size(205, 16);
            this.chkAllowPartialSessionEntry.TabIndex = 36;
            this.chkAllowPartialSessionEntry.Text = "一部のセッションのエントリーを許可する";
            // 
            // ktntbNYouthPlayers
            // 
            this.ktntbNYouthPlayers.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ktntbNYouthPlayers.IntValue = 0;
            this.ktntbNYouthPlayers.Location = new System.Drawing.Point(119, 316);
            this.ktntbNYouthPlayers.Maximum = 999;
            this.ktntbNYouthPlayers.MaxLength = 4;
            this.ktntbNYouthPlayers.Minimum = 0;
            this.ktntbNYouthPlayers.Name = "ktntbNYouthPlayers";
            this.ktntbNYouthPlayers.Size = new System.Drawing.Size(40, 19);
            this.ktntbNYouthPlayers.TabIndex = 47;
            this.ktntbNYouthPlayers.Text = "0";
            this.ktntbNYouthPlayers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNYouthPlayers
            // 
            this.lblNYouthPlayers.AutoSize = true;
            this.lblNYouthPlayers.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNYouthPlayers.Location = new System.Drawing.Point(11, 319);
            this.lblNYouthPlayers.Name = "lblNYouthPlayers";
            this.lblNYouthPlayers.Size = new System.Drawing.Size(99, 12);
            this.lblNYouthPlayers.TabIndex = 46;
            this.lblNYouthPlayers.Text = "ユース・プレイヤー数";
            this.lblNYouthPlayers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(12, 367);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMessage.Size = new System.Drawing.Size(600, 19);
            this.txtMessage.TabIndex = 49;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMessage.Location = new System.Drawing.Point(12, 350);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(149, 12);
            this.lblMessage.TabIndex = 48;
            this.lblMessage.Text = "報告書通信欄（参加制限等）";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDirector
            // 
            this.lblDirector.AutoSize = true;
            this.lblDirector.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDirector.Location = new System.Drawing.Point(298, 135);
            this.lblDirector.Name = "lblDirector";
            this.lblDirector.Size = new System.Drawing.Size(47, 12);
            this.lblDirector.TabIndex = 24;
            this.lblDirector.Text = "ディレクタ";
            this.lblDirector.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDirector
            // 
            this.txtDirector.Location = new System.Drawing.Point(391, 132);
            this.txtDirector.Name = "txtDirector";
            this.txtDirector.ReadOnly = true;
            this.txtDirector.Size = new System.Drawing.Size(146, 19);
            this.txtDirector.TabIndex = 25;
            // 
            // btnDirector
            // 
            this.btnDirector.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDirector.Location = new System.Drawing.Point(542, 130);
            this.btnDirector.Name = "btnDirector";
            this.btnDirector.Size = new System.Drawing.Size(75, 23);
            this.btnDirector.TabIndex = 26;
            this.btnDirector.Text = "変更...";
            this.btnDirector.Click += new System.EventHandler(this.btnDirector_Click);
            // 
            // lblRating
            // 
            this.lblRating.AutoSize = true;
            this.lblRating.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRating.Location = new System.Drawing.Point(9, 85);
            this.lblRating.Name = "lblRating";
            this.lblRating.Size = new System.Drawing.Size(38, 12);
            this.lblRating.TabIndex = 6;
            this.lblRating.Text = "Rating";
            this.lblRating.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ktddlRating
            // 
            this.ktddlRating.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ktddlRating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ktddlRating.ForeColor = System.Drawing.Color.Black;
            this.ktddlRating.ItemHeight = 12;
            this.ktddlRating.Location = new System.Drawing.Point(119, 82);
            this.ktddlRating.MaxDropDownItems = 20;
            this.ktddlRating.Name = "ktddlRating";
            this.ktddlRating.Size = new System.Drawing.Size(121, 18);
            this.ktddlRating.TabIndex = 7;
            this.ktddlRating.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ktddlRating_DrawItem);
            // 
            // lblBeginDateTime
            // 
            this.lblBeginDateTime.AutoSize = true;
            this.lblBeginDateTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBeginDateTime.Location = new System.Drawing.Point(298, 59);
            this.lblBeginDateTime.Name = "lblBeginDateTime";
            this.lblBeginDateTime.Size = new System.Drawing.Size(77, 12);
            this.lblBeginDateTime.TabIndex = 18;
            this.lblBeginDateTime.Text = "競技会開始日";
            this.lblBeginDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pickerBeginDateTime
            // 
            this.pickerBeginDateTime.Location = new System.Drawing.Point(391, 57);
            this.pickerBeginDateTime.Name = "pickerBeginDateTime";
            this.pickerBeginDateTime.Size = new System.Drawing.Size(136, 19);
            this.pickerBeginDateTime.TabIndex = 19;
            // 
            // lblEndDateTime
            // 
            this.lblEndDateTime.AutoSize = true;
            this.lblEndDateTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEndDateTime.Location = new System.Drawing.Point(298, 85);
            this.lblEndDateTime.Name = "lblEndDateTime";
            this.lblEndDateTime.Size = new System.Drawing.Size(77, 12);
            this.lblEndDateTime.TabIndex = 20;
            this.lblEndDateTime.Text = "競技会終了日";
            this.lblEndDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pickerEndDateTime
            // 
            this.pickerEndDateTime.Location = new System.Drawing.Point(391, 80);
            this.pickerEndDateTime.Name = "pickerEndDateTime";
            this.pickerEndDateTime.Size = new System.Drawing.Size(136, 19);
            this.pickerEndDateTime.TabIndex = 21;
            // 
            // lblTimeOfDay
            // 
            this.lblTimeOfDay.AutoSize = true;
            this.lblTimeOfDay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTimeOfDay.Location = new System.Drawing.Point(298, 109);
            this.lblTimeOfDay.Name = "lblTimeOfDay";
            this.lblTimeOfDay.Size = new System.Drawing.Size(41, 12);
            this.lblTimeOfDay.TabIndex = 22;
            this.lblTimeOfDay.Text = "朝昼夜";
            this.lblTimeOfDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ktddlTimeOfDay
            // 
            this.ktddlTimeOfDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ktddlTimeOfDay.ItemHeight = 12;
            this.ktddlTimeOfDay.Location = new System.Drawing.Point(391, 106);
            this.ktddlTimeOfDay.Name = "ktddlTimeOfDay";
            this.ktddlTimeOfDay.Size = new System.Drawing.Size(56, 20);
            this.ktddlTimeOfDay.TabIndex = 23;
            // 
            // lblNBoardsPerMatch
            // 
            this.lblNBoardsPerMatch.AutoSize = true;
            this.lblNBoardsPerMatch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNBoardsPerMatch.Location = new System.Drawing.Point(9, 189);
            this.lblNBoardsPerMatch.Name = "lblNBoardsPerMatch";
            this.lblNBoardsPerMatch.Size = new System.Drawing.Size(86, 12);
            this.lblNBoardsPerMatch.TabIndex = 14;
            this.lblNBoardsPerMatch.Text = "1対戦のボード数";
            this.lblNBoardsPerMatch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudNBoardsPerMatch
            // 
            this.nudNBoardsPerMatch.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.nudNBoardsPerMatch.Location = new System.Drawing.Point(119, 187);
            this.nudNBoardsPerMatch.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudNBoardsPerMatch.Name = "nudNBoardsPerMatch";
            this.nudNBoardsPerMatch.Size = new System.Drawing.Size(56, 19);
            this.nudNBoardsPerMatch.TabIndex = 15;
            this.nudNBoardsPerMatch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVpScale
            // 
            this.lblVpScale.AutoSize = true;
            this.lblVpScale.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVpScale.Location = new System.Drawing.Point(9, 161);
            this.lblVpScale.Name = "lblVpScale";
            this.lblVpScale.Size = new System.Drawing.Size(52, 12);
            this.lblVpScale.TabIndex = 12;
            this.lblVpScale.Text = "VP Scale";
            this.lblVpScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ktddlScoringType
            // 
            this.ktddlScoringType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ktddlScoringType.ItemHeight = 12;
            this.ktddlScoringType.Location = new System.Drawing.Point(119, 132);
            this.ktddlScoringType.Name = "ktddlScoringType";
            this.ktddlScoringType.Size = new System.Drawing.Size(121, 20);
            this.ktddlScoringType.TabIndex = 11;
            // 
            // ktddlVpScale
            // 
            this.ktddlVpScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ktddlVpScale.ForeColor = System.Drawing.Color.Black;
            this.ktddlVpScale.ItemHeight = 12;
            this.ktddlVpScale.Location = new System.Drawing.Point(119, 158);
            this.ktddlVpScale.Name = "ktddlVpScale";
            this.ktddlVpScale.Size = new System.Drawing.Size(121, 20);
            this.ktddlVpScale.TabIndex = 13;
            // 
            // lblScoringType
            // 
            this.lblScoringType.AutoSize = true;
            this.lblScoringType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblScoringType.Location = new System.Drawing.Point(9, 135);
            this.lblScoringType.Name = "lblScoringType";
            this.lblScoringType.Size = new System.Drawing.Size(80, 12);
            this.lblScoringType.TabIndex = 10;
            this.lblScoringType.Text = "スコアリング形式";
            this.lblScoringType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMovementType
            // 
            this.lblMovementType.AutoSize = true;
            this.lblMovementType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMovementType.Location = new System.Drawing.Point(9, 109);
            this.lblMovementType.Name = "lblMovementType";
            this.lblMovementType.Size = new System.Drawing.Size(83, 12);
            this.lblMovementType.TabIndex = 8;
            this.lblMovementType.Text = "ムーブメント形式";
            this.lblMovementType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ktddlMovementType
            // 
            this.ktddlMovementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ktddlMovementType.ItemHeight = 12;
            this.ktddlMovementType.Location = new System.Drawing.Point(119, 106);
            this.ktddlMovementType.Name = "ktddlMovementType";
            this.ktddlMovementType.Size = new System.Drawing.Size(121, 20);
            this.ktddlMovementType.TabIndex = 9;
            // 
            // chkEnableHandicap
            // 
            this.chkEnableHandicap.AutoSize = true;
            this.chkEnableHandicap.Location = new System.Drawing.Point(119, 218);
            this.chkEnableHandicap.Name = "chkEnableHandicap";
            this.chkEnableHandicap.Size = new System.Drawing.Size(94, 16);
            this.chkEnableHandicap.TabIndex = 34;
            this.chkEnableHandicap.Text = "ハンディキャップ";
            this.chkEnableHandicap.UseVisualStyleBackColor = true;
            // 
            // chkStratified
            // 
            this.chkStratified.AutoSize = true;
            this.chkStratified.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkStratified.Location = new System.Drawing.Point(11, 218);
            this.chkStratified.Name = "chkStratified";
            this.chkStratified.Size = new System.Drawing.Size(98, 16);
            this.chkStratified.TabIndex = 33;
            this.chkStratified.Text = "ストラティファイド";
            // 
            // ktntbNFlights
            // 
            this.ktntbNFlights.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ktntbNFlights.IntValue = 0;
            this.ktntbNFlights.Location = new System.Drawing.Point(369, 160);
            this.ktntbNFlights.Maximum = 26;
            this.ktntbNFlights.MaxLength = 3;
            this.ktntbNFlights.Minimum = 0;
            this.ktntbNFlights.Name = "ktntbNFlights";
            this.ktntbNFlights.ReadOnly = true;
            this.ktntbNFlights.Size = new System.Drawing.Size(48, 19);
            this.ktntbNFlights.TabIndex = 28;
            this.ktntbNFlights.Text = "0";
            this.ktntbNFlights.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnNFlights
            // 
            this.btnNFlights.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNFlights.Location = new System.Drawing.Point(425, 158);
            this.btnNFlights.Name = "btnNFlights";
            this.btnNFlights.Size = new System.Drawing.Size(88, 23);
            this.btnNFlights.TabIndex = 29;
            this.btnNFlights.Text = "フライト数変更";
            this.btnNFlights.Click += new System.EventHandler(this.btnNFlights_Click);
            // 
            // btnFlight
            // 
            this.btnFlight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFlight.Location = new System.Drawing.Point(529, 158);
            this.btnFlight.Name = "btnFlight";
            this.btnFlight.Size = new System.Drawing.Size(88, 23);
            this.btnFlight.TabIndex = 30;
            this.btnFlight.Text = "フライト設定";
            this.btnFlight.Click += new System.EventHandler(this.btnFlight_Click);
            // 
            // lblNFlights
            // 
            this.lblNFlights.AutoSize = true;
            this.lblNFlights.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNFlights.Location = new System.Drawing.Point(298, 161);
            this.lblNFlights.Name = "lblNFlights";
            this.lblNFlights.Size = new System.Drawing.Size(50, 12);
            this.lblNFlights.TabIndex = 27;
            this.lblNFlights.Text = "フライト数";
            this.lblNFlights.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFund
            // 
            this.lblFund.AutoSize = true;
            this.lblFund.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFund.Location = new System.Drawing.Point(199, 319);
            this.lblFund.Name = "lblFund";
            this.lblFund.Size = new System.Drawing.Size(29, 12);
            this.lblFund.TabIndex = 56;
            this.lblFund.Text = "基金";
            this.lblFund.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ktddlFund
            // 
            this.ktddlFund.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ktddlFund.ForeColor = System.Drawing.Color.Black;
            this.ktddlFund.ItemHeight = 12;
            this.ktddlFund.Location = new System.Drawing.Point(232, 316);
            this.ktddlFund.Name = "ktddlFund";
            this.ktddlFund.Size = new System.Drawing.Size(168, 20);
            this.ktddlFund.TabIndex = 57;
            // 
            // CFrmReportParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 477);
            this.ControlBox = false;
            this.Controls.Add(this.lblFund);
            this.Controls.Add(this.ktddlFund);
            this.Controls.Add(this.ktntbNFlights);
            this.Controls.Add(this.btnNFlights);
            this.Controls.Add(this.btnFlight);
            this.Controls.Add(this.lblNFlights);
            this.Controls.Add(this.chkStratified);
            this.Controls.Add(this.chkEnableHandicap);
            this.Controls.Add(this.lblNBoardsPerMatch);
            this.Controls.Add(this.nudNBoardsPerMatch);
            this.Controls.Add(this.lblVpScale);
            this.Controls.Add(this.ktddlScoringType);
            this.Controls.Add(this.ktddlVpScale);
            this.Controls.Add(this.lblScoringType);
            this.Controls.Add(this.lblMovementType);
            this.Controls.Add(this.ktddlMovementType);
            this.Controls.Add(this.lblTimeOfDay);
            this.Controls.Add(this.ktddlTimeOfDay);
            this.Controls.Add(this.lblEndDateTime);
            this.Controls.Add(this.pickerEndDateTime);
            this.Controls.Add(this.lblBeginDateTime);
            this.Controls.Add(this.pickerBeginDateTime);
            this.Controls.Add(this.lblRating);
            this.Controls.Add(this.ktddlRating);
            this.Controls.Add(this.btnDirector);
            this.Controls.Add(this.lblDirector);
            this.Controls.Add(this.txtDirector);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.ktntbNYouthPlayers);
            this.Controls.Add(this.lblNYouthPlayers);
            this.Controls.Add(this.chkAllowPartialSessionEntry);
            this.Controls.Add(this.chkEvenChance);
            this.Controls.Add(this.lblTnmStage);
            this.Controls.Add(this.ktddlTnmStage);
            this.Controls.Add(this.cmbRepTnmType);
            this.Controls.Add(this.lblRepTnmType);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.ktddlSeries);
            this.Controls.Add(this.cmbTnmType);
            this.Controls.Add(this.lblTnmType);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblTnmName);
            this.Controls.Add(this.txtTnmName);
            this.Controls.Add(this.lblReportCode);
            this.Controls.Add(this.txtReportCode);
            this.Controls.Add(this.lblTnmCode);
            this.Controls.Add(this.txtTnmCode);
            this.Controls.Add(this.btnSponser);
            this.Controls.Add(this.lblSponser);
            this.Controls.Add(this.txtSponser);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtAltalioVersion);
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.lblAltalioVersion);
            this.Controls.Add(this.lblVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CFrmReportParam";
            this.Text = "競技会報告書基本情報";
            this.Load += new System.EventHandler(this.CFrmReportParam_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudNBoardsPerMatch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblAltalioVersion;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.TextBox txtAltalioVersion;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSponser;
        private System.Windows.Forms.Label lblSponser;
        private System.Windows.Forms.TextBox txtSponser;
        private System.Windows.Forms.Label lblTnmCode;
        private System.Windows.Forms.TextBox txtTnmCode;
        private System.Windows.Forms.Label lblReportCode;
        private System.Windows.Forms.TextBox txtReportCode;
        private System.Windows.Forms.Label lblTnmName;
        private System.Windows.Forms.TextBox txtTnmName;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblTnmType;
        private System.Windows.Forms.ComboBox cmbTnmType;
        private KtDropDownListBox ktddlSeries;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.ComboBox cmbRepTnmType;
        private System.Windows.Forms.Label lblRepTnmType;
        private KtDropDownListBox ktddlTnmStage;
        private System.Windows.Forms.Label lblTnmStage;
        private System.Windows.Forms.CheckBox chkEvenChance;
        private System.Windows.Forms.CheckBox chkAllowPartialSessionEntry;
        private KtNumericTextBox ktntbNYouthPlayers;
        private System.Windows.Forms.Label lblNYouthPlayers;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblDirector;
        private System.Windows.Forms.TextBox txtDirector;
        private System.Windows.Forms.Button btnDirector;
        private System.Windows.Forms.Label lblRating;
        private KtDropDownListBox ktddlRating;
        private System.Windows.Forms.Label lblBeginDateTime;
        private System.Windows.Forms.DateTimePicker pickerBeginDateTime;
        private System.Windows.Forms.Label lblEndDateTime;
        private System.Windows.Forms.DateTimePicker pickerEndDateTime;
        private System.Windows.Forms.Label lblTimeOfDay;
        private KtDropDownListBox ktddlTimeOfDay;
        private System.Windows.Forms.Label lblNBoardsPerMatch;
        private System.Windows.Forms.NumericUpDown nudNBoardsPerMatch;
        private System.Windows.Forms.Label lblVpScale;
        private KtDropDownListBox ktddlScoringType;
        private KtDropDownListBox ktddlVpScale;
        private System.Windows.Forms.Label lblScoringType;
        private System.Windows.Forms.Label lblMovementType;
        private KtDropDownListBox ktddlMovementType;
        private System.Windows.Forms.CheckBox chkEnableHandicap;
        private System.Windows.Forms.CheckBox chkStratified;
        private KtNumericTextBox ktntbNFlights;
        private System.Windows.Forms.Button btnNFlights;
        private System.Windows.Forms.Button btnFlight;
        private System.Windows.Forms.Label lblNFlights;
        private System.Windows.Forms.Label lblFund;
        private KtDropDownListBox ktddlFund;
    }
}
