// The start: does the plug-in's part and no more.
var app = new CustomBindingShell.App();
app.Start();
System.Console.WriteLine(app.RootVisual.GetType());
