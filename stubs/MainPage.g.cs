// Stand-in for the code that the Silverlight build generates from MainPage.xaml.
namespace CustomBindingShell
{
    public partial class MainPage
    {
        internal System.Windows.Controls.DataGrid FacetGrid;
        internal Telerik.Windows.Controls.RadGridView RadGridView1;

        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/CustomBindingShell;component/MainPage.xaml", System.UriKind.Relative));
            this.FacetGrid = (System.Windows.Controls.DataGrid)this.FindName("FacetGrid");
            this.RadGridView1 = (Telerik.Windows.Controls.RadGridView)this.FindName("RadGridView1");
        }
    }
}
