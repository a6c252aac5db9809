/*
 * Shows a tournament report's settings in a fixed dialog and lets the user change the sponsor, the
 * director and the flight count through child dialogs. On load, ReportToForm fills each list and
 * then selects the report's current value. Several lists are built from the selection in an
 * earlier list, so the order of those steps matters. The sponsor, director and flight-count
 * handlers write straight into the shared CReport, while OK and Cancel only set DialogResult for
 * the caller.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dalviria.Altalio.Report
{
    public partial class CFrmReportParam : Form
    {
        /// <summary>
        /// The report being shown. It is held by reference and never replaced, so edits made
        /// through the child dialogs change the caller's object.
        /// </summary>
        private readonly CReport Report;

        public CFrmReportParam(CReport report)
        {
            InitializeComponent();
            this.Report = report;
        }

        #region Getter/Setter

        public CTnmType TnmType
        {
            get { return cmbTnmType.SelectedItem as CTnmType; }
        }

        private CTimeOfDay TimeOfDay //競技会時間帯（午前／午後・夜など）
        {
            get { return ktddlTimeOfDay.SelectedItem as CTimeOfDay; }
        }

        public CSeries Series
        {
            get { return ktddlSeries.SelectedItem as CSeries; }
        }

        /// <summary>
        /// An empty or non-CRating selection yields CRating.None rather than null, so InitKtddlFund
        /// can read Id without a null check.
        /// </summary>
        private CRating Rating
        {
            get
            {
                CRating retVal = ktddlRating.SelectedItem as CRating;
                if (retVal == null) return CRating.None;

                return retVal;
            }
        }

        public CScoringType ScoringType
        {
            get
            {
                return ktddlScoringType.SelectedItem as CScoringType;
            }
        }

        /// <summary>
        /// VpScale for scoring
        /// </summary>
        private bool VpScaleEnabled
        {
            // Only the scale list's visibility is read back. The setter shows or hides the scale
            // list, the boards-per-match box and both their labels together.
            get { return ktddlVpScale.Visible; }
            set
            {
                ktddlVpScale.Visible = lblVpScale.Visible
                    = nudNBoardsPerMatch.Visible 
                    = lblNBoardsPerMatch.Visible = value;
            }
        }

        /// <summary>
        /// NBoardsPerMatch for scoring
        /// </summary>
        private int NBoardsPerMatch
        {
            // The up-down holds a decimal, and the cast drops any fraction. Setting a value
            // outside 0 to 32, the designer's bounds, throws ArgumentOutOfRangeException.
            get { return (int)nudNBoardsPerMatch.Value; }
            set { nudNBoardsPerMatch.Value = value; }
        }

        /// <summary>
        /// NFlights for scoring
        /// </summary>
        private int NFlights
        {
            get { return ktntbNFlights.IntValue; }
            set { ktntbNFlights.IntValue = value; }
        }

        #endregion

        #region Cmb Items

        private void InitCmbTnmTypeItems()
        {
            cmbTnmType.Items.Clear();

            cmbTnmType.Items.Add(CTnmType.Pair);
            cmbTnmType.Items.Add(CTnmType.Team);
            cmbTnmType.Items.Add(CTnmType.SrrAndPair);
            cmbTnmType.Items.Add(CTnmType.Individual);
            cmbTnmType.Items.Add(CTnmType.TeamSeries);
        }

        /// <summary>
        /// Only Pair and Team are offered for the report type, against five choices in the
        /// tournament type list.
        /// </summary>
        private void InitCmbRepTnmTypeItems()
        {
            cmbRepTnmType.Items.Clear();

            cmbRepTnmType.Items.Add(CTnmType.Pair);
            cmbRepTnmType.Items.Add(CTnmType.Team);
        }
        #endregion

        #region Ktddl Items

        private bool InitKtddlRatingItems()
        {
            return this.ktddlRating.ReplaceItems(CRating.Collection);
        }

        private bool InitKtddlMovementTypeItems()
        {
            // Built from the report's stored TnmType, not from the type chosen in cmbTnmType, so
            // picking another type in that combo does not refresh this list.
            return ktddlMovementType.ReplaceItems(CMovementType.GetCollection(this.Report.TnmType));
        }

        private bool InitKtddlScoringTypeItems()
        {
            // Reads the current movement selection, so the movement list must already have its
            // item selected. If nothing is selected, null is passed on unchanged.
            CMovementType movementType = ktddlMovementType.SelectedItem as CMovementType;
            return ktddlScoringType.ReplaceItems(CScoringType.GetCollection(this.Report.TnmType, movementType, false));
        }

        private bool InitKtddlVpScaleItems()
        {
            // Depends on the scoring selection in the same way, so the scoring list must be filled
            // and selected first.
            CScoringType scoringType = ktddlScoringType.SelectedItem as CScoringType;
            return ktddlVpScale.ReplaceItems(CVpScale.GetCollection(scoringType));
        }

        private bool InitKtddlSeriesItems()
        {
            return this.ktddlSeries.ReplaceItems(CSeries.GetCollection(this.Report.TnmType));
        }

        private bool InitKtddlTimeOfDayItems()
        {
            // The time-of-day choices depend on the report's session count.
            return this.ktddlTimeOfDay.ReplaceItems(CTimeOfDay.GetCollection(this.Report.NSessions));
        }

        private bool InitKtddlTnmStageItems()
        {
            return this.ktddlTnmStage.ReplaceItems(CTnmStage.Collection);
        }

		private bool InitKtddlFund()
		{
            ///2014/04/01からがくPジャンプ導入開始
            EnRating enRating = this.Rating.Id;
            // The range test relies on EnRating's numeric order. Every rating from Racehorse up to
            // GrandMaster inclusive, plus SpecialClass, gets a fund list; any other rating hides
            // the list and its label.
            if ((enRating >= EnRating.Racehorse && enRating <= EnRating.GrandMaster)
                || (enRating == EnRating.SpecialClass))
            {
                // Reads the selected Rating and Series, so both lists must be filled and selected
                // before this runs. A fixed cut-off date is passed along to the collection.
                CFundCollection fundCollection = CFund.GetCollection(this.Rating, this.Series, new DateTime(2014, 4, 1));
                ktddlFund.ReplaceItems(fundCollection);
                // Selects Unspecified as a default; ReportToForm then replaces it with the
                // report's own fund.
                ktddlFund.SelectedItem = CFund.Unspecified;
            }
            else
            {
                lblFund.Visible = ktddlFund.Visible = false;
            }
			return true;
		}

        #endregion

        #region Event handler

        private void CFrmReportParam_Load(object sender, EventArgs e)
        {
            ReportToForm();
        }

        /// <summary>
        /// Each list is filled just before its value is selected, because the next Init call reads
        /// that selection: movement drives scoring, scoring drives VP scale, and rating plus series
        /// drive the fund list. Moving a fill ahead of the selection it depends on would build that
        /// list from an empty selection.
        /// </summary>
        private void ReportToForm()
        {
            //競技会情報
            txtTnmName.Text = this.Report.TnmName;

            InitCmbTnmTypeItems();
            cmbTnmType.SelectedItem = this.Report.TnmType;

            InitCmbRepTnmTypeItems();
            cmbRepTnmType.SelectedItem = this.Report.RepTnmType;

            InitKtddlRatingItems();
            ktddlRating.SelectedItem = this.Report.Rating;

            InitKtddlMovementTypeItems();
            ktddlMovementType.SelectedItem = this.Report.MovementType;

            InitKtddlScoringTypeItems();
            ktddlScoringType.SelectedItem = this.Report.ScoringType;

            InitKtddlVpScaleItems();
            ktddlVpScale.SelectedItem = this.Report.VpScale;

            // Throws if the report's value lies outside the up-down's 0 to 32 range.
            nudNBoardsPerMatch.Value = this.Report.NBoardsPerMatch;

            InitKtddlSeriesItems();
            ktddlSeries.SelectedItem = this.Report.Series;
            // DateTimePicker.Value throws if a date lies outside the picker's MinDate to MaxDate
            // range.
            pickerBeginDateTime.Value = this.Report.BeginDate;
            pickerEndDateTime.Value = this.Report.EndDate;

            //競技会時間帯（午前／午後・夜など）
            this.InitKtddlTimeOfDayItems();
            ktddlTimeOfDay.SelectedItem = this.Report.TimeOfDay;

            //ディレクタ
            txtDirector.Text = (this.Report.Director != null) ? this.Report.Director.Name : "";

            //フライト数
            ktntbNFlights.IntValue = this.Report.NFlights;

            //予選／決勝
            this.InitKtddlTnmStageItems();
            ktddlTnmStage.SelectedItem = this.Report.TnmStage;

            //ストラティファイド
            chkStratified.Checked = this.Report.Stratified;

            //イーブンチャンス
            chkEvenChance.Checked = this.Report.EvenChance;

            //ハンディキャップマスターポイント
            chkEnableHandicap.Checked = this.Report.EnableHandicap;

            //競技会終了後世話人が指定日以降のセッションを削除できるようにする
            chkAllowPartialSessionEntry.Checked = this.Report.AllowPartialSessionEntry;

            //主催者
            txtSponser.Text = (this.Report.Sponser != null) ? this.Report.Sponser.ToString() : "";

            //会場
            txtLocation.Text = this.Report.Location;

            txtTnmCode.Text = this.Report.TnmCode;
            txtReportCode.Text = this.Report.ReportCode;
            // The designer limits this box to 0 through 999.
            ktntbNYouthPlayers.IntValue = this.Report.NYouthPlayers;

            this.InitKtddlFund();
            ktddlFund.SelectedItem = this.Report.Fund;

            //通信欄
            txtMessage.Text = this.Report.Message;

            //Version
            txtVersion.Text = this.Report.Version + "";

            txtAltalioVersion.Text = this.Report.AltalioVersion;

            return;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnSponser_Click(object sender, EventArgs e)
        {
            CFrmSponser frm = new CFrmSponser(this.Report.Sponser, true);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Written into the report at once, so pressing Cancel on this form afterwards does
                // not undo it. The concatenation with an empty string shows an empty box when the
                // sponsor is null.
                this.Report.Sponser = frm.Sponser;
                txtSponser.Text = this.Report.Sponser + "";
            }
            frm.Dispose();
            return;
        }

        /// <summary>
        /// The list is owner-drawn, so this paints every row. When e.Index is -1 there is no item,
        /// and only the background and the focus rectangle are drawn.
        /// </summary>
        private void ktddlRating_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            //描画の準備
            //背景を描く
            e.DrawBackground();

            //項目が選択されているか調べる
            if (e.Index >= 0)
            {
                // All items come from CRating.Collection, so the cast holds.
                CRating rating = (CRating)ktddlRating.Items[e.Index];

                //項目の色で四角を描く
                using (SolidBrush brush = new SolidBrush(rating.Color))
                {
                    // Fills the whole row with the rating's own colour, covering the highlight
                    // that DrawBackground painted, so the text is always drawn in black on that
                    // colour.
                    e.Graphics.FillRectangle(
                        brush, 
                        e.Bounds.X, e.Bounds.Y,
                        e.Bounds.Width, e.Bounds.Height);
                }
                //項目のテキストを表示
                e.Graphics.DrawString(rating.Text, e.Font, Brushes.Black, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
            }

            //フォーカスを示す四角形を描く
            e.DrawFocusRectangle();
        }

        private void btnNFlights_Click(object sender, EventArgs e)
        {
            // Passes the current count with bounds 2 and 3 when the stratified box is checked,
            // otherwise 0 and 26. In the unstratified case these match the designer limits on
            // ktntbNFlights.
            CFrmGetInt frm = new CFrmGetInt(this.NFlights, this.chkStratified.Checked ? 2 : 0, this.chkStratified.Checked ? 3 : 26);
            frm.IntLabel = "フライト数";
            frm.Text = "フライト数変更";
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.NFlights = frm.IntValue;
                // Copied into the report immediately, like the sponsor and director, so Cancel
                // does not roll it back.
                this.Report.NFlights = this.NFlights;
            }
            frm.Dispose();
        }

        private void btnFlight_Click(object sender, EventArgs e)
        {
        }

        private void btnDirector_Click(object sender, EventArgs e)
        {
            CFrmGetPerson frm = new CFrmGetPerson(this.Report.Director);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The chosen person replaces the director in the shared report before the text box
                // is refreshed from it.
                this.Report.Director = frm.Person;
                txtDirector.Text = this.Report.Director.Name;
            }
            frm.Dispose();
            return;
        }


        #endregion
    }
}
