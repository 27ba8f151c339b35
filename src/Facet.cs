/*
 * Describes one run-time property by name and CLR type; the two static instances are the facets
 * each new FacetedObject starts with.
 */
using System;

namespace CustomBindingShell
{
    public class Facet
    {
        public string PropertyName { get; set; }
        public Type PropertyType { get; set; }
        public static Facet DynamicDemo0 = new Facet() { PropertyName = "DynamicPropZero", PropertyType = typeof(string) };
        public static Facet DynamicDemo1 = new Facet() { PropertyName = "DynamicPropOne", PropertyType = typeof(double?) };
    }
}
