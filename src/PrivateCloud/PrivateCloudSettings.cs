using System;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;

namespace DorneRix.Akin.PrivateCloud
{
    /// <summary>
    /// Private cloud settings in their plainest form: the addresses at which the program's own service
    /// answers its clients (none when the service is not running), closed with Close.
    /// </summary>
    public class PrivateCloudSettings : System.Windows.Forms.Form
    {
        public PrivateCloudSettings()
        {
            Label lblAddresses = new Label();
            Button btnClose = new Button();
            this.SuspendLayout();

            ServiceHost host = AkinWCFService.Host;
            lblAddresses.Location = new Point(12, 12);
            lblAddresses.Name = "lblAddresses";
            lblAddresses.Size = new Size(456, 60);
            lblAddresses.Text = host == null || host.State != CommunicationState.Opened
                ? "The program's service is not running."
                : "The program's service answers at:" + Environment.NewLine + string.Join(Environment.NewLine, host.Description.Endpoints.Select(endpoint => endpoint.Address.ToString()));

            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(388, 80);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(80, 26);
            btnClose.Text = "Close";
            btnClose.Click += (sender, e) => Close();

            this.CancelButton = btnClose;
            this.ClientSize = new Size(480, 118);
            this.Controls.Add(lblAddresses);
            this.Controls.Add(btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrivateCloudSettings";
            this.Text = "Private Cloud Settings";
            this.ResumeLayout(false);
        }
    }
}
