namespace RaltaVex
{
    /// 
    /// 전표검색_상세조회_모드 (전표 - 연결)
    /// Rp_Dpr_E_Run_q.jsp
    /// 
    public enum JobModeEnum
    {
        추가후수정 = 0,
        조회후수정 = 1,
    }
}
