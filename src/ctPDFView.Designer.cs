namespace NorlaNo
{
    partial class ctPDFView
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
            this.ReportPDFViewer = new DevExpress.XtraPdfViewer.PdfViewer();
            this.SuspendLayout();
            // 
            // ReportPDFViewer
            // 
            this.ReportPDFViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportPDFViewer.Location = new System.Drawing.Point(0, 0);
            this.ReportPDFViewer.Name = "ReportPDFViewer";
            this.ReportPDFViewer.Size = new System.Drawing.Size(600, 500);
            this.ReportPDFViewer.TabIndex = 0;
            // 
            // ctPDFView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ReportPDFViewer);
            this.Name = "ctPDFView";
            this.Size = new System.Drawing.Size(600, 500);
            this.ResumeLayout(false);

        }

        public DevExpress.XtraPdfViewer.PdfViewer ReportPDFViewer;
    }
}
