// Stand-in for the code that the Silverlight build generates from AddFacetWindow.xaml.
namespace CustomBindingShell
{
    public partial class AddFacetWindow
    {
        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/CustomBindingShell;component/AddFacetWindow.xaml", System.UriKind.Relative));
        }
    }
}
