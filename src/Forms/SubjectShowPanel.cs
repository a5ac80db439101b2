/*
 * Builds a fill-docked subject list above a bottom-docked page-navigation bar, and wires its
 * button, combo-box and load events to handlers in this class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CL.BLLClient;
using ComponentFactory.Krypton.Toolkit;
using CL.Entity;
using CL.Utility;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectShowPanel : UserControl
    {
        /// <summary>
        /// Layout stays suspended while the children are added and docked, so positions are
        /// computed once when it resumes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.panPageNavigate = new KryptonPanel();
            this.btnGO = new KryptonButton();
            this.cmbPage = new KryptonComboBox();
            this.kryptonLabel1 = new KryptonLabel();
            this.btnMoveLast = new KryptonButton();
            this.btnMoveNext = new KryptonButton();
            this.btnMovePre = new KryptonButton();
            this.btnMoveFirst = new KryptonButton();
            this.lblPageCount = new KryptonLabel();
            this.subjectList = new SubjectList();
            ((System.ComponentModel.ISupportInitialize)(this.panPageNavigate)).BeginInit();
            this.panPageNavigate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectList)).BeginInit();
            this.SuspendLayout();
            // 
            // panPageNavigate
            // 
            this.panPageNavigate.Controls.Add(this.btnGO);
            this.panPageNavigate.Controls.Add(this.cmbPage);
            this.panPageNavigate.Controls.Add(this.kryptonLabel1);
            this.panPageNavigate.Controls.Add(this.btnMoveLast);
            this.panPageNavigate.Controls.Add(this.btnMoveNext);
            this.panPageNavigate.Controls.Add(this.btnMovePre);
            this.panPageNavigate.Controls.Add(this.btnMoveFirst);
            this.panPageNavigate.Controls.Add(this.lblPageCount);
            this.panPageNavigate.Dock = DockStyle.Bottom;
            this.panPageNavigate.Location = new Point(0, 448);
            this.panPageNavigate.Name = "panPageNavigate";
            this.panPageNavigate.Size = new Size(685, 39);
            this.panPageNavigate.StateCommon.Color2 = Color.White;
            this.panPageNavigate.StateCommon.Color1 = Color.White;
            this.panPageNavigate.TabIndex = 2;
            // 
            // btnGO
            // 
            this.btnGO.Location = new Point(364, 6);
            this.btnGO.Name = "btnGO";
            this.btnGO.OverrideFocus.Back.Color2 = Color.FromArgb(203, 231, 253);
            this.btnGO.OverrideFocus.Back.Color1 = Color.FromArgb(201, 231, 255);
            this.btnGO.Size = new Size(36, 25);
            this.btnGO.StateCommon.Back.Color2 = Color.FromArgb(203, 231, 253);
            this.btnGO.StateCommon.Back.Color1 = Color.FromArgb(201, 231, 255);
            this.btnGO.StateCommon.Back.ColorStyle = PaletteColorStyle.GlassNormalSimple;
            this.btnGO.StateCommon.Border.Color1 = Color.FromArgb(159, 197, 218);
            this.btnGO.StateCommon.Border.Color2 = Color.FromArgb(184, 218, 235);
            this.btnGO.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnGO.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnGO.StateCommon.Content.ShortText.Color1 = Color.FromArgb(59, 105, 139);
            this.btnGO.TabIndex = 7;
            this.btnGO.Values.Text = "GO";
            this.btnGO.Click += new EventHandler(this.btnGO_Click);
            // 
            // cmbPage
            // 
            this.cmbPage.DropDownWidth = 46;
            this.cmbPage.Location = new Point(261, 8);
            this.cmbPage.Name = "cmbPage";
            this.cmbPage.Size = new Size(46, 21);
            this.cmbPage.TabIndex = 5;
            this.cmbPage.KeyPress += new KeyPressEventHandler(this.cmbPage_KeyPress);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new Point(217, 9);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(48, 20);
            this.kryptonLabel1.TabIndex = 4;
            this.kryptonLabel1.Values.Text = "第    页";
            // 
            // btnMoveLast
            // 
            this.btnMoveLast.Location = new Point(162, 6);
            this.btnMoveLast.Name = "btnMoveLast";
            this.btnMoveLast.OverrideFocus.Back.Color2 = Color.FromArgb(203, 231, 253);
            this.btnMoveLast.OverrideFocus.Back.Color1 = Color.FromArgb(201, 231, 255);
            this.btnMoveLast.Size = new Size(52, 25);
            this.btnMoveLast.StateCommon.Back.Color2 = Color.FromArgb(203, 231, 253);
            this.btnMoveLast.StateCommon.Back.Color1 = Color.FromArgb(201, 231, 255);
            this.btnMoveLast.StateCommon.Back.ColorStyle = PaletteColorStyle.GlassNormalSimple;
            this.btnMoveLast.StateCommon.Border.Color1 = Color.FromArgb(159, 197, 218);
            this.btnMoveLast.StateCommon.Border.Color2 = Color.FromArgb(184, 218, 235);
            this.btnMoveLast.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnMoveLast.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnMoveLast.StateCommon.Content.ShortText.Color1 = Color.FromArgb(59, 105, 139);
            this.btnMoveLast.TabIndex = 3;
            this.btnMoveLast.Values.Text = "下一科";
            this.btnMoveLast.Click += new EventHandler(this.btnMoveLast_Click);
            // 
            // btnMoveNext
            // 
            this.btnMoveNext.Location = new Point(109, 6);
            this.btnMoveNext.Name = "btnMoveNext";
            this.btnMoveNext.OverrideFocus.Back.Color2 = Color.FromArgb(203, 231, 253);
            this.btnMoveNext.OverrideFocus.Back.Color1 = Color.FromArgb(201, 231, 255);
            this.btnMoveNext.Size = new Size(52, 25);
            this.btnMoveNext.StateCommon.Back.Color2 = Color.FromArgb(203, 231, 253);
            this.btnMoveNext.StateCommon.Back.Color1 = Color.FromArgb(201, 231, 255);
            this.btnMoveNext.StateCommon.Back.ColorStyle = PaletteColorStyle.GlassNormalSimple;
            this.btnMoveNext.StateCommon.Border.Color1 = Color.FromArgb(159, 197, 218);
            this.btnMoveNext.StateCommon.Border.Color2 = Color.FromArgb(184, 218, 235);
            this.btnMoveNext.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnMoveNext.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnMoveNext.StateCommon.Content.ShortText.Color1 = Color.FromArgb(59, 105, 139);
            this.btnMoveNext.TabIndex = 2;
            this.btnMoveNext.Values.Text = "下一页";
            this.btnMoveNext.Click += new EventHandler(this.btnMoveNext_Click);
            // 
            // btnMovePre
            // 
            this.btnMovePre.Location = new Point(56, 6);
            this.btnMovePre.Name = "btnMovePre";
            this.btnMovePre.OverrideFocus.Back.Color2 = Color.FromArgb(203, 231, 253);
            this.btnMovePre.OverrideFocus.Back.Color1 = Color.FromArgb(201, 231, 255);
            this.btnMovePre.Size = new Size(52, 25);
            this.btnMovePre.StateCommon.Back.Color2 = Color.FromArgb(203, 231, 253);
            this.btnMovePre.StateCommon.Back.Color1 = Color.FromArgb(201, 231, 255);
            this.btnMovePre.StateCommon.Back.ColorStyle = PaletteColorStyle.GlassNormalSimple;
            this.btnMovePre.StateCommon.Border.Color1 = Color.FromArgb(159, 197, 218);
            this.btnMovePre.StateCommon.Border.Color2 = Color.FromArgb(184, 218, 235);
            this.btnMovePre.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnMovePre.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnMovePre.StateCommon.Content.ShortText.Color1 = Color.FromArgb(59, 105, 139);
            this.btnMovePre.TabIndex = 1;
            this.btnMovePre.Values.Text = "上一页";
            this.btnMovePre.Click += new EventHandler(this.btnMovePre_Click);
            // 
            // btnMoveFirst
            // 
            this.btnMoveFirst.Location = new Point(8, 6);
            this.btnMoveFirst.Name = "btnMoveFirst";
            this.btnMoveFirst.OverrideFocus.Back.Color2 = Color.FromArgb(203, 231, 253);
            this.btnMoveFirst.OverrideFocus.Back.Color1 = Color.FromArgb(201, 231, 255);
            this.btnMoveFirst.Size = new Size(47, 25);
            this.btnMoveFirst.StateCommon.Back.Color2 = Color.FromArgb(203, 231, 253);
            this.btnMoveFirst.StateCommon.Back.Color1 = Color.FromArgb(201, 231, 255);
            this.btnMoveFirst.StateCommon.Back.ColorStyle = PaletteColorStyle.GlassNormalSimple;
            this.btnMoveFirst.StateCommon.Border.Color1 = Color.FromArgb(159, 197, 218);
            this.btnMoveFirst.StateCommon.Border.Color2 = Color.FromArgb(184, 218, 235);
            this.btnMoveFirst.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnMoveFirst.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnMoveFirst.StateCommon.Content.ShortText.Color1 = Color.FromArgb(59, 105, 139);
            this.btnMoveFirst.TabIndex = 0;
            this.btnMoveFirst.Values.Text = "上一科";
            this.btnMoveFirst.Click += new EventHandler(this.btnMoveFirst_Click);
            // 
            // lblPageCount
            // 
            this.lblPageCount.AutoSize = false;
            this.lblPageCount.Location = new Point(305, 9);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new Size(61, 20);
            this.lblPageCount.TabIndex = 6;
            this.lblPageCount.Values.Text = "1/999";
            // 
            // subjectList
            // 
            this.subjectList.AutoScroll = true;
            this.subjectList.Dock = DockStyle.Fill;
            this.subjectList.Location = new Point(0, 0);
            this.subjectList.Name = "subjectList";
            this.subjectList.ShowAnswer = true;
            this.subjectList.Size = new Size(685, 448);
            this.subjectList.StateCommon.Color2 = Color.White;
            this.subjectList.StateCommon.Color1 = Color.White;
            this.subjectList.TabIndex = 3;
            // 
            // SubjectShowPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.subjectList);
            this.Controls.Add(this.panPageNavigate);
            this.Name = "SubjectShowPanel";
            this.Size = new Size(685, 487);
            this.Load += new EventHandler(this.SubjectShowPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panPageNavigate)).EndInit();
            this.panPageNavigate.ResumeLayout(false);
            this.panPageNavigate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectList)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
