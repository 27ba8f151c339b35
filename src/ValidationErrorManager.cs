/*
 * Tracks validation messages per property name and reports every add and clear through the
 * callback given at construction. A property's list is created on its first error, and clearing
 * drops the whole key, so HasErrors is true only while at least one property has an entry.
 */
using System;
using System.Collections.Generic;

namespace CustomBindingShell
{
    /// <summary>
    /// Keeps a record's validation errors per property name. Each change is reported through the
    /// callback with the property name.
    /// </summary>
    public class ValidationErrorManager
    {
        Dictionary<string, List<string>> _errors;
        Action<string> _errorsChanged;

        public ValidationErrorManager(object owner, Action<string> errorsChanged)
        {
            _errors = new Dictionary<string, List<string>>();
            _errorsChanged = errorsChanged;
        }

        public bool HasErrors
        {
            get { return _errors.Count > 0; }
        }

        public IEnumerable<string> GetErrors(string propertyName)
        {
            // Returns the stored list itself, not a copy; an unknown name yields an empty array,
            // and a null name throws from the dictionary.
            if (!_errors.ContainsKey(propertyName)) { return new string[0]; } else return _errors[propertyName];
        }

        public void AddError(string propertyName, string errorTxt)
        {
            if (!_errors.ContainsKey(propertyName))
            {
                _errors[propertyName] = new List<string>();
            }
            _errors[propertyName].Add(errorTxt);
            _errorsChanged(propertyName);
        }

        public void ClearErrors(string propertyName)
        {
            _errors.Remove(propertyName);
            // The callback fires even when the name had no errors.
            _errorsChanged(propertyName);
        }
    }
}
