using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using CustomBindingShell;
using Telerik.Windows.Controls;
using Xunit;

public class AppTests
{
    [Fact]
    public void StartShowsTheMainPageOverTheShellViewModel()
    {
        var app = new App();
        app.Start();
        var page = Assert.IsType<MainPage>(app.RootVisual);
        // The page's data context holds the two sample items.
        Assert.Equal(2, Assert.IsType<ShellViewModel>(page.DataContext).Items.Count);
        Assert.NotNull(page.FacetGrid);
        Assert.NotNull(page.RadGridView1);
    }

    [Fact]
    public void UnhandledErrorIsHandledAndReportedAsAScriptError()
    {
        var app = new App();
        ApplicationUnhandledExceptionEventArgs seen = null;
        app.UnhandledException += (s, e) => seen = e;
        var script = new StringWriter();
        // Standard error stands in for the browser script, because the stub's Eval writes the
        // script there.
        Console.SetError(script);
        app.Run(() => { throw new InvalidOperationException("say \"no\"\r\nnow"); });
        Assert.True(seen.Handled);
        // Double quotes become single quotes, and the CR LF pair becomes the two characters
        // backslash and n, so say "no" CR LF now turns into say 'no'\nnow, followed by the stack
        // trace.
        Assert.Equal("throw new Error(\"Unhandled Error in Silverlight Application say 'no'\\nnow" + seen.ExceptionObject.StackTrace + "\");", script.ToString().TrimEnd());
    }

    static AddFacetWindow Dialog(MainPage page, string typeName)
    {
        var window = new AddFacetWindow() { CreateCallback = page.AddNewFacet };
        var vm = (AddFacetViewModel)window.DataContext;
        vm.FacetName = "Price";
        vm.DefaultValue = "0";
        vm.CLRTypeName = typeName;
        return window;
    }

    static void Click(AddFacetWindow window, string handler)
    {
        // The handlers are non-public instance methods, and the window itself is passed as the
        // sender.
        typeof(AddFacetWindow).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { window, new RoutedEventArgs() });
    }

    [Fact]
    public void OkAddsTheFacetToEveryItemAndAColumnToBothGrids()
    {
        var page = new MainPage();
        var window = Dialog(page, "int");
        Click(window, "OKButton_Click");
        Assert.True(window.DialogResult);
        foreach (var item in ((ShellViewModel)page.DataContext).Items)
        {
            // The default value is stored as given, as the string "0", even though the facet is
            // typed int.
            Assert.Equal("0", item["Price"]);
            Assert.Equal(typeof(int), item.GetCustomType().GetProperty("Price").PropertyType);
        }
        var column = Assert.IsType<DataGridTemplateColumn>(Assert.Single(page.FacetGrid.Columns));
        Assert.Equal("Price", column.Header);
        Assert.NotNull(column.CellTemplate);
        var radColumn = Assert.Single(page.RadGridView1.Columns);
        Assert.Equal("Price", radColumn.Header);
        Assert.NotNull(radColumn.CellTemplate);
    }

    [Fact]
    public void CancelAddsNothing()
    {
        var page = new MainPage();
        var window = Dialog(page, "int");
        Click(window, "CancelButton_Click");
        Assert.False(window.DialogResult);
        Assert.Empty(page.FacetGrid.Columns);
        // Cancel adds no facet, so the custom type has no Price property and GetProperty returns
        // null.
        Assert.Null(((ShellViewModel)page.DataContext).Items[0].GetCustomType().GetProperty("Price"));
    }

    [Fact]
    public void TypeNameOtherThanStringIntOrDoubleThrows()
    {
        // "decimal" is not an accepted type name, so the call fails with KeyNotFoundException.
        Assert.Throws<KeyNotFoundException>(() => new MainPage().AddNewFacet("Price", "0", "decimal"));
    }
}
