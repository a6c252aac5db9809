// ----------------------------------------------------------------------------
// CFrmReportList.cs	競技会報告書リスト
// ----------------------------------------------------------------------------
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Dalviria.Altalio.Report.Properties;
using Cmn = Dalviria.Altalio.Common.CAltalioCmn;

namespace Dalviria.Altalio.Report
{
/// <summary>
/// CFrmReportList の概要の説明です。
/// </summary>
public class CFrmReportList : System.Windows.Forms.Form
{
	// ------------------------------------------------------------------------
	//	フィールド
	// ------------------------------------------------------------------------

	public readonly CAppData.CFrmReportList AppData;
	
	private readonly string HomeRepFolder;		// ホームフォルダ

	private string m_strRepFolder;
	private string m_strFileName;

	private StColumnProperty[] m_aColumnProperty;
	
	private CRepPropertyList m_repPropertyList;

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ListView lvRepList;
	private System.Windows.Forms.Button btnClose;
	private System.Windows.Forms.ToolStrip toolStrip;
	private System.Windows.Forms.StatusStrip statusStrip;
	private System.Windows.Forms.ContextMenuStrip cmsLvRepList;
	private System.Windows.Forms.ToolStripStatusLabel tsslMain;
	private System.Windows.Forms.ToolStripButton tsbOpen;
	private System.Windows.Forms.ToolStripMenuItem tsmiFile;
	private System.Windows.Forms.ToolStripMenuItem tsmiFileOpen;
	private System.Windows.Forms.ToolStripMenuItem tsmiFileDelete;
	private System.Windows.Forms.MenuStrip menuStrip;
	private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
	private System.Windows.Forms.ToolStripMenuItem tsmiFileUserSpecifiedFolder;
	private System.Windows.Forms.ToolStripMenuItem tsmiFileHomeFolder;
	private System.Windows.Forms.ImageList ilSmall;
	private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
	private System.Windows.Forms.ToolStripMenuItem tsmiFileExit;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripButton tsbHomeFolder;
	private System.Windows.Forms.ToolTip toolTip1;

	
	
	// ------------------------------------------------------------------------
	//	コンストラクタ
	// ------------------------------------------------------------------------
	
	public CFrmReportList()
	{
		// AppData is shared with CFrmReport, so the form size, location and folder choice saved
		// here outlive this form and are read again at the next load.
		AppData = CFrmReport.AppData.FrmReportList;

		HomeRepFolder = Cmn.ReportFolder;

		InitializeComponent();
		
		Icon = Dalviria.Altalio.Report.Properties.Resources.ReportView;

		// Each toolbar button carries its matching menu item in Tag, so that toolStrip_ItemClicked
		// can forward a button click to the menu item's Click handler.
		tsbOpen.Tag       = tsmiFileOpen;
		tsbHomeFolder.Tag = tsmiFileHomeFolder;

		m_repPropertyList = new CRepPropertyList();
		
		// Setup ImageList
		ilSmall.Images.Clear();
		// Each rating icon is stored under the rating's Name, and RefreshListView picks the icon
		// by that same key through ImageKey.
		foreach(CRating rating in CRating.Collection)
		{
			ilSmall.Images.Add(rating.Name, rating.Bitmap);
		}
	}

	// ------------------------------------------------------------------------
	//	フォームイベント
	// ------------------------------------------------------------------------
	
	// Formのロード
	private void CFrmReportList_Load(object sender, System.EventArgs e)
	{
		// 大きさ/位置
		if(AppData.View.FormSize.Width > 0) Size = AppData.View.FormSize;		// 「このフォームは非表示」対応
		// The location is restored even when the width check above skips the size.
		Location = AppData.View.FormLocation;

		// 対象フォルダ
		if(AppData.RepFolderSpecified && Directory.Exists(AppData.UserSpecifiedRepFolder))
		{
			// A saved folder that no longer exists falls back to the home folder, but the saved
			// setting itself is left unchanged.
			m_strRepFolder	= AppData.UserSpecifiedRepFolder;
		}
		else
		{
			m_strRepFolder = HomeRepFolder;
		}

		// リストビュー
		InitListView();
		// InitListView must run first, because the comparer used on column clicks indexes
		// m_aColumnProperty by column number.
		RefreshRepList();

		// その他
		UpdateDialogControls();
	}

	// Formがクローズされようとしている 
	private void CFrmReportList_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		// 大きさ/位置
		if(WindowState == FormWindowState.Normal)
		{
			// Only a normal window's bounds are saved, so the size and position of a maximized or
			// minimized window never replace the last normal ones.
			AppData.View.FormSize  = Size;
			AppData.View.FormLocation = Location;
		}
	}

	// ------------------------------------------------------------------------
	//	プロパティ
	// ------------------------------------------------------------------------
	
	// 競技会報告書のディレクトリ名
	public string RepFolder
	{
		get
		{
			return(m_strRepFolder);
		}
		set
		{
			// Setting the folder does not reload anything; RefreshRepList must be called
			// afterwards.
			m_strRepFolder = value;
		}
	}

	// ファイル名
	public string FileName
	{
		get
		{
			return(m_strFileName);
		}
		set
		{
			// Set by tsmiFileOpen_Click just before the dialog closes with OK, so a caller should
			// read it only after that result.
			m_strFileName = value;
		}
	}

	// ------------------------------------------------------------------------
	//	メソッド
	// ------------------------------------------------------------------------
	
	// 最新のリストを作成する
	public void RefreshRepList()
	{
		// The property list is rebuilt from disk first, and the list view is then rebuilt from
		// that list.
		InitRepPropertyList();
		RefreshListView();
		lvRepList.Select();
	}
	
	// リストを作成する
	private void InitRepPropertyList()
	{
		// This runs before the list is cleared, so a missing or unreadable folder throws while the
		// old entries are still in place.
		string[] astrFileNames = Directory.GetFiles(RepFolder, "*.xrp");
		
		m_repPropertyList.Clear();
		int iErrorCount = 0;
		foreach(string strFileNameOnly in astrFileNames)
		{
			bool bNoError = true;
			CReport report = new CReport();
			string strFileName = Path.Combine(RepFolder, strFileNameOnly);
			try
			{
				// Any exception while reading counts as an error, but the file is still added
				// below with a null report so that it shows up in the list.
				report.ReadFile(strFileName);
			}
			catch
			{
				bNoError = false;
				iErrorCount++;
			}
			m_repPropertyList.Add(new CRepProperty(bNoError ? report : null, strFileName));
		}
		// For example, 5 .xrp files with 2 failing to read gives "Total = 5, Error = 2".
		tsslMain.Text = "Total = " + astrFileNames.Length + ", Error = " + iErrorCount;
	}
	
	private void InitListView()
	{
		lvRepList.BeginUpdate();

		lvRepList.View = View.Details;

		// リストの作成
		m_aColumnProperty = new StColumnProperty[]
		{
			//	 HeaderText,	HeaderWidth, HAlign		 ,  DataType
			new StColumnProperty
				("報告書コード",	    80, HorizontalAlignment.Left,	typeof(string)),
			new StColumnProperty
				("日付",		        40, HorizontalAlignment.Left,	typeof(DateTime)),
			new StColumnProperty
				("競技会名",	       160, HorizontalAlignment.Left,	typeof(string)),
		};
		
		lvRepList.Columns.Clear();
		foreach(StColumnProperty col in m_aColumnProperty)
		{
			// The widths given here only hold until AdjustColumnWidth runs at the end of
			// RefreshListView.
			lvRepList.Columns.Add(col.HeaderText, col.HeaderWidth, col.HAlign);
		}

		lvRepList.EndUpdate();
	}

	public void RefreshListView()
	{
		lvRepList.BeginUpdate();
		lvRepList.Items.Clear();

		foreach(CRepProperty repProp in m_repPropertyList)
		{
			ListViewItem item = new ListViewItem(repProp.ReportCode);
			// Tag links the row to its CRepProperty, which the open, delete, enable and sort code
			// all read back through the row.
			item.Tag = repProp;
			// An empty code marks a file that failed to read (see CRepProperty.Error); such rows
			// get an empty date cell and an error text instead of the report name.
			if(repProp.ReportCode != "")
			{
				item.SubItems.Add(repProp.BeginDate.ToLongDateString());
				item.SubItems.Add(repProp.TnmName);
				if(repProp.Rating != null) item.ImageKey = repProp.Rating.Name;
			}
			else
			{
				item.SubItems.Add("");
				item.SubItems.Add(" -- Read Error! --");
			}

			lvRepList.Items.Add(item);
		}

		AdjustColumnWidth();
		lvRepList.EndUpdate();
	}

	//	カラム幅の自動調整
	private void AdjustColumnWidth()
	{
		foreach(ColumnHeader header in lvRepList.Columns)
		{
			// A width of -2 makes WinForms size the column to fit its contents and header text.
			header.Width = -2;
		}
	}

	// CRepProperty で指定された競技会報告書ファイルの削除
	private void Delete(CRepProperty repProp)
	{
		try
		{
			File.Delete(repProp.FileName);
		}
		catch(Exception ex)
		{
			// A file that could not be deleted stays listed, and the user is told why.
			MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return;
		}

		// The entry is dropped from the data list only after the file is really gone; the caller
		// rebuilds the view afterwards.
		m_repPropertyList.Remove(repProp);
	}
	
	// 各コントロールの表示/使用可能を更新する
	private void UpdateDialogControls()
	{
		if(lvRepList.SelectedItems.Count == 1)
		{
			// Open needs exactly one selected row whose file was read without error; Delete
			// accepts any number of selected rows, including rows that failed to read.
			tsmiFileOpen.Enabled = tsbOpen.Enabled = !((CRepProperty)lvRepList.SelectedItems[0].Tag).Error;
		}
		else
		{
			tsmiFileOpen.Enabled = tsbOpen.Enabled = false;
		}
		tsmiFileDelete          .Enabled = lvRepList.SelectedIndices.Count > 0;
		// Going back to the home folder is offered only while a user folder is in use.
		tsmiFileHomeFolder      .Enabled = tsbHomeFolder.Enabled = AppData.RepFolderSpecified;
	}
	
	// ------------------------------------------------------------------------
	//	ウィンドウイベント
	// ------------------------------------------------------------------------
	
	// リストビューアイテム行が選択された
	private void listView_SelectedIndexChanged(object sender, EventArgs e)
	{
		UpdateDialogControls();
	}
	
	//  開く
	private void tsmiFileOpen_Click(object sender, EventArgs e)
	{
		FileName = ((CRepProperty)lvRepList.SelectedItems[0].Tag).FileName;
		// Setting DialogResult closes the form when it is shown as a modal dialog, and the caller
		// then reads FileName.
		DialogResult = DialogResult.OK;
	}

	// 削除
	private void tsmiFileDelete_Click(object sender, EventArgs e)
	{
		if(MessageBox.Show("本当に削除してよろしいですか？", 
			"削除確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
		{
			try
			{
				foreach(ListViewItem item in lvRepList.SelectedItems)
				{
					// Delete changes only m_repPropertyList and not the list view, so the selected
					// items stay stable while this loop runs over them.
					Delete((CRepProperty)item.Tag);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// The view is rebuilt even if some deletions failed, so it shows exactly the entries
			// whose files remain.
			RefreshListView();
			UpdateDialogControls();
		}
	}
	
	//  別のフォルダを参照
	private void tsmiFileUserSpecifiedFolder_Click(object sender, EventArgs e)
	{
		this.Cursor = Cursors.WaitCursor;
		
		FolderBrowserDialog dlg = new FolderBrowserDialog();
		dlg.RootFolder = Environment.SpecialFolder.MyComputer;
		// The browser starts in the last user folder if it still exists, and otherwise in the
		// folder being shown now.
		dlg.SelectedPath = Directory.Exists(AppData.UserSpecifiedRepFolder) ? AppData.UserSpecifiedRepFolder : m_strRepFolder;
		dlg.ShowNewFolderButton = false;
		dlg.Description = "競技会報告書フォルダの指定";

		if(dlg.ShowDialog() == DialogResult.OK)
		{
			string strOldRepFolder = m_strRepFolder;
			try
			{
				m_strRepFolder = dlg.SelectedPath;
				RefreshRepList();
				// The choice is stored only after the folder was listed, so a folder that cannot be
				// read is not opened again at the next start.
				AppData.RepFolderSpecified = true;
				AppData.UserSpecifiedRepFolder = m_strRepFolder;
			}
			catch(Exception ex)
			{
				// Only the folder path is restored here; because the folder listing throws before
				// the old entries are cleared, the previous list stays on screen.
				m_strRepFolder = strOldRepFolder;
				MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		UpdateDialogControls();

		this.Cursor = Cursors.Default;
	}

	//  ホームフォルダを参照
	private void tsmiFileHomeFolder_Click(object sender, EventArgs e)
	{
		this.Cursor = Cursors.WaitCursor;

		// UserSpecifiedRepFolder is kept, so the folder browser still opens there next time.
		AppData.RepFolderSpecified = false;
		m_strRepFolder = HomeRepFolder;
		RefreshRepList();

		UpdateDialogControls();

		this.Cursor = Cursors.Default;
	}

	//  閉じる
	private void tsmiFileExit_Click(object sender, EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
	}

	// ContextMenu の項目作成
	private void cmsLvRepList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// The menu is rebuilt on every opening and mirrors the enabled state of Open and Delete;
		// disabled actions are left out rather than greyed.
		cmsLvRepList.Items.Clear();
		if(tsmiFileOpen.Enabled)
		{
			// Menu items that are added again with their own handlers, instead of the existing
			// items, keep tsmiFileOpen and tsmiFileDelete in the File menu.
			cmsLvRepList.Items.Add(tsmiFileOpen.Text, tsmiFileOpen.Image, new EventHandler(this.tsmiFileOpen_Click));
		}
		if(tsmiFileDelete.Enabled)
		{
			cmsLvRepList.Items.Add(tsmiFileDelete.Text, tsmiFileDelete.Image, new EventHandler(this.tsmiFileDelete_Click));
		}
	}
	
	// リストビューのダブルクリック
	private void listView_DoubleClick(object sender, EventArgs e)
	{
		// This repeats the rule from UpdateDialogControls, so a double click on a row that failed
		// to read does nothing.
		if(lvRepList.SelectedItems.Count == 1 &&
			!((CRepProperty)lvRepList.SelectedItems[0].Tag).Error)
		{
			tsmiFileOpen.PerformClick();
		}
	}

	// リストビューでエンターキーが押された
	private void listView_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		// '\r' is the Enter key; marking it handled stops further processing of the key after the
		// file is opened.
		if(e.KeyChar == '\r' && 
			lvRepList.SelectedItems.Count == 1 &&
			!((CRepProperty)lvRepList.SelectedItems[0].Tag).Error)
		{
			tsmiFileOpen.PerformClick();
			e.Handled = true;
		}
	}

	// 閉じるボタンのクリック
	private void btnClose_Click(object sender, System.EventArgs e)
	{
		// btnClose has DialogResult Cancel set in the designer, so closing here ends a modal
		// dialog with Cancel.
		Close();
	}
	
	//カラムクリック
	private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
	{
		// Each click builds a new comparer for that column, so sorting is always ascending and
		// never toggles.
		lvRepList.ListViewItemSorter = new ListViewItemComparer(e.Column, m_aColumnProperty[e.Column].DataType);
		lvRepList.Sort();
	}

	// ToolStrip イベント
	private void toolStrip_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
	{
		// Only an exact ToolStripButton is forwarded, so separators and other item types are
		// ignored; a button without a menu item in its Tag would fail in the cast below.
		if(e.ClickedItem.GetType().Equals(typeof(ToolStripButton)))
		{
			((ToolStripMenuItem)e.ClickedItem.Tag).PerformClick();
		}
	}
	
	
	#region "Windows フォーム デザイナで生成されたコード "
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
			{
				// components owns the context menu, the image list and the tooltip created in
				// InitializeComponent.
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	
	//メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
	//		  変更するには Windows フォーム デザイナを使用します。
	//		  コード エディタは使用しないでください。
	private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmReportList));
			this.lvRepList = new System.Windows.Forms.ListView();
			this.cmsLvRepList = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ilSmall = new System.Windows.Forms.ImageList(this.components);
			this.btnClose = new System.Windows.Forms.Button();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.tsslMain = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiFileUserSpecifiedFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.tsbOpen = new System.Windows.Forms.ToolStripButton();
			this.tsmiFileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFileDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFileHomeFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbHomeFolder = new System.Windows.Forms.ToolStripButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.toolStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvRepList
			// 
			this.lvRepList.ContextMenuStrip = this.cmsLvRepList;
			this.lvRepList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvRepList.FullRowSelect = true;
			this.lvRepList.GridLines = true;
			this.lvRepList.HideSelection = false;
			this.lvRepList.Location = new System.Drawing.Point(0, 51);
			this.lvRepList.Name = "lvRepList";
			this.lvRepList.Size = new System.Drawing.Size(672, 296);
			this.lvRepList.SmallImageList = this.ilSmall;
			this.lvRepList.TabIndex = 2;
			this.lvRepList.UseCompatibleStateImageBehavior = false;
			this.lvRepList.View = System.Windows.Forms.View.Details;
			this.lvRepList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
			this.lvRepList.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
			this.lvRepList.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
			this.lvRepList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView_KeyPress);
			// 
			// cmsLvRepList
			// 
			this.cmsLvRepList.Name = "cmsLvRepList";
			this.cmsLvRepList.Size = new System.Drawing.Size(61, 4);
			this.cmsLvRepList.Opening += new System.ComponentModel.CancelEventHandler(this.cmsLvRepList_Opening);
			// 
			// ilSmall
			// 
			this.ilSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilSmall.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSmall.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(32, 72);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpen,
            this.toolStripSeparator1,
            this.tsbHomeFolder});
			this.toolStrip.Location = new System.Drawing.Point(0, 26);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(672, 25);
			this.toolStrip.TabIndex = 5;
			this.toolStrip.Text = "toolStrip1";
			this.toolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_ItemClicked);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslMain});
			this.statusStrip.Location = new System.Drawing.Point(0, 347);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(672, 22);
			this.statusStrip.TabIndex = 6;
			this.statusStrip.Text = "statusStrip1";
			// 
			// tsslMain
			// 
			this.tsslMain.Name = "tsslMain";
			this.tsslMain.Size = new System.Drawing.Size(0, 17);
			// 
			// tsmiFile
			// 
			this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFileOpen,
            this.tsmiFileDelete,
            this.toolStripMenuItem1,
            this.tsmiFileUserSpecifiedFolder,
            this.tsmiFileHomeFolder,
            this.toolStripMenuItem2,
            this.tsmiFileExit});
			this.tsmiFile.Name = "tsmiFile";
			this.tsmiFile.Size = new System.Drawing.Size(85, 22);
			this.tsmiFile.Text = "ファイル(&F)";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(212, 6);
			// 
			// tsmiFileUserSpecifiedFolder
			// 
			this.tsmiFileUserSpecifiedFolder.Name = "tsmiFileUserSpecifiedFolder";
			this.tsmiFileUserSpecifiedFolder.Size = new System.Drawing.Size(215, 22);
			this.tsmiFileUserSpecifiedFolder.Text = "別のフォルダを参照(&U)";
			this.tsmiFileUserSpecifiedFolder.ToolTipText = "別のフォルダの報告書一覧を表示します";
			this.tsmiFileUserSpecifiedFolder.Click += new System.EventHandler(this.tsmiFileUserSpecifiedFolder_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(212, 6);
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(672, 26);
			this.menuStrip.TabIndex = 4;
			this.menuStrip.Text = "menuStrip1";
			// 
			// tsbOpen
			// 
			this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsbOpen.Image")));
			this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbOpen.Name = "tsbOpen";
			this.tsbOpen.Size = new System.Drawing.Size(23, 22);
			this.tsbOpen.Text = "開く";
			this.tsbOpen.ToolTipText = "開く";
			// 
			// tsmiFileOpen
			// 
			this.tsmiFileOpen.Image = Dalviria.Altalio.Report.Properties.Resources.OpenSelectedItemHS;
			this.tsmiFileOpen.Name = "tsmiFileOpen";
			this.tsmiFileOpen.Size = new System.Drawing.Size(215, 22);
			this.tsmiFileOpen.Text = "報告書ファイルを開く(&O)";
			this.tsmiFileOpen.ToolTipText = "選択されている報告書ファイルを開きます";
			this.tsmiFileOpen.Click += new System.EventHandler(this.tsmiFileOpen_Click);
			// 
			// tsmiFileDelete
			// 
			this.tsmiFileDelete.Image = Dalviria.Altalio.Report.Properties.Resources.DeleteHS;
			this.tsmiFileDelete.Name = "tsmiFileDelete";
			this.tsmiFileDelete.Size = new System.Drawing.Size(215, 22);
			this.tsmiFileDelete.Text = "報告書ファイルの削除(&D)";
			this.tsmiFileDelete.ToolTipText = "選択されている報告書ファイルを削除します";
			this.tsmiFileDelete.Click += new System.EventHandler(this.tsmiFileDelete_Click);
			// 
			// tsmiFileHomeFolder
			// 
			this.tsmiFileHomeFolder.Image = Dalviria.Altalio.Report.Properties.Resources.HomeHS;
			this.tsmiFileHomeFolder.Name = "tsmiFileHomeFolder";
			this.tsmiFileHomeFolder.Size = new System.Drawing.Size(215, 22);
			this.tsmiFileHomeFolder.Text = "ホームフォルダを参照(&H)";
			this.tsmiFileHomeFolder.ToolTipText = "ホームフォルダの報告書一覧を表示します";
			this.tsmiFileHomeFolder.Click += new System.EventHandler(this.tsmiFileHomeFolder_Click);
			// 
			// tsmiFileExit
			// 
			this.tsmiFileExit.Image = Dalviria.Altalio.Report.Properties.Resources.Close;
			this.tsmiFileExit.Name = "tsmiFileExit";
			this.tsmiFileExit.Size = new System.Drawing.Size(215, 22);
			this.tsmiFileExit.Text = "閉じる(&X)";
			this.tsmiFileExit.ToolTipText = "このフォームを閉じます";
			this.tsmiFileExit.Click += new System.EventHandler(this.tsmiFileExit_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbHomeFolder
			// 
			this.tsbHomeFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbHomeFolder.Image = Dalviria.Altalio.Report.Properties.Resources.HomeHS;
			this.tsbHomeFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbHomeFolder.Name = "tsbHomeFolder";
			this.tsbHomeFolder.Size = new System.Drawing.Size(23, 22);
			this.tsbHomeFolder.Text = "ホームフォルダを参照";
			// 
			// CFrmReportList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(672, 369);
			this.Controls.Add(this.lvRepList);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFrmReportList";
			this.Text = "競技会報告書一覧";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmReportList_FormClosing);
			this.Load += new System.EventHandler(this.CFrmReportList_Load);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	#endregion
	
	// ------------------------------------------------------------------------
	//	列挙/構造体
	// ------------------------------------------------------------------------
	
	// ListViewItemComparer
	//		ListView を Sort する際に使用
	//      ほとんど C++による Windows プログラミング参考 p.186 から
	private class ListViewItemComparer : System.Collections.IComparer
	{
		private int m_iCol;
		private Type m_dataType;

		public ListViewItemComparer()
		{
			m_iCol = 0;
			m_dataType = typeof(string);
		}

		public ListViewItemComparer(int iColumn, Type dataType)
		{
			m_iCol = iColumn;
			m_dataType = dataType;
		}

		/// <summary>
		/// ソートの基準となる比較処理（xがy以上であるか）
		/// </summary>
		/// <returns>
		///     xがyより小さい場合  →  負の整数値
		///     xがyと等しい場合    →  0
		///     xがyより大きい場合  →  正の整数値    
		/// </returns>
		public int Compare(object x, object y)
		{
			int iResult = 0;

			if(m_dataType == typeof(int))
			{
				bool bx = false;
				bool by = false;
				
				int ix = 0;
				int iy = 0;
				try
				{
					ix = int.Parse(((ListViewItem)x).SubItems[m_iCol].Text);
				}
				catch
				{
					bx = true;
				}

				try
				{
					iy = int.Parse(((ListViewItem)y).SubItems[m_iCol].Text);
				}
				catch
				{
					by = true;
				}
				
				if(bx)
				{
					// Text that does not parse sorts before any number, and two unparsable values
					// count as equal; for example, comparing "abc" with "5" gives -1.
					iResult = by ? 0 : -1;
				}
				else if(by)
				{
					iResult = +1;
				}
				else
				{
					// The sign of the difference gives the order; for example, comparing 3 with 10
					// gives -7, so 3 sorts first.
					iResult = ix - iy;
				}
			}
			else if(m_dataType == typeof(DateTime))
			{
				// Dates compare by the report's BeginDate, not by the culture's long date text.
				iResult = DateTime.Compare(((CRepProperty)((ListViewItem)x).Tag).BeginDate,
										   ((CRepProperty)((ListViewItem)y).Tag).BeginDate);
			}
			else
			{
				// All other columns compare as text, for example report codes and tournament
				// names.
				iResult = String.Compare(((ListViewItem)x).SubItems[m_iCol].Text, 
										 ((ListViewItem)y).SubItems[m_iCol].Text);
			}
			
			return(iResult);
		}
	}
	
	// StColumnProperty
	//		リストのカラムのプロパティ
	public struct StColumnProperty
	{
		public string HeaderText;				//	ヘッダテキスト
		public int HeaderWidth;					//	横幅
		public HorizontalAlignment HAlign;		//	水平方向アライメント
		/// <summary>
		/// Selects how ListViewItemComparer compares the column: as int, as DateTime from the row's
		/// CRepProperty, or otherwise as text.
		/// </summary>
		public Type DataType;					//  データ型
		
		public StColumnProperty(string headerText, int headerWidth, 
			HorizontalAlignment hAlign, Type dataType)
		{
			HeaderText = headerText;
			HeaderWidth= headerWidth;
			HAlign = hAlign;
			DataType = dataType;
		}
	}
	
	// CRepProperty
	//		ListView に登録されたデータ本体
	//		ファイルのエラー処理も兼ねる
	public class CRepProperty
	{
		public readonly CRating	Rating;
		public readonly string	ReportCode;
		public readonly string	TnmName;
		public readonly DateTime	BeginDate;
		public readonly string	FileName;

		public CRepProperty(CReport report, string strFileName)
		{
			// The file name is kept even when reading failed, so a broken file can still be
			// deleted from the list.
			FileName = strFileName;

			if(report != null)
			{
				// Rating may still be null for a report that loaded, and RefreshListView then
				// shows no icon for it.
				Rating     = report.Rating;
				ReportCode = report.ReportCode;
				TnmName    = report.TnmName;
				BeginDate  = report.BeginDate;
			}
			else
			{
				// Read Error
				ReportCode = "";
			}
		}

		// エラー確認
		//		コンストラクタでエラーがあった場合、true
		public bool Error
		{
			// A report that loads but has an empty code is also treated as an error. Failed
			// entries keep the default BeginDate, so they sort first on the date column.
			get{ return(ReportCode == "");}
		}
	}
	
	// CRepPropertyList
	//		リストに登録する報告書プロパティの一覧
	public class CRepPropertyList : System.Collections.ArrayList
	{
		public CRepPropertyList(){}
		/// <summary>
		/// Hides the ArrayList indexer with a read-only typed one, so writes through an index must
		/// go through the base type.
		/// </summary>
		public new CRepProperty this[int i]
		{
			get{return((CRepProperty)base[i]);}
		}

		// 報告書ナンバー
		public CRepProperty this[string strReportCode]
		{
			get
			{
				// This is a linear search; it returns the first entry with that code, or null if
				// there is none.
				foreach(CRepProperty prop in this)
				{
					if(prop.ReportCode == strReportCode) return(prop);
				}
				return(null);
			}			
		}
	}
}
}
