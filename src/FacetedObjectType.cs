/*
 * Presents a record type to reflection-driven binding as if each facet were an ordinary property.
 * FacetedObjectType<T> delegates to typeof(T) and adds one FacetPropertyInfo per facet in the list
 * it was given. Lookup by name checks facets first, so a facet named like a real property hides it
 * from GetProperty, while GetProperties lists both. Each FacetPropertyInfo routes GetValue and
 * SetValue to the record's string indexer, keyed by the facet's PropertyName, so the target must
 * be a FacetedObject.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace CustomBindingShell
{
    /// <summary>
    /// The type handed to binding: the real properties of T and one property per facet.
    /// </summary>
    public class FacetedObjectType<T> : TypeDelegator
    {
        /// <summary>
        /// Kept by reference, not copied, so facets that the list's owner adds later appear on the
        /// next lookup.
        /// </summary>
        List<Facet> _facets;

        public FacetedObjectType(List<Facet> facets)
            : base(typeof(T))
        {
            _facets = facets;
        }

        public override PropertyInfo[] GetProperties(BindingFlags bindingAttr)
        {
            // Facets are appended after the real properties and are not filtered by bindingAttr;
            // new wrapper objects are built on every call.
            return base.GetProperties(bindingAttr).Concat(_facets.Select(f => new FacetPropertyInfo(f, this))).ToArray();
        }

        protected override PropertyInfo GetPropertyImpl(string name, BindingFlags bindingAttr, Binder binder, Type returnType, Type[] types, ParameterModifier[] modifiers)
        {
            // Names are compared with ==, so the match is case-sensitive, and with duplicate names
            // the first facet wins.
            var facet = _facets.FirstOrDefault(f => f.PropertyName == name);
            if (facet != null)
            {
                return new FacetPropertyInfo(facet, this);
            }
            return base.GetPropertyImpl(name, bindingAttr, binder, returnType, types, modifiers);
        }
    }

    /// <summary>
    /// A facet as a property: its value is read and written through the record's indexer.
    /// </summary>
    public class FacetPropertyInfo : PropertyInfo
    {
        Facet _facet;
        Type _declaringType;

        public FacetPropertyInfo(Facet facet, Type declaringType)
        {
            _facet = facet;
            _declaringType = declaringType;
        }

        public override string Name { get { return _facet.PropertyName; } }
        public override Type PropertyType { get { return _facet.PropertyType; } }
        public override Type DeclaringType { get { return _declaringType; } }
        public override Type ReflectedType { get { return _declaringType; } }
        public override PropertyAttributes Attributes { get { return PropertyAttributes.None; } }
        public override bool CanRead { get { return true; } }
        public override bool CanWrite { get { return true; } }

        public override object GetValue(object obj, BindingFlags invokeAttr, Binder binder, object[] index, CultureInfo culture)
        {
            // The index argument is ignored, and a target that is not a FacetedObject throws
            // InvalidCastException from the cast.
            return ((FacetedObject)obj)[_facet.PropertyName];
        }

        public override void SetValue(object obj, object value, BindingFlags invokeAttr, Binder binder, object[] index, CultureInfo culture)
        {
            ((FacetedObject)obj)[_facet.PropertyName] = value;
        }

        public override ParameterInfo[] GetIndexParameters() { return new ParameterInfo[0]; }
        public override MethodInfo[] GetAccessors(bool nonPublic) { return new MethodInfo[0]; }
        /// <summary>
        /// There are no accessor methods, so callers that go through GetGetMethod or GetSetMethod
        /// get null rather than a callable accessor.
        /// </summary>
        public override MethodInfo GetGetMethod(bool nonPublic) { return null; }
        public override MethodInfo GetSetMethod(bool nonPublic) { return null; }
        public override object[] GetCustomAttributes(bool inherit) { return new object[0]; }
        public override object[] GetCustomAttributes(Type attributeType, bool inherit) { return new object[0]; }
        public override bool IsDefined(Type attributeType, bool inherit) { return false; }
    }
}
