/*
 * Checks that facets resolve through the custom type like real properties and that the error and
 * command paths of ShellViewModel reach its items. The sample data fixes the expectations: the
 * first item has both facet values set, and the second has DynamicPropOne null. Each command acts
 * on one fixed item and facet.
 */
using System.Collections.Generic;
using System.Linq;
using CustomBindingShell;
using Xunit;

public class FacetedObjectTests
{
    [Fact]
    public void FacetsResolveAsPropertiesOfTheCustomType()
    {
        var items = new ShellViewModel().Items;
        var type = items[0].GetCustomType();
        var zero = type.GetProperty("DynamicPropZero");
        var one = type.GetProperty("DynamicPropOne");
        Assert.Equal("I'm a property!", zero.GetValue(items[0]));
        Assert.Equal(typeof(double?), one.PropertyType);
        Assert.Equal(42.42, one.GetValue(items[0]));
        Assert.Null(one.GetValue(items[1]));
        string changed = null;
        items[1].PropertyChanged += (s, e) => changed = e.PropertyName;
        // Writing through the PropertyInfo goes to the indexer, which raises PropertyChanged with
        // the facet name.
        zero.SetValue(items[1], "new");
        Assert.Equal("new", items[1]["DynamicPropZero"]);
        Assert.Equal("DynamicPropZero", changed);
        // Real properties of the record still resolve through the delegated base type.
        Assert.Equal(items[0].Id, type.GetProperty("Id").GetValue(items[0]));
        // Superset allows the record to have further properties beyond these three.
        Assert.Superset(new HashSet<string> { "Id", "DynamicPropZero", "DynamicPropOne" }, type.GetProperties().Select(p => p.Name).ToHashSet());
    }

    [Fact]
    public void AddErrorAndClearErrorRaiseErrorsChangedOnTheSecondItem()
    {
        var vm = new ShellViewModel();
        var item = vm.Items[1];
        var raised = new List<string>();
        item.ErrorsChanged += (s, e) => raised.Add(e.PropertyName);
        vm.AddErrorCmd.Execute(null);
        Assert.True(item.HasErrors);
        Assert.Equal(new[] { "Kaboom!" }, item.GetErrors("DynamicPropZero").Cast<string>());
        vm.ClearErrorCmd.Execute(null);
        Assert.False(item.HasErrors);
        Assert.Empty(item.GetErrors("DynamicPropZero"));
        // There is one notification for the add and one for the clear, both for the same facet.
        Assert.Equal(new[] { "DynamicPropZero", "DynamicPropZero" }, raised);
    }

    [Fact]
    public void ClearingOnePropertyLeavesAnothersErrors()
    {
        var item = new FacetedObject();
        item.AddError("DynamicPropZero", "a");
        item.AddError("DynamicPropOne", "b");
        // Only that property's entry is removed, so the other error keeps HasErrors true.
        item.RemoveErrors("DynamicPropZero");
        Assert.True(item.HasErrors);
        Assert.Equal(new[] { "b" }, item.GetErrors("DynamicPropOne").Cast<string>());
    }

    [Fact]
    public void ChangeValueFromCodeSetsTheFirstItem()
    {
        var vm = new ShellViewModel();
        string changed = null;
        vm.Items[0].PropertyChanged += (s, e) => changed = e.PropertyName;
        vm.ChangeValueFromCodeCmd.Execute(null);
        Assert.Equal("I'm a new property value", vm.Items[0]["DynamicPropZero"]);
        Assert.Equal("DynamicPropZero", changed);
    }
}
