/*
 * Hosts the shell view model and adds facets at run time. The Add Facet button opens
 * AddFacetWindow, whose callback AddNewFacet registers the facet on every item, seeds its value
 * and adds a bound column to both grids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Markup;

using Telerik.Windows.Controls;

namespace CustomBindingShell
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
            DataContext = new ShellViewModel();
        }

        private void AddFacet_Click(object sender, RoutedEventArgs e)
        {
            var fcw = new AddFacetWindow() { CreateCallback = AddNewFacet };
            fcw.Show();
        }

        public void AddNewFacet(string name, object defaultValue, string clrType)
        {
            // Only the type names "string", "int" and "double" are mapped; any other name makes
            // the lookup throw KeyNotFoundException.
            var typelib = new Dictionary<string, Type>();
            typelib["string"] = typeof(System.String);
            typelib["int"] = typeof(System.Int32);
            typelib["double"] = typeof(System.Double);
            var facet = new Facet() { PropertyName = name, PropertyType = (typelib[clrType]) };

            var vm = DataContext as ShellViewModel;
            // give all the current FacetedObjects access to the new facet
            foreach(var item in vm.Items)
            {
                item.AddFacet(facet);
                // Setting the value through the indexer raises PropertyChanged for the new name on
                // each item.
                item[facet.PropertyName] = defaultValue;
            }


            // The template is parsed from XAML text so the binding path can be the facet name; for
            // example, the name Price gives a TextBox bound to {Binding Price, Mode=TwoWay}.
            var sb = new StringBuilder("<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" >")
                .Append("<TextBox Text=\"{Binding  ").Append(name).Append(", Mode=TwoWay}\" />")
                .Append("</DataTemplate>");

            var template = (DataTemplate)System.Windows.Markup.XamlReader.Load(sb.ToString());

            var textCol = new DataGridTemplateColumn()
            {
                Header = name,
                CellTemplate = template,
            };
            FacetGrid.Columns.Add(textCol);

            var textRadCol = new GridViewDataColumn()
            {
                Header = name,
                CellTemplate = template,
            };
            RadGridView1.Columns.Add(textRadCol);

            
        }
    }
}
