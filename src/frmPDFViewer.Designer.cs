namespace NorlaNo
{
    partial class frmPDFViewer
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
            this.PDFView = new NorlaNo.ctPDFView();
            this.SuspendLayout();
            // 
            // PDFView
            // 
            this.PDFView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PDFView.Location = new System.Drawing.Point(0, 0);
            this.PDFView.Name = "PDFView";
            this.PDFView.Size = new System.Drawing.Size(784, 561);
            this.PDFView.TabIndex = 0;
            // 
            // frmPDFViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.PDFView);
            this.Name = "frmPDFViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PDF Viewer";
            this.Load += new System.EventHandler(this.frmPDFViewer_Load);
            this.ResumeLayout(false);

        }

        public NorlaNo.ctPDFView PDFView;
    }
}
