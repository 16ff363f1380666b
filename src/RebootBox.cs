/*
 * A fixed modal notice whose OK button, also the accept button, returns DialogResult.OK; its texts
 * and layout come from resources.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace HpCplApp
{
	/// <summary>
	/// Says that the change takes effect after the computer restarts; OK closes it.
	/// </summary>
	public class RebootBox : Form
	{
		private Button OkButton;
		private Label labelMessage;

		public RebootBox()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RebootBox));
			this.OkButton = new Button();
			this.labelMessage = new Label();
			this.SuspendLayout();
			resources.ApplyResources(this.OkButton, "OkButton");
			this.OkButton.DialogResult = DialogResult.OK;
			this.OkButton.ForeColor = System.Drawing.Color.Black;
			this.OkButton.Name = "OkButton";
			this.OkButton.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.labelMessage, "labelMessage");
			this.labelMessage.BackColor = System.Drawing.Color.Transparent;
			this.labelMessage.Name = "labelMessage";
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.OkButton;
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.OkButton);
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RebootBox";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
