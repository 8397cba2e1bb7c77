using System;
using System.Data;

namespace Melralia.Common.Forms.Help.Forms
{
    /// <summary>
    /// 사용자 정의 도움창의 바탕. H_XX_HELP.dll 의 도움창 클래스가 상속하며 (HelpParam) 생성자를 가진다.
    /// </summary>
    public abstract class HelpUser : Melralia.Common.Forms.Help.Forms.HelpBase, IHelpUser
    {
        protected HelpUser(HelpParam param)
            : base(param)
        {
        }

        bool IHelpUser.FailSlowMode
        {
            get { return FailSlowMode; }
        }

        public DataRow[] ReturnValue
        {
            get { return _Return; }
        }

        public string CodeValue { get; set; }

        public string CodeName { get; set; }

        /// <summary>
        /// 입력한 코드로 찾은 행 (코드 검색)
        /// </summary>
        public abstract DataTable CodeSearch(string code);
    }
}
