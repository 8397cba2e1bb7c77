/*
 * The contract for a helper that gathers help data. The string-returning methods take a HelpParam,
 * an oldspname and a serverkeycommon string. The void ...Parameter variants take an SpInfo in
 * place of oldspname. ConvertUserHelpParameterInfo builds a UserHelpParameterInfo from five
 * strings.
 */
using Melralia.Common.Util;

namespace Melralia.Common.Forms.Help
{
    /// 
    /// 도움창 Assistor
    /// 
    public interface IHelpAssistor
    {
        string SearchHelpGetData(HelpParam param, string oldspname, string serverkeycommon);
        void SearchHelpGetDataParameter(HelpParam param, SpInfo si, string serverkeycommon);
        string SearchHelpGetData2(HelpParam param, string oldspname, string serverkeycommon);
        void SearchHelpGetData2Parameter(HelpParam param, SpInfo si, string serverkeycommon);
        string SearchCodeGetData(HelpParam param, string oldspname, string serverkeycommon);
        string SearchExplorerGetData(HelpParam param, string oldspname, string serverkeycommon);

        UserHelpParameterInfo ConvertUserHelpParameterInfo(string serverkeycommon, string userHelpID, string codeName, string codeValue, string codeParam);
    }
}
