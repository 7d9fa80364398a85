namespace XP_More
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.vpcListView = new System.Windows.Forms.ListView();
			this.nameCol = new System.Windows.Forms.ColumnHeader();
			this.statusCol = new System.Windows.Forms.ColumnHeader();
			this.diskCol = new System.Windows.Forms.ColumnHeader();
			this.confCol = new System.Windows.Forms.ColumnHeader();
			this.commentCol = new System.Windows.Forms.ColumnHeader();
			this.duplicateBtn = new System.Windows.Forms.Button();
			this.delVmBtn = new System.Windows.Forms.Button();
			this.msgBox = new System.Windows.Forms.TextBox();
			this.createNewBtn = new System.Windows.Forms.Button();
			this.launchBtn = new System.Windows.Forms.Button();
			this.updateLink = new System.Windows.Forms.LinkLabel();
			this.aboutLabel = new System.Windows.Forms.LinkLabel();
			this.setParentDiskBtn = new System.Windows.Forms.Button();
			this.seperatorGb = new System.Windows.Forms.GroupBox();
			this.editVmBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// vpcListView
			// 
			this.vpcListView.AllowColumnReorder = true;
			this.vpcListView.BackColor = System.Drawing.Color.White;
			this.vpcListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.vpcListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.nameCol,
			this.statusCol,
			this.diskCol,
			this.confCol,
			this.commentCol});
			this.vpcListView.FullRowSelect = true;
			this.vpcListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.vpcListView.HideSelection = false;
			this.vpcListView.Location = new System.Drawing.Point(14, 38);
			this.vpcListView.Margin = new System.Windows.Forms.Padding(8);
			this.vpcListView.MultiSelect = false;
			this.vpcListView.Name = "vpcListView";
			this.vpcListView.Size = new System.Drawing.Size(583, 275);
			this.vpcListView.TabIndex = 0;
			this.vpcListView.UseCompatibleStateImageBehavior = false;
			this.vpcListView.View = System.Windows.Forms.View.Details;
			this.vpcListView.SelectedIndexChanged += new System.EventHandler(this.vpcListView_SelectedIndexChanged);
			// 
			// nameCol
			// 
			this.nameCol.Text = "Name";
			this.nameCol.Width = 169;
			// 
			// statusCol
			// 
			this.statusCol.Text = "Status";
			this.statusCol.Width = 71;
			// 
			// diskCol
			// 
			this.diskCol.Text = "Disk File";
			this.diskCol.Width = 103;
			// 
			// confCol
			// 
			this.confCol.Text = "Configuration File";
			this.confCol.Width = 101;
			// 
			// commentCol
			// 
			this.commentCol.Text = "Comment";
			this.commentCol.Width = 139;
			// 
			// duplicateBtn
			// 
			this.duplicateBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.duplicateBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.duplicateBtn.Location = new System.Drawing.Point(171, 324);
			this.duplicateBtn.Name = "duplicateBtn";
			this.duplicateBtn.Size = new System.Drawing.Size(149, 38);
			this.duplicateBtn.TabIndex = 2;
			this.duplicateBtn.Text = "Duplicate";
			this.duplicateBtn.UseVisualStyleBackColor = true;
			this.duplicateBtn.Click += new System.EventHandler(this.duplicateBtn_Click);
			// 
			// delVmBtn
			// 
			this.delVmBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.delVmBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.delVmBtn.Location = new System.Drawing.Point(517, 331);
			this.delVmBtn.Name = "delVmBtn";
			this.delVmBtn.Size = new System.Drawing.Size(80, 25);
			this.delVmBtn.TabIndex = 4;
			this.delVmBtn.Text = "Delete VM";
			this.delVmBtn.UseVisualStyleBackColor = true;
			this.delVmBtn.Click += new System.EventHandler(this.delVpcBtn_Click);
			// 
			// msgBox
			// 
			this.msgBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.msgBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this.msgBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.msgBox.Location = new System.Drawing.Point(12, 417);
			this.msgBox.Multiline = true;
			this.msgBox.Name = "msgBox";
			this.msgBox.ReadOnly = true;
			this.msgBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.msgBox.Size = new System.Drawing.Size(583, 70);
			this.msgBox.TabIndex = 7;
			// 
			// createNewBtn
			// 
			this.createNewBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.createNewBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.createNewBtn.Location = new System.Drawing.Point(330, 324);
			this.createNewBtn.Name = "createNewBtn";
			this.createNewBtn.Size = new System.Drawing.Size(149, 38);
			this.createNewBtn.TabIndex = 3;
			this.createNewBtn.Text = "Create New";
			this.createNewBtn.UseVisualStyleBackColor = true;
			this.createNewBtn.Click += new System.EventHandler(this.createNewBtn_Click);
			// 
			// launchBtn
			// 
			this.launchBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.launchBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.launchBtn.Location = new System.Drawing.Point(12, 324);
			this.launchBtn.Name = "launchBtn";
			this.launchBtn.Size = new System.Drawing.Size(149, 38);
			this.launchBtn.TabIndex = 1;
			this.launchBtn.Text = "Launch";
			this.launchBtn.UseVisualStyleBackColor = true;
			this.launchBtn.Click += new System.EventHandler(this.launchBtn_Click);
			// 
			// updateLink
			// 
			this.updateLink.AutoSize = true;
			this.updateLink.Location = new System.Drawing.Point(12, 6);
			this.updateLink.Name = "updateLink";
			this.updateLink.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
			this.updateLink.Size = new System.Drawing.Size(145, 23);
			this.updateLink.TabIndex = 6;
			this.updateLink.TabStop = true;
			this.updateLink.Text = "A new version is available: ";
			this.updateLink.Visible = false;
			this.updateLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.updateLink_LinkClicked);
			// 
			// aboutLabel
			// 
			this.aboutLabel.AutoSize = true;
			this.aboutLabel.Location = new System.Drawing.Point(563, 16);
			this.aboutLabel.Name = "aboutLabel";
			this.aboutLabel.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.aboutLabel.Size = new System.Drawing.Size(43, 13);
			this.aboutLabel.TabIndex = 8;
			this.aboutLabel.TabStop = true;
			this.aboutLabel.Text = "About";
			this.aboutLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.aboutLabel_LinkClicked);
			// 
			// setParentDiskBtn
			// 
			this.setParentDiskBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.setParentDiskBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.setParentDiskBtn.Location = new System.Drawing.Point(330, 387);
			this.setParentDiskBtn.Name = "setParentDiskBtn";
			this.setParentDiskBtn.Size = new System.Drawing.Size(149, 24);
			this.setParentDiskBtn.TabIndex = 6;
			this.setParentDiskBtn.Text = "Set Parent Disk";
			this.setParentDiskBtn.UseVisualStyleBackColor = true;
			this.setParentDiskBtn.Click += new System.EventHandler(this.setDiffDiskBtn_Click);
			// 
			// seperatorGb
			// 
			this.seperatorGb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.seperatorGb.Location = new System.Drawing.Point(12, 368);
			this.seperatorGb.Name = "seperatorGb";
			this.seperatorGb.Size = new System.Drawing.Size(583, 10);
			this.seperatorGb.TabIndex = 9;
			this.seperatorGb.TabStop = false;
			// 
			// editVmBtn
			// 
			this.editVmBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.editVmBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.editVmBtn.Location = new System.Drawing.Point(171, 387);
			this.editVmBtn.Name = "editVmBtn";
			this.editVmBtn.Size = new System.Drawing.Size(149, 24);
			this.editVmBtn.TabIndex = 5;
			this.editVmBtn.Text = "Edit VM Settings";
			this.editVmBtn.UseVisualStyleBackColor = true;
			this.editVmBtn.Click += new System.EventHandler(this.editVmBtn_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(623, 499);
			this.Controls.Add(this.editVmBtn);
			this.Controls.Add(this.seperatorGb);
			this.Controls.Add(this.setParentDiskBtn);
			this.Controls.Add(this.aboutLabel);
			this.Controls.Add(this.updateLink);
			this.Controls.Add(this.launchBtn);
			this.Controls.Add(this.createNewBtn);
			this.Controls.Add(this.msgBox);
			this.Controls.Add(this.delVmBtn);
			this.Controls.Add(this.duplicateBtn);
			this.Controls.Add(this.vpcListView);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(639, 355);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "XP-More";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ListView vpcListView;
		private System.Windows.Forms.Button duplicateBtn;
		private System.Windows.Forms.Button delVmBtn;
		private System.Windows.Forms.TextBox msgBox;
		private System.Windows.Forms.ColumnHeader nameCol;
		private System.Windows.Forms.ColumnHeader statusCol;
		private System.Windows.Forms.ColumnHeader diskCol;
		private System.Windows.Forms.ColumnHeader confCol;
		private System.Windows.Forms.ColumnHeader commentCol;
		private System.Windows.Forms.Button createNewBtn;
		private System.Windows.Forms.Button launchBtn;
		private System.Windows.Forms.LinkLabel updateLink;
		private System.Windows.Forms.LinkLabel aboutLabel;
		private System.Windows.Forms.Button setParentDiskBtn;
		private System.Windows.Forms.GroupBox seperatorGb;
		private System.Windows.Forms.Button editVmBtn;
	}
}
