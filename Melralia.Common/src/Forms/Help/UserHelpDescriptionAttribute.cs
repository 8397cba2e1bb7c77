using System;
    

namespace Melralia.Common.Forms.Help
{
    /// <summary>
    /// 클래스에 대한 정보를 명시하는 특성입니다.
    /// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class UserHelpDescriptionAttribute : Attribute
	{
	    #region Fields.

        private string _description;
        private string _title;
        private string _code;
        private string _value;

        #endregion
    
        #region Ctor.

        /// <summary>
        /// 도움말에서 표시하는 정보에 대한 설명 특성을 초기화함.
        /// </summary>
        UserHelpDescriptionAttribute()
		{
			_description = string.Empty;
			_title = string.Empty;
        }

        /// <summary>
        /// 지정된 제목과 설명을 갖는 UserHelpDescriptionAttribute의 새 인스턴스를 초기화합니다.
        /// </summary>
        /// <param name="title">UI에 표시할 도움말 제목입니다.</param>
        /// <param name="description">도움말 설명 텍스트입니다.</param>
        public UserHelpDescriptionAttribute(string title, string description)
            : this()
		{
			_description = description;
			_title = title;
        }

        /// <summary>
        /// 지정된 제목과 설명, 코드와 값을 갖는 UserHelpDescriptionAttribute의 새 인스턴스를 초기화합니다.
        /// </summary>
        /// <param name="title">UI에 표시할 도움말 제목입니다.</param>
        /// <param name="description">도움말 설명 텍스트입니다.</param>
        /// <param name="code">UI에서 사용될 코드입니다.</param>
        /// <param name="value">UI에서 사용될 코드 값입니다.</param>
        public UserHelpDescriptionAttribute(string title, string description, string code, string value)
            : this(title, description)
        {
            _description = description;
            _title = title;
            _code = code;
            _value = value;
		}
    
        #endregion
    
		#region Methods.

        /// <summary>
        /// UI가 정보를 표현하기 위해 사용하는 텍스트를 가져옵니다.
        /// </summary>
        public virtual string Description
        {
            get { return _description; }
        }

        /// <summary>
        /// UI가 정보를 표현하기 위해 사용하는 제목을 가져옵니다.
        /// </summary>
        public virtual string Caption
        {
            get { return _title; }
        }

        /// <summary>
        /// UI가 정보를 표현하기 위해 사용하는 코드를 가져옵니다.
        /// </summary>
        public virtual string Code
        {
            get { return _code; }
        }

        /// <summary>
        /// UI가 정보를 표현하기 위해 사용하는 코드 값을 가져옵니다.
        /// </summary>
        public virtual string Value
        {
            get { return _value; }
        }
	    #endregion

        #region Fields.

        /// <summary>
		///   모든 특성에 대한 속성을 표현합니다.
		/// </summary>
		public static readonly UserHelpDescriptionAttribute Default = new UserHelpDescriptionAttribute();

        #endregion
	}
}
