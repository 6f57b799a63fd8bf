namespace MH1034DLL
{
    partial class Form1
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
            this.mpgScanParams = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // mpgScanParams
            // 
            this.mpgScanParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mpgScanParams.Location = new System.Drawing.Point(0, 0);
            this.mpgScanParams.Name = "mpgScanParams";
            this.mpgScanParams.Size = new System.Drawing.Size(384, 261);
            this.mpgScanParams.TabIndex = 0;
            this.mpgScanParams.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.mpgScanParams_PropertyValueChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 261);
            this.Controls.Add(this.mpgScanParams);
            this.Name = "Form1";
            this.Text = "Scan Params";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PropertyGrid mpgScanParams;
    }
}
