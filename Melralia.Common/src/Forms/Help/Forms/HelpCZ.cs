namespace Melralia.Common.Forms.Help.Forms {
    /// <summary>
    /// CZ 모듈 도움창: 그리드와 조회는 HelpEP 와 같다.
    /// </summary>
    internal class HelpCZ : HelpEP {
        public HelpCZ(Melralia.Common.Forms.Help.HelpParam param) : base(param) {
            this.Text = "HelpCZ";
        }
    }
}
