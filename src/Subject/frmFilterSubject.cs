/*
 * Lets the user choose which question types and which range to draw questions from, then hands
 * both back to the caller. The constructor shows, checks and lays out one checkbox for each type
 * in the list passed in, flowing them left to right and wrapping onto new rows. Setting
 * SelectedSubjectTypeList afterwards only unchecks boxes for types missing from that list, so it
 * must be set after construction to restore an earlier choice. On confirm, btnEnter_Click rebuilds
 * the selection from the checked boxes and closes with OK, after which the caller reads
 * SelectedSubjectTypeList and SubjectFilterRange.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using TALVITOR.ExamClient.Forms;
using CL.BLLClient;
using CL.Entity;

namespace TALVITOR.ExamClient.Subject
{
    public partial class frmFilterSubject : BaseDialogForm
    {
        /// <summary>
        /// Shared by the setter and the confirm handler; stays null until one of them assigns it.
        /// </summary>
        private List<SubjectType> _lstSelectedSubjectType = null;
        public List<SubjectType> SelectedSubjectTypeList
        {
            get { return _lstSelectedSubjectType; }
            // Only ever unchecks and never checks, relying on the constructor having checked every
            // shown box; the Enabled test skips boxes that were never shown. A null value leaves
            // all boxes as they are.
            set 
            { 
                _lstSelectedSubjectType = value;

                if (_lstSelectedSubjectType != null)
                {
                    if (this.chkType0.Enabled && !_lstSelectedSubjectType.Contains(SubjectType.ST_Single))
                        this.chkType0.Checked = false;
                    if (this.chkType1.Enabled && !_lstSelectedSubjectType.Contains(SubjectType.ST_Multi))
                        this.chkType1.Checked = false;
                    if (this.chkType2.Enabled && !_lstSelectedSubjectType.Contains(SubjectType.ST_Fill))
                        this.chkType2.Checked = false;
                    // One box covers both judge types, so it stays checked if either ST_Judge or
                    // ST_Bool is in the list.
                    if (this.chkType3.Enabled && !_lstSelectedSubjectType.Contains(SubjectType.ST_Judge) && !_lstSelectedSubjectType.Contains(SubjectType.ST_Bool))
                        this.chkType3.Checked = false;
                    if (this.chkType4.Enabled && !_lstSelectedSubjectType.Contains(SubjectType.ST_Subjective))
                        this.chkType4.Checked = false;
                    if (this.chkType5.Enabled && !_lstSelectedSubjectType.Contains(SubjectType.ST_Extra))
                        this.chkType5.Checked = false;
                }
            }
        }

        private DataTable _tblSubjectList = null;

        public int SubjectFilterRange
        {
            // Gives 0 for rbRange0, 1 for rbRange1, and 2 for anything else, including rbRange2.
            get 
            {
                if (this.rbRange0.Checked) { return 0; }
                if (this.rbRange1.Checked) { return 1; }
                return 2;
            }
            set
            {
                // Any value other than 0 or 1, such as -1 or 7, falls to the default and selects
                // rbRange2.
                switch (value)
                {
                    case 0:
                        this.rbRange0.Checked = true;
                        break;
                    case 1:
                        this.rbRange1.Checked = true;
                        break;
                    default:
                        this.rbRange2.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// A null lstSubjectType makes the first Contains call throw; the empty catch swallows it,
        /// leaving every type box hidden.
        /// </summary>
        public frmFilterSubject(List<SubjectType> lstSubjectType, DataTable tblSubject)
        {
            InitializeComponent();
            try
            {
                this._tblSubjectList = tblSubject;

                // Layout cursor starts at chkType0's designer position, (33, 138).
                int left = this.chkType0.Left;
                int top = this.chkType0.Top;

                if (lstSubjectType.Contains(SubjectType.ST_Single))
                {
                    this.chkType0.Text = GetSubjectTypeName(SubjectType.ST_Single);
                    this.chkType0.Visible = this.chkType0.Enabled = true;
                    this.chkType0.Checked = true;

                    // chkType0 keeps its designer position and only moves the cursor on. With
                    // Single and Multi both present, left becomes 33 + 61 + 12 = 106, so chkType1
                    // lands at (106, 138).
                    left += this.chkType0.Width + 12;
                }

                if (lstSubjectType.Contains(SubjectType.ST_Multi))
                {
                    this.chkType1.Text = GetSubjectTypeName(SubjectType.ST_Multi);
                    this.chkType1.Visible = this.chkType1.Enabled = true;
                    this.chkType1.Checked = true;

                    SetCurLocation(this.chkType1, ref top, ref left);
                }

                if (lstSubjectType.Contains(SubjectType.ST_Fill))
                {
                    this.chkType2.Text = GetSubjectTypeName(SubjectType.ST_Fill);
                    this.chkType2.Visible = this.chkType2.Enabled = true;
                    this.chkType2.Checked = true;

                    SetCurLocation(this.chkType2, ref top, ref left);
                }

                // Boxes are placed in the order Single, Multi, Fill, Subjective, Judge/Bool,
                // Extra, not in the order of their numbers, so a box's position depends on which
                // earlier types are present.
                if (lstSubjectType.Contains(SubjectType.ST_Subjective))
                {
                    this.chkType4.Text = GetSubjectTypeName(SubjectType.ST_Subjective);
                    this.chkType4.Visible = this.chkType4.Enabled = true;
                    this.chkType4.Checked = true;

                    SetCurLocation(this.chkType4, ref top, ref left);
                }

                if (lstSubjectType.Contains(SubjectType.ST_Judge))
                {
                    this.chkType3.Visible = this.chkType3.Enabled = true;
                    this.chkType3.Checked = true;
           
                    // When both judge types exist, the single box is labelled with both names
                    // joined by "|".
                    if (!lstSubjectType.Contains(SubjectType.ST_Bool))
                    {
                        this.chkType3.Text = GetSubjectTypeName(SubjectType.ST_Judge );
                    }
                    else
                        this.chkType3.Text = GetSubjectTypeName(SubjectType.ST_Judge) + "|" + GetSubjectTypeName(SubjectType.ST_Bool);
                    
                    SetCurLocation(this.chkType3, ref top, ref left);
                }
                else if (lstSubjectType.Contains(SubjectType.ST_Bool))
                {
                    this.chkType3.Text = GetSubjectTypeName(SubjectType.ST_Bool);
                    this.chkType3.Visible = this.chkType3.Enabled = true;
                    this.chkType3.Checked = true;
                    
                    SetCurLocation(this.chkType3, ref top, ref left);
                }

                if (lstSubjectType.Contains(SubjectType.ST_Extra))
                {
                    this.chkType5.Text = GetSubjectTypeName(SubjectType.ST_Extra);
                    this.chkType5.Visible = this.chkType5.Enabled = true;
                    this.chkType5.Checked = true;

                    SetCurLocation(this.chkType5, ref top, ref left);
                }
            }
            catch { }
        }

        /// <summary>
        /// Places ctl at the cursor and advances the cursor by the control's width plus a 12 px
        /// gap. If the box would pass the form's outer Width, it first drops down one 26 px row and
        /// returns to chkType0's X.
        /// </summary>
        private void SetCurLocation(Control ctl, ref int top, ref int left)
        {
            if (left + ctl.Width > this.Width)
            {
                top += 26;
                left = this.chkType0.Location.X;
            }

            ctl.Location = new Point(left,top);

            left = left + ctl.Width + 12;
        }

        private string GetSubjectTypeName(SubjectType subjectType)
        {
            return AppFun.GetSubjectTypeName(subjectType);
        }

        /// <summary>
        /// Reuses the existing list instance when there is one, so a list the caller passed through
        /// the setter is cleared and refilled in place.
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            if (_lstSelectedSubjectType == null)
                _lstSelectedSubjectType = new List<SubjectType>();
            else
                _lstSelectedSubjectType.Clear();

            if (this.chkType0.Checked)
            {
                _lstSelectedSubjectType.Add(SubjectType.ST_Single);
            }
            if (this.chkType1.Checked)
            {
                _lstSelectedSubjectType.Add(SubjectType.ST_Multi);
            }
            if (this.chkType2.Checked)
            {
                _lstSelectedSubjectType.Add(SubjectType.ST_Fill);
            }
            // Checking the combined box adds both ST_Judge and ST_Bool, even if only one of them
            // was offered.
            if (this.chkType3.Checked)
            {
                _lstSelectedSubjectType.Add(SubjectType.ST_Judge);
                _lstSelectedSubjectType.Add(SubjectType.ST_Bool);
            }
            if (this.chkType4.Checked)
            {
                _lstSelectedSubjectType.Add(SubjectType.ST_Subjective);
            }
            if (this.chkType5.Checked)
            {
                _lstSelectedSubjectType.Add(SubjectType.ST_Extra);
            }

            // Setting DialogResult to OK lets a caller using ShowDialog tell confirm apart from
            // the Cancel button.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}
