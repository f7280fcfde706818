namespace Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl
{
    using System;

    /// <summary>
    /// Partial class.
    /// </summary>
    public sealed partial class PlusPackPublisherConfigCtrl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Nicht vom Designer generierter Code

        /// <summary>
        /// Bereinigung der verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Vom Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPdf = new System.Windows.Forms.TabPage();
            this.pdfConfigCtrl1 = new Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl.PdfConfigCtrl();
            this.tabDwg = new System.Windows.Forms.TabPage();
            this.dwgConfigCtrl1 = new Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl.DwgConfigCtrl();
            this.tabDxf2d = new System.Windows.Forms.TabPage();
            this.dxf2dConfigCtrl1 = new Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl.Dxf2dConfigCtrl();
            this.tabDxf3d = new System.Windows.Forms.TabPage();
            this.dxf3dConfigCtrl1 = new Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl.Dxf3dConfigCtrl();
            this.tabStep = new System.Windows.Forms.TabPage();
            this.stepConfigCtrl1 = new Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl.StepConfigCtrl();
            this.tabSat = new System.Windows.Forms.TabPage();
            this.satConfigCtrl1 = new Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl.SatConfigCtrl();
            this.tabIges = new System.Windows.Forms.TabPage();
            this.igesConfigCtrl1 = new IgesConfigCtrl();
            this.tabStl = new System.Windows.Forms.TabPage();
            this.stlConfigCtrl1 = new StlConfigCtrl();
            this.tabControl1.SuspendLayout();
            this.tabPdf.SuspendLayout();
            this.tabDwg.SuspendLayout();
            this.tabDxf2d.SuspendLayout();
            this.tabDxf3d.SuspendLayout();
            this.tabStep.SuspendLayout();
            this.tabSat.SuspendLayout();
            this.tabIges.SuspendLayout();
            this.tabStl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPdf);
            this.tabControl1.Controls.Add(this.tabDwg);
            this.tabControl1.Controls.Add(this.tabDxf2d);
            this.tabControl1.Controls.Add(this.tabDxf3d);
            this.tabControl1.Controls.Add(this.tabStep);
            this.tabControl1.Controls.Add(this.tabSat);
            this.tabControl1.Controls.Add(this.tabIges);
            this.tabControl1.Controls.Add(this.tabStl);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(703, 589);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPdf
            // 
            this.tabPdf.Controls.Add(this.pdfConfigCtrl1);
            this.tabPdf.Location = new System.Drawing.Point(4, 22);
            this.tabPdf.Name = "tabPdf";
            this.tabPdf.Padding = new System.Windows.Forms.Padding(3);
            this.tabPdf.Size = new System.Drawing.Size(695, 563);
            this.tabPdf.TabIndex = 0;
            this.tabPdf.Text = "PDF";
            this.tabPdf.UseVisualStyleBackColor = true;
            // 
            // pdfConfigCtrl1
            // 
            this.pdfConfigCtrl1.Config = null;
            this.pdfConfigCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfConfigCtrl1.Location = new System.Drawing.Point(3, 3);
            this.pdfConfigCtrl1.Name = "pdfConfigCtrl1";
            this.pdfConfigCtrl1.Size = new System.Drawing.Size(689, 557);
            this.pdfConfigCtrl1.TabIndex = 0;
            // 
            // tabDwg
            // 
            this.tabDwg.Controls.Add(this.dwgConfigCtrl1);
            this.tabDwg.Location = new System.Drawing.Point(4, 22);
            this.tabDwg.Name = "tabDwg";
            this.tabDwg.Padding = new System.Windows.Forms.Padding(3);
            this.tabDwg.Size = new System.Drawing.Size(695, 563);
            this.tabDwg.TabIndex = 4;
            this.tabDwg.Text = "DWG";
            this.tabDwg.UseVisualStyleBackColor = true;
            // 
            // dwgConfigCtrl1
            // 
            this.dwgConfigCtrl1.Config = null;
            this.dwgConfigCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dwgConfigCtrl1.Location = new System.Drawing.Point(3, 3);
            this.dwgConfigCtrl1.Name = "dwgConfigCtrl1";
            this.dwgConfigCtrl1.Size = new System.Drawing.Size(689, 557);
            this.dwgConfigCtrl1.TabIndex = 0;
            // 
            // tabDxf2d
            // 
            this.tabDxf2d.Controls.Add(this.dxf2dConfigCtrl1);
            this.tabDxf2d.Location = new System.Drawing.Point(4, 22);
            this.tabDxf2d.Name = "tabDxf2d";
            this.tabDxf2d.Padding = new System.Windows.Forms.Padding(3);
            this.tabDxf2d.Size = new System.Drawing.Size(695, 563);
            this.tabDxf2d.TabIndex = 1;
            this.tabDxf2d.Text = "DXF 2D";
            this.tabDxf2d.UseVisualStyleBackColor = true;
            // 
            // dxf2dConfigCtrl1
            // 
            this.dxf2dConfigCtrl1.Config = null;
            this.dxf2dConfigCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dxf2dConfigCtrl1.Location = new System.Drawing.Point(3, 3);
            this.dxf2dConfigCtrl1.Name = "dxf2dConfigCtrl1";
            this.dxf2dConfigCtrl1.Size = new System.Drawing.Size(689, 557);
            this.dxf2dConfigCtrl1.TabIndex = 0;
            // 
            // tabDxf3d
            // 
            this.tabDxf3d.Controls.Add(this.dxf3dConfigCtrl1);
            this.tabDxf3d.Location = new System.Drawing.Point(4, 22);
            this.tabDxf3d.Name = "tabDxf3d";
            this.tabDxf3d.Padding = new System.Windows.Forms.Padding(3);
            this.tabDxf3d.Size = new System.Drawing.Size(695, 563);
            this.tabDxf3d.TabIndex = 2;
            this.tabDxf3d.Text = "DXF 3D";
            this.tabDxf3d.UseVisualStyleBackColor = true;
            // 
            // dxf3dConfigCtrl1
            // 
            this.dxf3dConfigCtrl1.Config = null;
            this.dxf3dConfigCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dxf3dConfigCtrl1.Location = new System.Drawing.Point(3, 3);
            this.dxf3dConfigCtrl1.Name = "dxf3dConfigCtrl1";
            this.dxf3dConfigCtrl1.Size = new System.Drawing.Size(689, 557);
            this.dxf3dConfigCtrl1.TabIndex = 0;
            // 
            // tabStep
            // 
            this.tabStep.Controls.Add(this.stepConfigCtrl1);
            this.tabStep.Location = new System.Drawing.Point(4, 22);
            this.tabStep.Name = "tabStep";
            this.tabStep.Padding = new System.Windows.Forms.Padding(3);
            this.tabStep.Size = new System.Drawing.Size(695, 563);
            this.tabStep.TabIndex = 3;
            this.tabStep.Text = "STEP";
            this.tabStep.UseVisualStyleBackColor = true;
            // 
            // stepConfigCtrl1
            // 
            this.stepConfigCtrl1.Config = null;
            this.stepConfigCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepConfigCtrl1.Location = new System.Drawing.Point(3, 3);
            this.stepConfigCtrl1.MinimumSize = new System.Drawing.Size(500, 500);
            this.stepConfigCtrl1.Name = "stepConfigCtrl1";
            this.stepConfigCtrl1.Size = new System.Drawing.Size(689, 557);
            this.stepConfigCtrl1.TabIndex = 0;
            // 
            // tabSat
            // 
            this.tabSat.Controls.Add(this.satConfigCtrl1);
            this.tabSat.Location = new System.Drawing.Point(4, 22);
            this.tabSat.Name = "tabSat";
            this.tabSat.Padding = new System.Windows.Forms.Padding(3);
            this.tabSat.Size = new System.Drawing.Size(695, 563);
            this.tabSat.TabIndex = 5;
            this.tabSat.Text = "SAT";
            this.tabSat.UseVisualStyleBackColor = true;
            // 
            // satConfigCtrl1
            // 
            this.satConfigCtrl1.Config = null;
            this.satConfigCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.satConfigCtrl1.Location = new System.Drawing.Point(3, 3);
            this.satConfigCtrl1.Name = "satConfigCtrl1";
            this.satConfigCtrl1.Size = new System.Drawing.Size(689, 557);
            this.satConfigCtrl1.TabIndex = 0;
            // 
            // tabIges
            // 
            this.tabIges.Controls.Add(this.igesConfigCtrl1);
            this.tabIges.Location = new System.Drawing.Point(4, 22);
            this.tabIges.Name = "tabIges";
            this.tabIges.Padding = new System.Windows.Forms.Padding(3);
            this.tabIges.Size = new System.Drawing.Size(695, 563);
            this.tabIges.TabIndex = 6;
            this.tabIges.Text = "IGES";
            this.tabIges.UseVisualStyleBackColor = true;
            // 
            // igesConfigCtrl1
            // 
            this.igesConfigCtrl1.Config = null;
            this.igesConfigCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.igesConfigCtrl1.Location = new System.Drawing.Point(3, 3);
            this.igesConfigCtrl1.Name = "igesConfigCtrl1";
            this.igesConfigCtrl1.Size = new System.Drawing.Size(689, 557);
            this.igesConfigCtrl1.TabIndex = 0;
            // 
            // tabStl
            // 
            this.tabStl.Controls.Add(this.stlConfigCtrl1);
            this.tabStl.Location = new System.Drawing.Point(4, 22);
            this.tabStl.Name = "tabStl";
            this.tabStl.Size = new System.Drawing.Size(695, 563);
            this.tabStl.TabIndex = 7;
            this.tabStl.Text = "STL";
            this.tabStl.UseVisualStyleBackColor = true;
            // 
            // stlConfigCtrl1
            // 
            this.stlConfigCtrl1.Config = null;
            this.stlConfigCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stlConfigCtrl1.Location = new System.Drawing.Point(0, 0);
            this.stlConfigCtrl1.Name = "stlConfigCtrl1";
            this.stlConfigCtrl1.Size = new System.Drawing.Size(695, 563);
            this.stlConfigCtrl1.TabIndex = 0;
            // 
            // PlusPackPublisherConfigCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "PlusPackPublisherConfigCtrl";
            this.Size = new System.Drawing.Size(703, 589);
            this.Load += new System.EventHandler(this.PlusPackPublisherConfigCtrl_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPdf.ResumeLayout(false);
            this.tabDwg.ResumeLayout(false);
            this.tabDxf2d.ResumeLayout(false);
            this.tabDxf3d.ResumeLayout(false);
            this.tabStep.ResumeLayout(false);
            this.tabSat.ResumeLayout(false);
            this.tabIges.ResumeLayout(false);
            this.tabStl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPdf;
        private System.Windows.Forms.TabPage tabDxf2d;
        private System.Windows.Forms.TabPage tabDxf3d;
        private System.Windows.Forms.TabPage tabStep;
        private System.Windows.Forms.TabPage tabDwg;
        private PdfConfigCtrl pdfConfigCtrl1;
        private DwgConfigCtrl dwgConfigCtrl1;
        private Dxf2dConfigCtrl dxf2dConfigCtrl1;
        private Dxf3dConfigCtrl dxf3dConfigCtrl1;
        private StepConfigCtrl stepConfigCtrl1;
        private System.Windows.Forms.TabPage tabSat;
        private SatConfigCtrl satConfigCtrl1;
        private System.Windows.Forms.TabPage tabIges;
        private IgesConfigCtrl igesConfigCtrl1;
        private System.Windows.Forms.TabPage tabStl;
        private StlConfigCtrl stlConfigCtrl1;
    }
}
