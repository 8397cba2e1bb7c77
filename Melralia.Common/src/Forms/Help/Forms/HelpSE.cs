namespace Melralia.Common.Forms.Help.Forms {
    /// <summary>
    /// SE 모듈 도움창: 그리드와 조회는 HelpEP 와 같다.
    /// </summary>
    internal class HelpSE : HelpEP {
        public HelpSE(Melralia.Common.Forms.Help.HelpParam param) : base(param) {
            this.Text = "HelpSE";
        }
    }
}
