// Stand-in for the code that the Silverlight build generates from App.xaml.
namespace CustomBindingShell
{
    public partial class App
    {
        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/CustomBindingShell;component/App.xaml", System.UriKind.Relative));
        }
    }
}
