namespace Melralia.Common.BpControls
{
	#region - namespace - using -
    using System;
    #endregion

    /// <summary>
    /// - Interface : 코드/코드명을 가진 도움창 컨트롤 (그리드 컨트롤 바인딩이 쓴다)
    /// </summary>
    public interface IBpControl
    {
        event EventHandler CodeChanged;

        void SetCodeValue(string codeValue);

        void SetCodeName(string codeName);

        string GetCodeValue();

        string GetCodeName();
    }
}
