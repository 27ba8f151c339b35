/*
 * Plain data for a new facet: its name, default value and type name.
 */
namespace CustomBindingShell
{
    public class AddFacetViewModel
    {
        public string FacetName { get; set; }
        public object DefaultValue { get; set; }
        public string CLRTypeName { get; set; }
    }
}
