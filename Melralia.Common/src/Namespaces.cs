/*
 * Namespaces that files of this folder name in using lines and aliases but that hold nothing the
 * code uses. They are declared empty here so that those lines stand as written.
 */
namespace Melralia.Common.Forms.Controls { }
namespace Melralia.Common.Forms.Helps { }
namespace Melralia.Common.Forms.Resources.Controls { }
namespace Melralia.Common.Forms.Help.BpCommon { }
namespace Melralia.Common.Forms.Help.Helps { }
namespace Melralia.Common.Forms.Help.Lookups { }
namespace Melralia.Common.Forms.Help.Popup { }
namespace Melralia.Common.Forms.Help.Properties { }
namespace Melralia.Common.Forms.Help.Util.Data { }
namespace Melralia.Common.Forms.Help.HelpManager { }
namespace Melralia.Common.Forms.Help.WC { }
namespace Melralia.Common.Forms.Help.Lib { }
namespace Melralia.Common.Forms.Help.Forms.Query { }
namespace Melralia.Common.Forms.Help.Controls.HelpPatternSelector { }
namespace Melralia.Common.BpControls.Grid.Column { }
namespace Melralia.Common.BpControls.Util { }
namespace Melralia.Common.Controls.GridExt { }
namespace Melralia.Common.Controls.ListControl { }
namespace Melralia.Common.Printing.Control { }
namespace Melralia.BravoVex.Windows.Forms { }
namespace Melralia.BravoVex.Erpu.Resource.TempClasses { }
namespace Melralia.ERPU.Forms { }
namespace Melralia.ERPU.MF.CommonForm.Util { }
namespace Melralia.ERPU.MF.Forms { }
namespace Melralia.ERPU.Resource { }
namespace Melralia.ERPU.Security { }
namespace Melralia.ERPU.Win { }
namespace Melralia.SYMNU { }
namespace Melralia.Windows.Forms.Printing { }
namespace Melralia.Windows.Print { }
namespace Selneza.FlexGrid.Handlers { }
namespace Selneza.FlexGrid.TemplateGrid { }
namespace Selneza.FlexGrid.ThemeVS2008 { }
namespace Neodove.Framework { }
namespace Ntx.Erpu.CT.Common { }
namespace Ntx.Erpu.CT.DataSet { }
namespace Ntx.Erpu.CT.NeoMenu { }
namespace HELPAPP { }
namespace coParameter { }
