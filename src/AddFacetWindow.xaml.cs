/*
 * Dialog that gathers a new facet's name, default value and type name through an AddFacetViewModel
 * set as its DataContext. OK passes them to CreateCallback and closes with a true result, while
 * Cancel only closes with false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace CustomBindingShell
{
    public partial class AddFacetWindow : ChildWindow
    {
        public AddFacetWindow()
        {
            InitializeComponent();
            DataContext = new AddFacetViewModel();
        }

        public Action<string, object, string> CreateCallback { get; set; }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as AddFacetViewModel;
            // The callback runs before DialogResult closes the window.
            this.CreateCallback(vm.FacetName, vm.DefaultValue, vm.CLRTypeName);
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
