/*
 * Namespaces that files of 002 name only in using lines; nothing in them is used.
 */
namespace Selneza.FlexGrid.Handler { }
namespace Selneza.FlexGrid.Common.Filter { }
namespace Selneza.FlexGrid.Common.Util { }
namespace Melralia.ERPU.StdBase { }
namespace Melralia.Windows.Forms { }
namespace Melralia.Windows.Print { }
