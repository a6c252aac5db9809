/*
 * A Windows Forms window that loads a report file, shows its name, saves it, and exports it to an
 * Excel workbook built from a template. Opening goes through OpenFile, which replaces Report,
 * refreshes the display with ReportToForm and clears the modified flag. UpdateDialogControls then
 * enables Save, parameters and export from Report, Modified and the selected template. The open
 * menu, drag-drop and closing ask CheckDiscard first, which may save through SaveFile. Toolbar
 * buttons forward their clicks to menu items through Tag, so both routes run the same handler.
 */
using Dalviria.Altalio.Report.Properties;
using Cmn = Dalviria.Altalio.Common.CAltalioCmn;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Dalviria.Altalio.Report
{
	public class CFrmReport : Form
	{
		/// <summary>
		/// Names the per-user and shared settings subfolders, is the window title when no report is
		/// loaded, and is shown in the about box.
		/// </summary>
		public const string SoftwareName = "ReportView";
		public const string Version = "3.5.92";

		//--- 動的フィールド ---//
		string m_strFileName;			//	ファイル名(.xrp)
		/// <summary>
		/// True when built with an owner form; closing then hides the window instead of closing it,
		/// unless the owner itself is closing.
		/// </summary>
		bool	m_bModeless;
		CReport	m_report;				//	リザルト
		/// <summary>
		/// Set when the report changes and cleared after a successful save or by OpenFile; Save is
		/// enabled only while it is true.
		/// </summary>
		bool	m_bModified;

		//--- スタティック ---//
		public	static string	ApplicationDataFolder;
		public	static string	CommonApplicationDataFolder;
		public	static string	ExcelTemplateFolder;
		/// <summary>
		/// Read in ConstructorSub and written back in FormClosing; holds the saved window size and
		/// the Excel all-entrants default.
		/// </summary>
		public static CAppData AppData;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.Label lblTnmName;
		private System.Windows.Forms.MenuStrip mnsMain;
		private System.Windows.Forms.ToolStripMenuItem tsmiFile;
		private System.Windows.Forms.ToolStripMenuItem tsmiTool;
		private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
		private System.Windows.Forms.ToolStripMenuItem tsmiFileOpen;
		private System.Windows.Forms.ToolStripMenuItem tsmiFileSave;
		private System.Windows.Forms.ToolStripMenuItem tsmiFileSaveAs;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem tsmiFileExcel;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem tsmiFileExit;
		private System.Windows.Forms.ToolStripMenuItem tsmiToolOption;
		private System.Windows.Forms.ToolStripMenuItem tsmiHelpAbout;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton tsbOpen;
		private System.Windows.Forms.ToolStripButton tsbSave;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel tssl0;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel tslExcelTemplate;
		private System.Windows.Forms.ToolStripComboBox tscbExcelTemplate;
		private System.Windows.Forms.ToolStripLabel tslStrat;
		private System.Windows.Forms.ToolStripComboBox tscbStrat;
		private System.Windows.Forms.ToolStripButton tsbMakeExcelFile;
		private ToolStripMenuItem tsmiFileFrmReportParam;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.lblTnmName = new System.Windows.Forms.Label();
            this.mnsMain = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFileFrmReportParam = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFileExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTool = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiToolOption = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslExcelTemplate = new System.Windows.Forms.ToolStripLabel();
            this.tscbExcelTemplate = new System.Windows.Forms.ToolStripComboBox();
            this.tslStrat = new System.Windows.Forms.ToolStripLabel();
            this.tscbStrat = new System.Windows.Forms.ToolStripComboBox();
            this.tsbMakeExcelFile = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tssl0 = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.mnsMain.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTnmName
            // 
            this.lblTnmName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTnmName.Location = new System.Drawing.Point(60, 79);
            this.lblTnmName.Name = "lblTnmName";
            this.lblTnmName.Size = new System.Drawing.Size(472, 23);
            this.lblTnmName.TabIndex = 0;
            this.lblTnmName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTnmName.UseMnemonic = false;
            // 
            // mnsMain
            // 
            this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiTool,
            this.tsmiHelp});
            this.mnsMain.Location = new System.Drawing.Point(0, 0);
            this.mnsMain.Name = "mnsMain";
            this.mnsMain.Size = new System.Drawing.Size(734, 24);
            this.mnsMain.TabIndex = 0;
            this.mnsMain.Text = "menuStrip1";
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFileOpen,
            this.tsmiFileSave,
            this.tsmiFileSaveAs,
            this.toolStripMenuItem1,
            this.tsmiFileFrmReportParam,
            this.tsmiFileExcel,
            this.toolStripMenuItem2,
            this.tsmiFileExit});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Size = new System.Drawing.Size(70, 20);
            this.tsmiFile.Text = "ファイル(&F)";
            // 
            // tsmiFileOpen
            // 
            this.tsmiFileOpen.Image = global::Dalviria.Altalio.Report.Properties.Resources.openHS;
            this.tsmiFileOpen.Name = "tsmiFileOpen";
            this.tsmiFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.tsmiFileOpen.Size = new System.Drawing.Size(202, 22);
            this.tsmiFileOpen.Text = "開く(&O)...";
            this.tsmiFileOpen.Click += new System.EventHandler(this.tsmiFileOpen_Click);
            // 
            // tsmiFileSave
            // 
            this.tsmiFileSave.Image = global::Dalviria.Altalio.Report.Properties.Resources.saveHS;
            this.tsmiFileSave.Name = "tsmiFileSave";
            this.tsmiFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.tsmiFileSave.Size = new System.Drawing.Size(202, 22);
            this.tsmiFileSave.Text = "上書き保存(&S)";
            this.tsmiFileSave.Click += new System.EventHandler(this.tsmiFileSave_Click);
            // 
            // tsmiFileSaveAs
            // 
            this.tsmiFileSaveAs.Image = global::Dalviria.Altalio.Report.Properties.Resources.saveAs16;
            this.tsmiFileSaveAs.Name = "tsmiFileSaveAs";
            this.tsmiFileSaveAs.Size = new System.Drawing.Size(202, 22);
            this.tsmiFileSaveAs.Text = "名前を付けて保存(&A)...";
            this.tsmiFileSaveAs.Click += new System.EventHandler(this.tsmiFileSaveAs_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(199, 6);
            // 
            // tsmiFileFrmReportParam
            // 
            this.tsmiFileFrmReportParam.Name = "tsmiFileFrmReportParam";
            this.tsmiFileFrmReportParam.Size = new System.Drawing.Size(202, 22);
            this.tsmiFileFrmReportParam.Text = "基本情報(&P)...";
            this.tsmiFileFrmReportParam.Click += new System.EventHandler(this.tsmiFileFrmReportParam_Click);
            // 
            // tsmiFileExcel
            // 
            this.tsmiFileExcel.Image = global::Dalviria.Altalio.Report.Properties.Resources.excel2;
            this.tsmiFileExcel.Name = "tsmiFileExcel";
            this.tsmiFileExcel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.tsmiFileExcel.Size = new System.Drawing.Size(202, 22);
            this.tsmiFileExcel.Text = "Excel出力(&E)...";
            this.tsmiFileExcel.Click += new System.EventHandler(this.tsmiFileExcel_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(199, 6);
            // 
            // tsmiFileExit
            // 
            this.tsmiFileExit.Image = global::Dalviria.Altalio.Report.Properties.Resources.Close;
            this.tsmiFileExit.Name = "tsmiFileExit";
            this.tsmiFileExit.Size = new System.Drawing.Size(202, 22);
            this.tsmiFileExit.Text = "終了(&X)";
            this.tsmiFileExit.Click += new System.EventHandler(this.tsmiFileExit_Click);
            // 
            // tsmiTool
            // 
            this.tsmiTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiToolOption});
            this.tsmiTool.Name = "tsmiTool";
            this.tsmiTool.Size = new System.Drawing.Size(66, 20);
            this.tsmiTool.Text = "ツール(&T)";
            // 
            // tsmiToolOption
            // 
            this.tsmiToolOption.Name = "tsmiToolOption";
            this.tsmiToolOption.Size = new System.Drawing.Size(152, 22);
            this.tsmiToolOption.Text = "オプション(&O)...";
            this.tsmiToolOption.Click += new System.EventHandler(this.tsmiToolOption_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHelpAbout});
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(67, 20);
            this.tsmiHelp.Text = "ヘルプ(&H)";
            // 
            // tsmiHelpAbout
            // 
            this.tsmiHelpAbout.Name = "tsmiHelpAbout";
            this.tsmiHelpAbout.Size = new System.Drawing.Size(173, 22);
            this.tsmiHelpAbout.Text = "バージョン情報(&A)...";
            this.tsmiHelpAbout.Click += new System.EventHandler(this.tsmiHelpAbout_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpen,
            this.tsbSave,
            this.toolStripSeparator1,
            this.tslExcelTemplate,
            this.tscbExcelTemplate,
            this.tslStrat,
            this.tscbStrat,
            this.tsbMakeExcelFile});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(734, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip";
            this.toolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_ItemClicked);
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpen.Image = global::Dalviria.Altalio.Report.Properties.Resources.openHS;
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new System.Drawing.Size(23, 22);
            this.tsbOpen.ToolTipText = "開く";
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = global::Dalviria.Altalio.Report.Properties.Resources.saveHS;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(23, 22);
            this.tsbSave.ToolTipText = "上書き保存";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tslExcelTemplate
            // 
            this.tslExcelTemplate.Name = "tslExcelTemplate";
            this.tslExcelTemplate.Size = new System.Drawing.Size(61, 22);
            this.tslExcelTemplate.Text = "テンプレート";
            // 
            // tscbExcelTemplate
            // 
            this.tscbExcelTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbExcelTemplate.Name = "tscbExcelTemplate";
            this.tscbExcelTemplate.Size = new System.Drawing.Size(121, 25);
            this.tscbExcelTemplate.SelectedIndexChanged += new System.EventHandler(this.tscbExcelTemplate_SelectedIndexChanged);
            // 
            // tslStrat
            // 
            this.tslStrat.Name = "tslStrat";
            this.tslStrat.Size = new System.Drawing.Size(47, 22);
            this.tslStrat.Text = "ストラット";
            // 
            // tscbStrat
            // 
            this.tscbStrat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbStrat.Name = "tscbStrat";
            this.tscbStrat.Size = new System.Drawing.Size(121, 25);
            // 
            // tsbMakeExcelFile
            // 
            this.tsbMakeExcelFile.Image = global::Dalviria.Altalio.Report.Properties.Resources.excel2;
            this.tsbMakeExcelFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMakeExcelFile.Name = "tsbMakeExcelFile";
            this.tsbMakeExcelFile.Size = new System.Drawing.Size(81, 22);
            this.tsbMakeExcelFile.Text = "Excel出力";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssl0});
            this.statusStrip.Location = new System.Drawing.Point(0, 477);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(734, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "statusStrip";
            // 
            // tssl0
            // 
            this.tssl0.Name = "tssl0";
            this.tssl0.Size = new System.Drawing.Size(0, 17);
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar.Location = new System.Drawing.Point(0, 461);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(734, 16);
            this.progressBar.TabIndex = 8;
            // 
            // CFrmReport
            // 
            this.AllowDrop = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(734, 499);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblTnmName);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.mnsMain);
            this.MainMenuStrip = this.mnsMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmReport";
            this.Text = "ReportView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmReport_FormClosing);
            this.Load += new System.EventHandler(this.CFrmReport_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CFrmReport_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.CFrmReport_DragOver);
            this.mnsMain.ResumeLayout(false);
            this.mnsMain.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		//=== プロパティ ===//
		#region プロパティ
		public	string	FileName
		{
			get
			{
				return m_strFileName;
			}
			set
			{
				m_strFileName = value;
			}
		}
		/// <summary>
		/// The setter refreshes the controls only when the value actually changes, so setting the
		/// same value twice refreshes them once.
		/// </summary>
		public	bool Modified
		{
			get
			{
				return m_bModified;
			}
			set
			{
				bool	bOldModified = m_bModified;
				m_bModified = value;
				if ( m_bModified != bOldModified )
				{
					UpdateDialogControls();
				}
			}
		}
		public	CReport Report
		{
			get
			{
				return m_report;
			}
			// Assigning a non-null report marks it modified, which is why OpenFile clears
			// m_bModified afterwards; assigning null keeps the previous flag.
			set
			{
				m_report = value;
				if ( m_report != null )
				{
					m_bModified = true;
				}
				UpdateDialogControls();
			}
		}
		#endregion	プロパティ

		//=== メソッド ===//
		#region メソッド


		/***********************************************************************
		CFrmReport:
		************************************************************************/
		public CFrmReport( string[] args )
		{
			InitializeComponent();
			Icon = Resources.ReportView;

			m_bModeless = false;
			ConstructorSub();

			// With a null args array the help menu is hidden; an empty array keeps it visible and
			// starts with no file.
			if ( args != null )
			{
				// A relative first argument is resolved against the current directory here, and
				// Load opens that full path later.
				if ( args.Length > 0 )
				{
					//	カレントディレクトリを基にして, <FileName>のフルパスを作成しておく.
					m_strFileName = Path.IsPathRooted( args[ 0 ] ) ? args[ 0 ] : Path.Combine( Directory.GetCurrentDirectory(), args[ 0 ] );
				}
			}
			else
			{
				tsmiHelp.Visible = false;
			}
		}
		/// <summary>
		/// Owned, modeless variant; it takes no file path and keeps the help menu visible.
		/// </summary>
		public CFrmReport( Form parent )
		{
			InitializeComponent();
			Owner = parent;

			m_bModeless = true;
			ConstructorSub();
		}
		/// <summary>
		/// Shared constructor tail; the static folders must exist and AppData must be created
		/// before ReadFile is called on it.
		/// </summary>
		private void ConstructorSub()
		{
			InitializeStaticFields();

			// Each Tag names the menu item that toolStrip_ItemClicked clicks for that button.
			tsbOpen.Tag = tsmiFileOpen;
			tsbSave.Tag = tsmiFileSave;
			tsbMakeExcelFile.Tag = tsmiFileExcel;

			AppData.ReadFile();

			m_report = null;

			openFileDialog.Filter = "Report ファイル(*.xrp)|*.xrp|すべてのファイル (*.*)|*.*";
			saveFileDialog.Filter = "Report ファイル(*.xrp)|*.xrp|すべてのファイル (*.*)|*.*";
			// An empty string, not null, marks that no file is set; Load, SaveFile and
			// CheckDiscard compare against it.
			m_strFileName = "";
		}
		/// <summary>
		/// These statics are shared by all instances; each call replaces AppData with a fresh
		/// instance, which ConstructorSub then reads from file.
		/// </summary>
		public void InitializeStaticFields()
		{
			ApplicationDataFolder = Path.Combine( Cmn.ApplicationDataFolder, SoftwareName );
			if ( !Directory.Exists( ApplicationDataFolder ) ) { Directory.CreateDirectory( ApplicationDataFolder ); }

			CommonApplicationDataFolder = Path.Combine( Cmn.CommonApplicationDataFolder, SoftwareName );
			if ( !Directory.Exists( CommonApplicationDataFolder ) ) { Directory.CreateDirectory( CommonApplicationDataFolder ); }

			AppData = new CAppData();
			ExcelTemplateFolder = Path.Combine( Cmn.CommonProgramFilesDalviriaAltalio(), "Report" );
		}

		#region フォームメソッド

		// フォーム読み込み ///////////////////////////////////////////////////////
		private void	CFrmReport_Load( object sender, EventArgs e )
		{
			//	位置とサイズの復帰
			Size	=	AppData.View.FormSize;

			// Set only when the command-line constructor got a path; the window is sized from
			// settings before the file opens.
			if ( m_strFileName != "" )
			{
				OpenFile( m_strFileName );
			}

			UpdateDialogControls();
		}
		private void	btnMakeExcelFile_Click( object sender, EventArgs e )
		{
            tsmiFileExcel.PerformClick();
		}
		// オブジェクトとフォームの表示系切り換え /////////////////////////////////
		public void		ReportToForm()
		{
			// The strat label and combo are shown only for a stratified report;
			// tscbExcelTemplate_SelectedIndexChanged checks this visibility before filling the
			// strat list.
			tslStrat.Visible = tscbStrat.Visible = Report != null && Report.Stratified;

			if ( Report != null )
			{
				lblTnmName.Text		= Report.TnmName;

				Text				= "ReportView - " + m_strFileName;

				//	テンプレートのリストを作成
				tscbExcelTemplate.Items.Clear();
				// The template list is rebuilt only when a report is loaded; with a null report
				// export stays disabled, because UpdateDialogControls requires a report.
				foreach ( CRepExcel repExcel in CRepExcel.GetRepExcelCollection( Report ) )
				{
					tscbExcelTemplate.Items.Add( repExcel );
				}

				// The ThreeStar and Apbf series preset all-entrants export; tsmiFileExcel_Click
				// copies this value into the export options.
				AppData.Excel.AllEntrants = Report.Series == CSeries.ThreeStar || Report.Series == CSeries.Apbf;
			}
			else
			{
				lblTnmName.Text	= "";

				Text			= SoftwareName;
			}
			tscbExcelTemplate.Enabled = tscbExcelTemplate.Items.Count > 0;
			// When the selected index changes, SelectedIndexChanged fires and refills the strat
			// list.
			SelectDefaultTemplate();
			progressBar.Value	= 0;

			UpdateDialogControls();
		}
		/// <summary>
		/// Picks the last template, or P2SStrat when there are two or more items and it is in the
		/// list. Example: three items with P2SStrat at index 0 selects 0; one item selects 0; no
		/// items sets SelectedIndex to -1, meaning no selection.
		/// </summary>
		private void SelectDefaultTemplate()
		{
			int		addr	= tscbExcelTemplate.Items.Count - 1;
			if ( tscbExcelTemplate.Items.Count > 1 )
			{
				int		foundAddr	= tscbExcelTemplate.Items.IndexOf( CRepExcel.P2SStrat );
				if ( foundAddr >= 0 ) addr = foundAddr;
			}
			tscbExcelTemplate.SelectedIndex = addr;
		}
		/// <summary>
		/// Call after any change to Report, Modified or the template selection; the Excel item
		/// needs a selected template because tsmiFileExcel_Click reads SelectedItem.
		/// </summary>
		public void	UpdateDialogControls()
		{
			tsmiFileSave.Enabled	=	tsbSave.Enabled					=	Report != null && Modified;

			tsmiFileFrmReportParam.Enabled								=	Report != null;

			tsmiFileExcel.Enabled	=	tsbMakeExcelFile.Enabled		=	Report != null && tscbExcelTemplate.SelectedIndex >= 0;
		}

		#endregion			//	フォームメソッド

		#region ドラッグドロップ
		private void CFrmReport_DragDrop(object sender, DragEventArgs e)
		{
			if ( e.Data.GetDataPresent( DataFormats.FileDrop ) )
			{
				// Asks about unsaved changes before replacing the report; only the first dropped
				// file is opened.
				if ( CheckDiscard() )
				{
					string[]	files	= (string[])e.Data.GetData( DataFormats.FileDrop );
					OpenFile( files[ 0 ] );
				}
			}
		}

		private void CFrmReport_DragOver(object sender, DragEventArgs e)
		{
			if ( e.Data.GetDataPresent( DataFormats.FileDrop ) )
			{
				// Move is used unless Control is held and the source allows Copy; DragDrop opens
				// the file the same way for either effect.
				if ( ( e.AllowedEffect & DragDropEffects.Move ) != 0 ) e.Effect = DragDropEffects.Move;
				if ( ( e.AllowedEffect & DragDropEffects.Copy ) != 0 && ( e.KeyState & 8 ) != 0 ) e.Effect = DragDropEffects.Copy;	//	8 は Control のキー
			}
		}
		#endregion

		#region コントロールイベントハンドラ
		//--------------------------------------------------------------------------------------------------
		//	イベントハンドラ: Excelテンプレート選択コンボボックス
		//--------------------------------------------------------------------------------------------------
		private void tscbExcelTemplate_SelectedIndexChanged( object sender, EventArgs e )
		{
			//	選択がストラット対応の場合はストラットコンボボックスを埋める.
			if ( tscbStrat.Visible )
			{
				tscbStrat.Items.Clear();
				// P2SStrat gets a single "All" entry; other templates list flights 1..NFlights,
				// and the chosen index plus one becomes StratId in tsmiFileExcel_Click. Example:
				// NFlights 3 gives three entries, and index 2 gives StratId 3.
				if ( tscbExcelTemplate.SelectedItem as CRepExcel == CRepExcel.P2SStrat )
				{
					tscbStrat.Items.Add( "All" );
				}
				else
				{
					for ( int f = 1; f <= Report.NFlights; ++f )
					{
						tscbStrat.Items.Add( Cmn.FlightIdToString( f ) );
					}
				}
				tscbStrat.SelectedIndex = 0;
			}

			UpdateDialogControls();
		}
		#endregion		//	コントロールイベントハンドラ

		#region メニュー:ファイル
		private void tsmiFileOpen_Click( object sender, EventArgs e )
		{
			if ( CheckDiscard() )
			{
				// The file is chosen through CFrmReportList, not openFileDialog, which this form
				// uses only for its filter.
				var	dlg	=	new CFrmReportList();
				if ( dlg.ShowDialog() == DialogResult.OK )
				{
					OpenFile( dlg.FileName );
				}
				dlg.Dispose();
			}
		}

		private void tsmiFileSave_Click( object sender, EventArgs e )
		{
			SaveFile( SaveMode.Overwrite );
		}

		private void tsmiFileSaveAs_Click( object sender, EventArgs e )
		{
			SaveFile( SaveMode.As );
		}

		private void tsmiFileFrmReportParam_Click( object sender, EventArgs e )
		{
			// The report object is handed to the dialog; after OK the display is refreshed from it
			// and the report is marked modified.
			var	dlg	=	new CFrmReportParam( Report );
			if ( dlg.ShowDialog() == DialogResult.OK )
			{
				ReportToForm();
				Modified	=	true;
			}
		}

		//	Excel出力
		private void tsmiFileExcel_Click( object sender, EventArgs e )
		{
			var	repExcelOption				=	new COptionExcel();

			repExcelOption.AllEntrants			=	AppData.Excel.AllEntrants;
			var		rep_excel					=	tscbExcelTemplate.SelectedItem as CRepExcel;
			// Template files live in the shared program folder; this item is enabled only when a
			// template is selected, so rep_excel is set here.
			string	path_template				=	Path.Combine( ExcelTemplateFolder, rep_excel.TemplateFileName );
			
			// The dialog is shared with Save As, so its report filter is put back after it is shown.
			string	filterReport				=	saveFileDialog.Filter;
			saveFileDialog.Filter				=	"Excel ファイル(*.xlsm)|*.xlsm";
			saveFileDialog.InitialDirectory		=	Path.GetDirectoryName( m_strFileName );
			// The suggested name is the report name with .xlsm in the report's folder, e.g.
			// cup.xrp suggests cup.xlsm.
			saveFileDialog.FileName				=	Path.ChangeExtension( Path.GetFileName( m_strFileName ), ".xlsm" );
			//	ストラティファイドなら
			if ( Report.Stratified && rep_excel != CRepExcel.P2SStrat )
			{
				// For a per-strat export, strat combo index 0 becomes StratId 1 and the suggested
				// name gets that flight's text, e.g. cup_<flight>.xlsm; StratId 0 means no single
				// strat.
				repExcelOption.StratId			=	tscbStrat.SelectedIndex + 1;
				saveFileDialog.FileName			=	Path.GetFileNameWithoutExtension( m_strFileName ) + "_" + Cmn.FlightIdToString( repExcelOption.StratId ) + ".xlsm";
			}
			else
			{
				repExcelOption.StratId			=	0;
			}

			DialogResult	result				=	saveFileDialog.ShowDialog();
			// Restored before the result is checked, so a cancelled export also leaves the report
			// filter in place.
			saveFileDialog.Filter				=	filterReport;
			if ( result != DialogResult.OK ) return;

			Cursor				=	Cursors.WaitCursor;

			string	pathSave	=	saveFileDialog.FileName;
			// The copy overwrites any file at the chosen path; the workbook is then opened, filled
			// and closed in that order.
			try
			{
				//	テンプレートをコピー
				File.Copy( path_template, pathSave, true );
			}
			catch ( Exception ex )
			{
				MessageBox.Show( ex.Message, "File Copy", MessageBoxButtons.OK, MessageBoxIcon.Error );
				Cursor			=	Cursors.Default;
				return;
			}
			// Each step returns a success flag; on false a message names the step, the cursor is
			// reset and the remaining steps are skipped.
			if ( !rep_excel.OpenFile( pathSave ) )
			{
				MessageBox.Show( "Error : OpenFile", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				Cursor			=	Cursors.Default;
				return;
			}
			// The progress bar is passed so the export can show progress; ReportToForm resets it
			// to 0.
			if ( !rep_excel.RepToExcel( Report, repExcelOption, progressBar ) )
			{
				MessageBox.Show( "Error : RepToExcel", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				Cursor			=	Cursors.Default;
				return;
			}
			if ( !rep_excel.CloseFile() )
			{
				MessageBox.Show( "Error : CloseFile", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				Cursor			=	Cursors.Default;
				return;
			}

			Cursor					=	Cursors.Default;
		}


		//	フォームを閉じる
		private void tsmiFileExit_Click( object sender, EventArgs e )
		{
			//	メニューの「Close」を選択した場合､編集データを保存するかどうか訊いた後 Close(); が実行される.
			//	選択肢には [yes/no/cancel] が有り, [cancel]を選択した場合は Close(); はされない.
			//	[yes/no] を選択した場合 or はじめから編集していない状態なら Close(); が実行される.
			Close();
		}
		#endregion		//	メニュー:ファイル

		#region メニュー:ツール
		private void tsmiToolOption_Click( object sender, EventArgs e )
		{
			// Dialog edits reach AppData only after OK through DialogToOption; they are written to
			// file when the form closes.
			var	dlgOption	=	new COptionDlg( AppData );

			if ( dlgOption.ShowDialog() == DialogResult.OK )
			{
				dlgOption.DialogToOption();
			}
		}
		#endregion		//	メニュー:ツール

		#region メニュー:ヘルプ
		private void tsmiHelpAbout_Click( object sender, EventArgs e )
		{
			var	dlg				=	new CFrmAbout( SoftwareName, Version );

			dlg.ShowDialog();
		}

		private void toolStrip_ItemClicked( object sender, ToolStripItemClickedEventArgs e )
		{
			// Exact type check: only ToolStripButton items forward, while the combos and labels
			// are ignored; each button's Tag must hold a ToolStripMenuItem.
			if ( e.ClickedItem.GetType().Equals( typeof(ToolStripButton) ) )
			{
				( e.ClickedItem.Tag as ToolStripMenuItem ).PerformClick();
			}
		}
		#endregion		//	メニュー:ヘルプ

		// ファイルからの読み出し //////////////////////////////////////////////////
		public void OpenFile( string strFileName )
		{
			Cursor		=	Cursors.WaitCursor;

			try
			{
				// The Report setter marks the report modified and refreshes the controls; the flag
				// is reset after the try block.
				Report			=	new CReport();
				Report.ReadFile( strFileName );
				FileName		=	strFileName;

				ReportToForm();
			}
			catch ( Exception excep )
			{
				MessageBox.Show(
					"ファイルの読み出しに失敗しました．\n"
					+ excep.Message, "エラー"
					, MessageBoxButtons.OK, MessageBoxIcon.Error
				);
				// On a read failure the report is dropped and the display cleared, but FileName
				// keeps its earlier value, because it is set only after ReadFile succeeds.
				Report		=	null;
				ReportToForm();
			}
			finally
			{
				Cursor		=	Cursors.Default;
			}

			// Set through the field, not the property, so the refresh happens once, in the next
			// line.
			m_bModified		=	false;
			UpdateDialogControls();
		}

		// フォーム閉方 ///////////////////////////////////////////////////////////
		private void CFrmReport_FormClosing( object sender, FormClosingEventArgs e )
		{
			// If the user does not agree to discard (Cancel, a cancelled dialog or a failed save),
			// the close is cancelled and settings are not written.
			if ( CheckDiscard() )
			{
				//	位置サイズ記憶
				if ( WindowState == FormWindowState.Normal )
				{
					// The size is saved only in the normal state, so a maximized or minimized size
					// is not remembered.
					AppData.View.FormSize	=	Size;
				}

				//	ファイル書き込み
				AppData.WriteFile();

				// Settings are still written, but the modeless form is hidden and the close is
				// cancelled so the owner can show it again. When the owner closes, this form closes
				// with it.
				if ( m_bModeless && e.CloseReason != CloseReason.FormOwnerClosing )
				{
					e.Cancel				=	true;
					Hide();
					Owner.Focus();
				}
			}
			else
			{
				e.Cancel	=	true;
			}
		}

		// フォームからオブジェクトに値を移す
		public void FormToReport()
		{
		}

		// ファイルの保存 //////////////////////////////////////////////////////////
		private	bool	SaveFile( SaveMode mode )
		{
			FormToReport();

			//	上書き保存なのだがファイルらしきものが読み出されなかったとき。
			if ( m_strFileName == "" || mode == SaveMode.As )
			{
				// With a known name the dialog starts in its folder with that name; with no name
				// it keeps what the dialog already held.
				if ( m_strFileName != "" )
				{
					saveFileDialog.InitialDirectory		=	Path.GetDirectoryName( m_strFileName );
					saveFileDialog.FileName				=	Path.GetFileName( m_strFileName );
				}
				if ( saveFileDialog.ShowDialog() == DialogResult.OK )
				{
					m_strFileName	=	saveFileDialog.FileName;
					Text			=	m_strFileName + " - Report";
				}
				else
				{
					return	false;
				}
			}
			try
			{
				Report.WriteFile( m_strFileName );
				// Modified goes false only after a successful write, which disables Save.
				Modified			=	false;
			}
			catch ( Exception excep )
			{
				MessageBox.Show( excep.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
				return false;
			}

			return	true;
		}

		// フォーム上の編集を保存する確認 //////////////////////////////////////////
		public bool	CheckDiscard()
		{
			//	前回の上書き保存から編集事項が無ければ確認不要.
			if ( ! Modified ) return	true;

			// Returns true when the caller may drop the current report: on No, or after a
			// successful save; Cancel, a cancelled dialog or a failed save return false.
			switch ( MessageBox.Show( "保存しますか？", "ReportView:保存確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question ) )
			{
			case DialogResult.Yes:
				//	フルネームが空の時「名前を付けて保存(saveFileDialog)」画面になる.
				if ( m_strFileName == "" )
				{
					//	ファイルネームを空に
					saveFileDialog.FileName	=	"";
					//	名前を付けて保存
					if ( saveFileDialog.ShowDialog() == DialogResult.OK )
					{
						// With the name set, SaveFile in Overwrite mode writes without asking
						// again. A failed write keeps the report, as Cancel does.
						m_strFileName		=	saveFileDialog.FileName;
						return	SaveFile( SaveMode.Overwrite );
					}
					else
					{
						return	false;
					}
				}
				//	フルネームが空じゃない時は上書き保存の要求
				return	SaveFile( SaveMode.Overwrite );

			case DialogResult.No:
				return	true;

			case DialogResult.Cancel:

				return	false;
			}

			return	false;
		}
		#endregion
	}

	/// <summary>
	/// Options for one Excel export; StratId 0 means no single strat, otherwise it is the 1-based
	/// flight number.
	/// </summary>
	public class COptionExcel
	{
		public bool AllEntrants;
		public int	StratId;

		public COptionExcel()
		{
			AllEntrants	=	false;
			StratId		=	0;
		}
	}
}
