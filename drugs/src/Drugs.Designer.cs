using System;
using System.Drawing;
using System.Windows.Forms;
using Zuby.ADGV;

namespace drugs
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Drugs
    {
        private System.ComponentModel.IContainer components;

        internal Panel Panel1;
        internal Panel Panel2;
        internal Button btnExit;
        internal PictureBox PictureBox1;
        internal AdvancedDataGridView AdvancedDataGridView_Main;
        internal BindingSource BindingSource_Main;
        internal System.Data.DataSet DataSet_Main;
        internal AdvancedDataGridViewSearchToolBar AdvancedDataGridViewSearchToolBar_Main;

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Panel1 = new Panel();
            Panel2 = new Panel();
            btnExit = new Button();
            PictureBox1 = new PictureBox();
            AdvancedDataGridView_Main = new AdvancedDataGridView();
            BindingSource_Main = new BindingSource(components);
            DataSet_Main = new System.Data.DataSet();
            AdvancedDataGridViewSearchToolBar_Main = new AdvancedDataGridViewSearchToolBar();
            Panel1.SuspendLayout();
            Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)AdvancedDataGridView_Main).BeginInit();
            ((System.ComponentModel.ISupportInitialize)BindingSource_Main).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DataSet_Main).BeginInit();
            SuspendLayout();
            //
            // Panel1
            //
            Panel1.Controls.Add(AdvancedDataGridView_Main);
            Panel1.Location = new Point(6, 222);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(923, 317);
            Panel1.TabIndex = 0;
            //
            // Panel2
            //
            Panel2.Controls.Add(AdvancedDataGridViewSearchToolBar_Main);
            Panel2.Location = new Point(6, 170);
            Panel2.Name = "Panel2";
            Panel2.Size = new Size(923, 39);
            Panel2.TabIndex = 1;
            //
            // btnExit
            //
            btnExit.Location = new Point(791, 123);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(122, 36);
            btnExit.TabIndex = 2;
            btnExit.Text = "Exit";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += new EventHandler(btnExit_Click);
            //
            // PictureBox1
            //
            PictureBox1.BackgroundImage = drugs.My.Resources.Resources.chemestry;
            PictureBox1.Image = drugs.My.Resources.Resources.chemestry;
            PictureBox1.InitialImage = null;
            PictureBox1.Location = new Point(827, 47);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(47, 43);
            PictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            PictureBox1.TabIndex = 3;
            PictureBox1.TabStop = false;
            //
            // AdvancedDataGridView_Main
            //
            AdvancedDataGridView_Main.AllowUserToAddRows = false;
            AdvancedDataGridView_Main.AllowUserToDeleteRows = false;
            AdvancedDataGridView_Main.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            AdvancedDataGridView_Main.FilterAndSortEnabled = true;
            AdvancedDataGridView_Main.Location = new Point(6, 13);
            AdvancedDataGridView_Main.Name = "AdvancedDataGridView_Main";
            AdvancedDataGridView_Main.ReadOnly = true;
            AdvancedDataGridView_Main.Size = new Size(914, 290);
            AdvancedDataGridView_Main.TabIndex = 0;
            AdvancedDataGridView_Main.SortStringChanged += new EventHandler(AdvancedDataGridView_Main_SortStringChanged);
            AdvancedDataGridView_Main.FilterStringChanged += new EventHandler(AdvancedDataGridView_Main_FilterStringChanged);
            //
            // DataSet_Main
            //
            DataSet_Main.DataSetName = "NewDataSet";
            //
            // AdvancedDataGridViewSearchToolBar_Main
            //
            AdvancedDataGridViewSearchToolBar_Main.AllowMerge = false;
            AdvancedDataGridViewSearchToolBar_Main.GripStyle = ToolStripGripStyle.Hidden;
            AdvancedDataGridViewSearchToolBar_Main.Location = new Point(0, 0);
            AdvancedDataGridViewSearchToolBar_Main.MaximumSize = new Size(0, 27);
            AdvancedDataGridViewSearchToolBar_Main.MinimumSize = new Size(0, 27);
            AdvancedDataGridViewSearchToolBar_Main.Name = "AdvancedDataGridViewSearchToolBar_Main";
            AdvancedDataGridViewSearchToolBar_Main.RenderMode = ToolStripRenderMode.Professional;
            AdvancedDataGridViewSearchToolBar_Main.Size = new Size(923, 27);
            AdvancedDataGridViewSearchToolBar_Main.TabIndex = 0;
            AdvancedDataGridViewSearchToolBar_Main.Text = "AdvancedDataGridViewSearchToolBar1";
            AdvancedDataGridViewSearchToolBar_Main.Search += new AdvancedDataGridViewSearchToolBarSearchEventHandler(AdvancedDataGridViewSearchToolBar_Main_Search);
            //
            // Drugs
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImageLayout = ImageLayout.Zoom;
            ClientSize = new Size(941, 580);
            Controls.Add(PictureBox1);
            Controls.Add(btnExit);
            Controls.Add(Panel2);
            Controls.Add(Panel1);
            Name = "Drugs";
            Text = "Drugs";
            Panel1.ResumeLayout(false);
            Panel2.ResumeLayout(false);
            Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)AdvancedDataGridView_Main).EndInit();
            ((System.ComponentModel.ISupportInitialize)BindingSource_Main).EndInit();
            ((System.ComponentModel.ISupportInitialize)DataSet_Main).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
