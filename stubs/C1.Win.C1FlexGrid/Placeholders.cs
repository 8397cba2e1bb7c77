// Stand-in written for this project for the third-party grid C1FlexGrid, holding only the members the project calls.
// Namespaces the project imports without using any type from them, and the chart type it only tests for.
namespace C1.Win.C1FlexGrid.Util
{
	internal static class Placeholder { }
}

namespace C1.Win.C1Command
{
	internal static class Placeholder { }
}

namespace C1.Win.C1Chart
{
	public class C1Chart : System.Windows.Forms.Control { }
}
