/*
 * Keeps one form instance, created on first access to Current, whose only control is an
 * ImageManager ActiveX host, so its icon collection can be shared through Icons.
 * InitializeComponent builds that control and restores its state from the form's resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garlavel
{
    public class Repositorio : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fábrica do Repositório único do sistema
        /// </summary>
        private static Repositorio fCurrent;
        public static Repositorio Current
        {
            get
            {
                if (fCurrent == null)
                {
                    fCurrent = new Repositorio();
                }
                return fCurrent;

            }
        }

        private System.ComponentModel.IContainer components = null;

        private  AxXtremeCommandBars.AxImageManager ImageManager;


        public Repositorio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads straight from the ActiveX control, which exists only because the constructor has
        /// already run InitializeComponent.
        /// </summary>
        public XtremeCommandBars.ImageManagerIcons Icons
        {
            get { return this.ImageManager.Icons; }
        }
 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Repositorio));
            this.ImageManager = new AxXtremeCommandBars.AxImageManager();
            ((System.ComponentModel.ISupportInitialize)(this.ImageManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ImageManager
            // 
            this.ImageManager.Enabled = true;
            this.ImageManager.Location = new System.Drawing.Point(12, 9);
            this.ImageManager.Name = "ImageManager";
            this.ImageManager.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ImageManager.OcxState")));
            this.ImageManager.Size = new System.Drawing.Size(24, 24);
            this.ImageManager.TabIndex = 18;
            // 
            // Repositorio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(269, 45);
            this.Controls.Add(this.ImageManager);
            this.Name = "Repositorio";
            this.Text = "Repositorio";
            ((System.ComponentModel.ISupportInitialize)(this.ImageManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
