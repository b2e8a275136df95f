using System;
using System.IO;
using System.Linq;
using Xamarin.Forms;
using Xunit;
using Xunit.Abstractions;
namespace MisaVio.Tests.Jobs
{
    [Collection("AndroidHost")]
    public class ProbeTmp
    {
        private readonly ITestOutputHelper o;
        public ProbeTmp(ITestOutputHelper o) { this.o = o; }
        [Fact]
        public void Probe()
        {
            global::MisaVio.Tests.GARVEVEXFoundation.FormsHost.Init(); var dt = new global::MisaVio.DataTemplates.OrderSearchPageCommon();
            var lv = dt.Children.OfType<ListView>().First();
            var m = new global::MisaVio.Models.OrderListViewModel { OrderNumber = "PO-1", OrderSource = "x" };
            lv.ItemsSource = new[] { m };
            var cell = ((ITemplatedItemsView<Cell>)lv).TemplatedItems[0];
            o.WriteLine(cell.GetType() + " " + ((ViewCell)cell).View);
            foreach (var e in ((IElementController)((ViewCell)cell).View).LogicalChildren) o.WriteLine(e.GetType() + " " + e.AutomationId + " " + ((VisualElement)e).IsVisible);
            o.WriteLine("cell children: " + string.Join(",", ((IElementController)cell).LogicalChildren.Select(x => x.GetType().Name)));
        }
    }
}
