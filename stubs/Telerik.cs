// Stand-in for Telerik's grid: only the members that the program calls. It renders nothing.
using System.Collections.Generic;
using System.Windows;

namespace Telerik.Windows.Controls
{
    public class RadGridView : FrameworkElement
    {
        public List<GridViewDataColumn> Columns { get; } = new List<GridViewDataColumn>();
    }

    public class GridViewDataColumn
    {
        public object Header { get; set; }
        public DataTemplate CellTemplate { get; set; }
    }
}
