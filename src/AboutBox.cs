/*
 * Fills the About dialog's two labels after the designer builds its controls: the product name
 * from the running assembly's product attribute and "Version " followed by its assembly version.
 */
using System.Reflection;
using System.Windows.Forms;

namespace OpenWarfare
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            this.InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            this.c_lbl_product.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            this.c_lbl_version.Text = "Version " + assembly.GetName().Version;
        }
    }
}
