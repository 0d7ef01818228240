namespace OpenWarfare
{
    partial class AboutBox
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.c_lbl_product = new System.Windows.Forms.Label();
            this.c_lbl_version = new System.Windows.Forms.Label();
            this.c_btn_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // c_lbl_product
            // 
            this.c_lbl_product.AutoSize = true;
            this.c_lbl_product.Location = new System.Drawing.Point(12, 15);
            this.c_lbl_product.Name = "c_lbl_product";
            this.c_lbl_product.TabIndex = 0;
            // 
            // c_lbl_version
            // 
            this.c_lbl_version.AutoSize = true;
            this.c_lbl_version.Location = new System.Drawing.Point(12, 40);
            this.c_lbl_version.Name = "c_lbl_version";
            this.c_lbl_version.TabIndex = 1;
            // 
            // c_btn_ok
            // 
            this.c_btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.c_btn_ok.Location = new System.Drawing.Point(187, 70);
            this.c_btn_ok.Name = "c_btn_ok";
            this.c_btn_ok.Size = new System.Drawing.Size(75, 23);
            this.c_btn_ok.TabIndex = 2;
            this.c_btn_ok.Text = "OK";
            // 
            // AboutBox
            // 
            this.AcceptButton = this.c_btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 105);
            this.Controls.Add(this.c_lbl_product);
            this.Controls.Add(this.c_lbl_version);
            this.Controls.Add(this.c_btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label c_lbl_product;
        private System.Windows.Forms.Label c_lbl_version;
        private System.Windows.Forms.Button c_btn_ok;
    }
}
