namespace LogShifter
{
    partial class LogShifterDialog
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
            this.m_ContentsList = new System.Windows.Forms.CheckedListBox();
            this.m_ShowFull = new System.Windows.Forms.CheckBox();
            this.m_SaveToZip = new System.Windows.Forms.Button();
            this.m_Close = new System.Windows.Forms.Button();
            this.m_Instructions = new System.Windows.Forms.Label();
            this.m_SplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.m_SplitContainer1.Panel1.SuspendLayout();
            this.m_SplitContainer1.Panel2.SuspendLayout();
            this.m_SplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ContentsList
            // 
            this.m_ContentsList.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ContentsList.CheckOnClick = true;
            this.m_ContentsList.FormattingEnabled = true;
            this.m_ContentsList.IntegralHeight = false;
            this.m_ContentsList.Location = new System.Drawing.Point(0, 0);
            this.m_ContentsList.Name = "m_ContentsList";
            this.m_ContentsList.Size = new System.Drawing.Size(435, 246);
            this.m_ContentsList.TabIndex = 1;
            // 
            // m_ShowFull
            // 
            this.m_ShowFull.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ShowFull.AutoSize = true;
            this.m_ShowFull.Location = new System.Drawing.Point(3, 260);
            this.m_ShowFull.Name = "m_ShowFull";
            this.m_ShowFull.Size = new System.Drawing.Size(95, 21);
            this.m_ShowFull.TabIndex = 2;
            this.m_ShowFull.Text = "More Files";
            this.m_ShowFull.UseVisualStyleBackColor = true;
            this.m_ShowFull.CheckedChanged += new System.EventHandler(this.m_ShowFull_CheckedChanged);
            // 
            // m_SaveToZip
            // 
            this.m_SaveToZip.Anchor = ( (System.Windows.Forms.AnchorStyles)( (System.Windows.Forms.AnchorStyles.Bottom)));
            this.m_SaveToZip.Location = new System.Drawing.Point(60, 396);
            this.m_SaveToZip.Name = "m_SaveToZip";
            this.m_SaveToZip.Size = new System.Drawing.Size(160, 40);
            this.m_SaveToZip.TabIndex = 2;
            this.m_SaveToZip.Text = "Save to zip file...";
            this.m_SaveToZip.UseVisualStyleBackColor = true;
            this.m_SaveToZip.Click += new System.EventHandler(this.m_SaveToZip_Click);
            // 
            // m_Close
            // 
            this.m_Close.Anchor = ( (System.Windows.Forms.AnchorStyles)( (System.Windows.Forms.AnchorStyles.Bottom)));
            this.m_Close.Location = new System.Drawing.Point(226, 396);
            this.m_Close.Name = "m_Close";
            this.m_Close.Size = new System.Drawing.Size(160, 40);
            this.m_Close.TabIndex = 3;
            this.m_Close.Text = "Close";
            this.m_Close.UseVisualStyleBackColor = true;
            this.m_Close.Click += new System.EventHandler(this.m_Close_Click);
            // 
            // m_Instructions
            // 
            this.m_Instructions.AutoEllipsis = true;
            this.m_Instructions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Instructions.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.m_Instructions.Location = new System.Drawing.Point(0, 0);
            this.m_Instructions.Name = "m_Instructions";
            this.m_Instructions.Size = new System.Drawing.Size(435, 75);
            this.m_Instructions.TabIndex = 0;
            this.m_Instructions.Text = "<m_Instructions set by app>";
            // 
            // m_SplitContainer1
            // 
            this.m_SplitContainer1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_SplitContainer1.Location = new System.Drawing.Point(12, 12);
            this.m_SplitContainer1.Name = "m_SplitContainer1";
            this.m_SplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_SplitContainer1.Panel1
            // 
            this.m_SplitContainer1.Panel1.Controls.Add(this.m_Instructions);
            // 
            // m_SplitContainer1.Panel2
            // 
            this.m_SplitContainer1.Panel2.Controls.Add(this.m_ContentsList);
            this.m_SplitContainer1.Panel2.Controls.Add(this.m_ShowFull);
            this.m_SplitContainer1.Size = new System.Drawing.Size(435, 363);
            this.m_SplitContainer1.SplitterDistance = 75;
            this.m_SplitContainer1.TabIndex = 4;
            // 
            // LogShifterDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(459, 448);
            this.Controls.Add(this.m_SplitContainer1);
            this.Controls.Add(this.m_Close);
            this.Controls.Add(this.m_SaveToZip);
            this.MinimizeBox = false;
            this.Name = "LogShifterDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "<title set by app>";
            this.Shown += new System.EventHandler(this.LogShifterDialog_Shown);
            this.m_SplitContainer1.Panel1.ResumeLayout(false);
            this.m_SplitContainer1.Panel2.ResumeLayout(false);
            this.m_SplitContainer1.Panel2.PerformLayout();
            this.m_SplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.CheckedListBox m_ContentsList;
        private System.Windows.Forms.CheckBox m_ShowFull;
        private System.Windows.Forms.Button m_SaveToZip;
        private System.Windows.Forms.Button m_Close;
        private System.Windows.Forms.Label m_Instructions;
        private System.Windows.Forms.SplitContainer m_SplitContainer1;
    }
}
