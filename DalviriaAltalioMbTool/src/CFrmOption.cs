/*
 * Holds the encodings the installer reads and writes with, and lets the user choose them. COption
 * is the plain holder kept by the main form. CFrmOption shows two combo boxes listing the same
 * five encodings and exposes their selections as properties: the caller sets them before
 * ShowDialog and reads them after OK. The generate-CSV check box is visible only to
 * developer-class users.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using Cmn = Dalviria.Altalio.Common.CAltalioCmn;

namespace Dalviria.Altalio.MbTool
{
    internal class COption
    {
        public Encoding SrcFileEncoding;
        public Encoding DstFileEncoding;
        public bool GenerateCsvFile;

        public COption()
        {
            // The dialog constructor preselects the same pair, Encoding.Default for source and
            // Encoding.Unicode for output.
            SrcFileEncoding = Encoding.Default;
            DstFileEncoding = Encoding.Unicode;
            GenerateCsvFile = false;
        }
    }

    internal class CFrmOption : System.Windows.Forms.Form
    {
        private List<Encoding> m_alSrcEncoding;
        private List<Encoding> m_alDstEncoding;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbDstFileEncoding;
        private System.Windows.Forms.ComboBox cmbSrcFileEncoding;
        private System.Windows.Forms.CheckBox chkGenerateCsvFile;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The five encodings offered, in display order, to both combo boxes.
        /// </summary>
        private Encoding[] m_aEncode = { 
                                            Encoding.Default, Encoding.ASCII,  Encoding.Unicode, Encoding.UTF7, Encoding.UTF8, 
                                       };

        /// <summary>
        /// These properties read and write the combo selections directly, so they work only after
        /// InitializeComponent has created the controls; the getter returns null when nothing is
        /// selected.
        /// </summary>
        public Encoding SrcFileEncoding
        {
            get { return (Encoding)cmbSrcFileEncoding.SelectedItem; }
            set { cmbSrcFileEncoding.SelectedItem = value; }
        }
        public Encoding DstFileEncoding
        {
            get { return (Encoding)cmbDstFileEncoding.SelectedItem; }
            set { cmbDstFileEncoding.SelectedItem = value; }
        }
        public bool GenerateCsvFile
        {
            get { return chkGenerateCsvFile.Checked; }
            set { chkGenerateCsvFile.Checked = value; }
        }

        public CFrmOption()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // Each combo gets its own list; two controls bound to one list would share a
            // CurrencyManager, so their selections would move together.
            m_alSrcEncoding = new List<Encoding>();
            m_alDstEncoding = new List<Encoding>();

            foreach(Encoding encCur in m_aEncode)
            {
                m_alSrcEncoding.Add(encCur);
                m_alDstEncoding.Add(encCur);
            }

            cmbSrcFileEncoding.DataSource = m_alSrcEncoding;
            cmbDstFileEncoding.DataSource = m_alDstEncoding;

            // EncodingName supplies the text shown; these defaults are replaced by whatever the
            // caller assigns through the properties.
            cmbSrcFileEncoding.DisplayMember = cmbDstFileEncoding.DisplayMember = "EncodingName";
            cmbSrcFileEncoding.SelectedItem = Encoding.Default;
            cmbDstFileEncoding.SelectedItem = Encoding.Unicode;
        }
        #region Windows フォーム デザイナで生成されたコード
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmOption));
			this.label1 = new System.Windows.Forms.Label();
			this.cmbDstFileEncoding = new System.Windows.Forms.ComboBox();
			this.cmbSrcFileEncoding = new System.Windows.Forms.ComboBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.chkGenerateCsvFile = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// cmbDstFileEncoding
			// 
			resources.ApplyResources(this.cmbDstFileEncoding, "cmbDstFileEncoding");
			this.cmbDstFileEncoding.Name = "cmbDstFileEncoding";
			// 
			// cmbSrcFileEncoding
			// 
			resources.ApplyResources(this.cmbSrcFileEncoding, "cmbSrcFileEncoding");
			this.cmbSrcFileEncoding.Name = "cmbSrcFileEncoding";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// chkGenerateCsvFile
			// 
			resources.ApplyResources(this.chkGenerateCsvFile, "chkGenerateCsvFile");
			this.chkGenerateCsvFile.Name = "chkGenerateCsvFile";
			// 
			// CFrmOption
			// 
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.chkGenerateCsvFile);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbDstFileEncoding);
			this.Controls.Add(this.cmbSrcFileEncoding);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CFrmOption";
			this.Load += new System.EventHandler(this.CFrmOption_Load);
			this.ResumeLayout(false);

		}
        #endregion

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void CFrmOption_Load(object sender, EventArgs e)
        {
            // Visibility depends on Cmn.UserInfo.Class being CUserClass.Developer; focus starts on
            // Cancel.
            chkGenerateCsvFile.Visible = Cmn.UserInfo.Class == CUserClass.Developer;
            btnCancel.Focus();
        }
    }
}
