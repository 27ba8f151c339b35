/*
 * Builds the demo data and commands the page binds to: two FacetedObjects with sample facet values
 * in an observable Items collection, plus commands that change a value from code and add or clear
 * a validation error.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace CustomBindingShell
{
    public class ShellViewModel : INotifyPropertyChanged
    {
        public ShellViewModel()
        {
            Items = new ObservableCollection<FacetedObject>();

            var item0 = new FacetedObject();
            item0[Facet.DynamicDemo0.PropertyName] = "I'm a property!";
            item0[Facet.DynamicDemo1.PropertyName] = 42.42;

            var item1 = new FacetedObject();
            // The second item leaves DynamicPropOne unset, so its indexer returns null for that
            // facet.
            item1[Facet.DynamicDemo0.PropertyName] = "Would you like to be a property too?";

            Items.Add(item0);
            Items.Add(item1);

            // The commands index Items[0] and Items[1] directly and depend on the two items added
            // above.
            ChangeValueFromCodeCmd = new DelegateCommand(() => { Items[0][Facet.DynamicDemo0.PropertyName] = "I'm a new property value"; });
            // The error is filed under DynamicPropZero on the second item, and ClearErrorCmd
            // removes errors for the same name.
            AddErrorCmd = new DelegateCommand(() => { Items[1].AddError(Facet.DynamicDemo0.PropertyName, "Kaboom!"); });
            ClearErrorCmd = new DelegateCommand(() => { Items[1].RemoveErrors(Facet.DynamicDemo0.PropertyName); });
        }

        public ICommand ChangeValueFromCodeCmd { get; set; }
        public ICommand AddErrorCmd { get; set; }
        public ICommand ClearErrorCmd { get; set; }

        ObservableCollection<FacetedObject> _Items;
        public ObservableCollection<FacetedObject> Items
        {
            get { return _Items; }
            set
            {
                _Items = value;
                OnPropertyChanged("Items");
            }
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
