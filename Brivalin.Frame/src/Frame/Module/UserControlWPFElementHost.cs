/*
 * A Windows Forms user control that carries a WPF ElementHost and exposes the IPluginNew members;
 * the host is created with no child, zero size and a transparent background, so WPF content and
 * sizing must be set on it from outside.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

using Brivalin.Plugin;
using Brivalin.Plugin.Imp;

namespace Brivalin.Frame.Module
{
    public class UserControlWPFElementHost : UserControl, IPluginNew
    {
        /// <summary>
        /// Because it is added to Controls in InitializeComponent, it is disposed along with this
        /// control.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHostForWPF;

        private System.ComponentModel.IContainer components = null;

        public UserControlWPFElementHost()
        {
            InitializeComponent();
        }

        public bool ToolbarVisible { get; set; }

        public bool TitleVisible { get; set; }

        public BasePlugin BasePlugin { get; set; }

        public string Parameter { get; set; }

        public bool IsStarted()
        {
            return true;
        }

        public void Pause(bool bFlag)
        {
        }

        public void SetToolbarColor(Color start, Color end)
        {
        }

        public void ShowMenu(Point screenLocation)
        {
        }

        public void Start()
        {
        }

        public void Stop()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the host and this control are configured, then resumed without
        /// forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHostForWPF = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHostForWPF
            // 
            this.elementHostForWPF.BackColor = System.Drawing.Color.Transparent;
            this.elementHostForWPF.BackColorTransparent = true;
            this.elementHostForWPF.Location = new System.Drawing.Point(0, 0);
            this.elementHostForWPF.Name = "elementHostForWPF";
            this.elementHostForWPF.Size = new System.Drawing.Size(0, 0);
            this.elementHostForWPF.TabIndex = 0;
            this.elementHostForWPF.Text = "elementHostForWPF";
            this.elementHostForWPF.Child = null;
            // 
            // UserControlWPFElementHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.elementHostForWPF);
            this.Name = "UserControlWPFElementHost";
            this.Size = new System.Drawing.Size(676, 454);
            this.ResumeLayout(false);

        }
    }
}
