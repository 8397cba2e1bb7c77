// Stand-in for the code-help plug-in RaltaVexAssistor.dll, which HelpGenerator loads from the
// start-up folder and asks before every code-help query. The real plug-in is not available here;
// this one hands each query on unchanged: the procedure name stays, the parameters stay, and no
// user help is substituted.
using Melralia.Common.Forms.Help;
using Melralia.Common.Util;

namespace RaltaVexAssistor
{
	public class HelpAssistor : IHelpAssistor
	{
		public string SearchHelpGetData(HelpParam param, string oldspname, string serverkeycommon)
		{
			return oldspname;
		}

		public void SearchHelpGetDataParameter(HelpParam param, SpInfo si, string serverkeycommon)
		{
		}

		public string SearchHelpGetData2(HelpParam param, string oldspname, string serverkeycommon)
		{
			return oldspname;
		}

		public void SearchHelpGetData2Parameter(HelpParam param, SpInfo si, string serverkeycommon)
		{
		}

		public string SearchCodeGetData(HelpParam param, string oldspname, string serverkeycommon)
		{
			return oldspname;
		}

		public string SearchExplorerGetData(HelpParam param, string oldspname, string serverkeycommon)
		{
			return oldspname;
		}

		public UserHelpParameterInfo ConvertUserHelpParameterInfo(string serverkeycommon, string userHelpID, string codeName, string codeValue, string codeParam)
		{
			return null;
		}
	}
}
