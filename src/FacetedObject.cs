/*
 * Data object whose properties are defined at run time: values live in a string-keyed dictionary,
 * and GetCustomType gives binding a type built from the current facet list. Writes through the
 * indexer raise PropertyChanged under the facet name. Validation errors are kept by a
 * ValidationErrorManager, which reports changes back through OnErrorsChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace CustomBindingShell
{
    public class FacetedObject : ICustomTypeProvider, INotifyPropertyChanged, INotifyDataErrorInfo
    {
        /// <summary>
        /// Facets this object exposes; it starts with the two demo facets and grows through
        /// AddFacet, which does not check for duplicate names.
        /// </summary>
        List<Facet> _currentFacets;
        Guid _Id;
        ValidationErrorManager _errorManager;

        public FacetedObject()
        {
            Id = Guid.NewGuid();
            _facetValues = new Dictionary<string, object>();
            // The manager reports changes through this lambda, so ErrorsChanged is raised with
            // this object as sender.
            _errorManager = new ValidationErrorManager(this, (p) => OnErrorsChanged(p));
            _currentFacets = new List<Facet>();

            _currentFacets.Add(Facet.DynamicDemo0);
            _currentFacets.Add(Facet.DynamicDemo1);
        }

        public Guid Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                OnPropertyChanged("Id");
            }
        }

        Dictionary<string, object> _facetValues;
        public object this[string key]
        {
            // A key that was never assigned reads as null instead of throwing, so a facet without
            // a value shows as empty.
            get { if (!_facetValues.ContainsKey(key)) { return null; } else return _facetValues[key]; }
            set
            {
                _facetValues[key] = value;
                OnPropertyChanged(key);
            }
        }

        public Type GetCustomType()
        {
            // A new type object is built on each call from the current facet list.
            return new FacetedObjectType<FacetedObject>(_currentFacets);
        }

        public void AddFacet(Facet f)
        {
            _currentFacets.Add(f);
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

        #region INotifyDataErrorInfo

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        protected void OnErrorsChanged(string propertyName)
        {
            if (null != ErrorsChanged)
            {
                ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
            }
        }

        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            return _errorManager.GetErrors(propertyName);
        }

        public bool HasErrors
        {
            get { return _errorManager.HasErrors; }
        }
        #endregion


        #region Helpers
        public void AddError(string propertyName, string errorTxt)
        {
            _errorManager.AddError(propertyName, errorTxt);
        }

        public void RemoveErrors(string propertyName)
        {
            _errorManager.ClearErrors(propertyName);
        }
        #endregion
    }
}
