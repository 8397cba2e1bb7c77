/*
 * Holds the start-up values in plain fields behind pass-through properties, filled either one by
 * one after the empty constructor or all at once by the seven-argument constructor.
 */
namespace Melralia.Browser
{
    /// <summary>
    /// 프로그램 실행 Parameter 를 수집하여 넘기는 Parameter Class
    /// </summary>
    class MainParameter
    {
        #region PrivateVariable
        private string m_CompanyCode;
        private string m_GroupID;
        private string m_UserID;
        private string m_Password;
        private string m_Page;
        private string m_Parameters;
        /// <summary>
        /// Starts false, so an instance built with the empty constructor has UseSSO off and every
        /// string field null until set.
        /// </summary>
        private bool m_UseSSO = false;
        #endregion

        #region PublicMember
        public string CompanyCode { get => m_CompanyCode; set => m_CompanyCode = value; }
        public string GroupID { get => m_GroupID; set => m_GroupID = value; }
        public string UserID { get => m_UserID; set => m_UserID = value; }
        public string Password { get => m_Password; set => m_Password = value; }
        public string Page { get => m_Page; set => m_Page = value; }
        public string Parameters { get => m_Parameters; set => m_Parameters = value; }
        public bool UseSSO { get => m_UseSSO; set => m_UseSSO = value; }
        #endregion

        public MainParameter()
        {
        }

        /// <summary>
        /// Assigns through the properties, which store each argument unchanged with no null or
        /// empty check, so null arguments stay null.
        /// </summary>
        public MainParameter(string companyCode, string groupID, string userID, string password, string page, string parameters, bool useSSO)
        {
            this.CompanyCode = companyCode;
            this.GroupID = groupID;
            this.UserID = userID;
            this.Password = password;
            this.Page = page;
            this.Parameters = parameters;
            this.UseSSO = useSSO;
        }
    }
}
