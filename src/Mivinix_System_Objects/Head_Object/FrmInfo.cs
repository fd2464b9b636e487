/*
 * About box that shows the product version and the full names of all assemblies loaded in the
 * current domain, sorted ascending; the Ok button closes and then disposes it.
 */
using System;
using System.Windows.Forms;

namespace ObveTia.Mivinix_System_Objects.Head_Object
{
	public partial class FrmInfo : Form
	{
		public FrmInfo()
		{
            this.InitializeComponent();

            lblversion.Text = Application.ProductVersion;

            lst_info.Items.Clear();
            lst_info.SortOrder = SortOrder.Ascending;
            System.Reflection.Assembly[] assemblies = System.AppDomain.CurrentDomain.GetAssemblies();

            foreach (System.Reflection.Assembly assembly in assemblies)
            {

                lst_info.Items.Add(assembly.FullName);
            }
		}

		private void cmdOk_Click(object sender, EventArgs e)
		{
            this.Close();
            this.Dispose();
		}
	}
}
