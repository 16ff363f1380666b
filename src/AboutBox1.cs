using System.ComponentModel;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
namespace HpCplApp
{
	public partial class AboutBox : Form
	{
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose(disposing);
		}
        #region Windows Form Designer generated code
		private System.Windows.Forms.Button OkButton;
		private System.Windows.Forms.PictureBox pictureBoxHpLogo;
		private System.Windows.Forms.Label labelLineText1;
		private System.Windows.Forms.Label labelLineText2;
		private System.Windows.Forms.Label labelCopyright;
		private System.ComponentModel.Container components = null;

        #endregion
		public AboutBox(string sVersion)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// MyInit must run after InitializeComponent, because it appends to text that the
				// resources have just loaded into the label.
				MyInit(sVersion);
			}
			catch
			{
				// On a failed build the form's own resources are released before the original
				// exception is rethrown.
				base.Dispose(true);
				throw;
			}
		}
		/// <summary>
		/// Shows the version that Form1 passes after the version text.
		/// </summary>
		private void MyInit(string sVersion)
		{
			this.labelLineText2.Text = this.labelLineText2.Text + " " + sVersion;
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
			this.OkButton = new System.Windows.Forms.Button();
			this.pictureBoxHpLogo = new System.Windows.Forms.PictureBox();
			this.labelLineText1 = new System.Windows.Forms.Label();
			this.labelLineText2 = new System.Windows.Forms.Label();
			this.labelCopyright = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHpLogo)).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.OkButton, "OkButton");
			this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkButton.ForeColor = System.Drawing.Color.Black;
			this.OkButton.Name = "OkButton";
			this.OkButton.UseVisualStyleBackColor = true;
			this.pictureBoxHpLogo.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBoxHpLogo, "pictureBoxHpLogo");
			this.pictureBoxHpLogo.Name = "pictureBoxHpLogo";
			this.pictureBoxHpLogo.TabStop = false;
			resources.ApplyResources(this.labelLineText1, "labelLineText1");
			this.labelLineText1.BackColor = System.Drawing.Color.Transparent;
			this.labelLineText1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.labelLineText1.Name = "labelLineText1";
			resources.ApplyResources(this.labelLineText2, "labelLineText2");
			this.labelLineText2.BackColor = System.Drawing.Color.Transparent;
			this.labelLineText2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.labelLineText2.Name = "labelLineText2";
			resources.ApplyResources(this.labelCopyright, "labelCopyright");
			this.labelCopyright.BackColor = System.Drawing.Color.Transparent;
			this.labelCopyright.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.labelCopyright.Name = "labelCopyright";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.labelLineText2);
			this.Controls.Add(this.labelLineText1);
			this.Controls.Add(this.pictureBoxHpLogo);
			this.Controls.Add(this.OkButton);
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHpLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
