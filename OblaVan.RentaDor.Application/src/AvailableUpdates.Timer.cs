using System;

namespace OblaVan.RentaDor.Application
{
    public partial class AvailableUpdates
    {
        /// <summary>
        /// While the agent downloads and installs, Update and Skip stay disabled.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            btnUpdate.Enabled = !isDownLoadBegun;
            btnSkip.Enabled = !isDownLoadBegun;
        }
    }
}
