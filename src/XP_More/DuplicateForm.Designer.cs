namespace XP_More
{
	partial class DuplicateForm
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
			this.vmLabel = new System.Windows.Forms.Label();
			this.nameBox = new System.Windows.Forms.TextBox();
			this.duplicateBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// vmLabel
			// 
			this.vmLabel.AutoSize = true;
			this.vmLabel.Location = new System.Drawing.Point(12, 15);
			this.vmLabel.Name = "vmLabel";
			this.vmLabel.Size = new System.Drawing.Size(150, 13);
			this.vmLabel.TabIndex = 0;
			this.vmLabel.Text = "New name for a copy of:";
			// 
			// nameBox
			// 
			this.nameBox.Location = new System.Drawing.Point(15, 38);
			this.nameBox.Name = "nameBox";
			this.nameBox.Size = new System.Drawing.Size(265, 20);
			this.nameBox.TabIndex = 1;
			// 
			// duplicateBtn
			// 
			this.duplicateBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.duplicateBtn.Location = new System.Drawing.Point(114, 72);
			this.duplicateBtn.Name = "duplicateBtn";
			this.duplicateBtn.Size = new System.Drawing.Size(80, 25);
			this.duplicateBtn.TabIndex = 2;
			this.duplicateBtn.Text = "Duplicate";
			this.duplicateBtn.UseVisualStyleBackColor = true;
			this.duplicateBtn.Click += new System.EventHandler(this.duplicateBtn_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cancelBtn.Location = new System.Drawing.Point(200, 72);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(80, 25);
			this.cancelBtn.TabIndex = 3;
			this.cancelBtn.Text = "Cancel";
			this.cancelBtn.UseVisualStyleBackColor = true;
			// 
			// DuplicateForm
			// 
			this.AcceptButton = this.duplicateBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.cancelBtn;
			this.ClientSize = new System.Drawing.Size(295, 110);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.duplicateBtn);
			this.Controls.Add(this.nameBox);
			this.Controls.Add(this.vmLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DuplicateForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Duplicate VM";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label vmLabel;
		private System.Windows.Forms.TextBox nameBox;
		private System.Windows.Forms.Button duplicateBtn;
		private System.Windows.Forms.Button cancelBtn;
	}
}
