using System.Collections.Generic;

namespace Melralia.BravoVex.Erpu.ConnectLib
{
    public class DataHelperContext
    {
        public DataHelperContext()
        {
            this.Dictionary = new Dictionary<string, string>();
        }

        /// <summary>
        /// DB연결 방식을 설정하는 필드
        /// </summary>
        public string DatabaseCallType { get; set; }

        /// <summary>
        /// 응용프로그램이 시작 경로를 설정하는 필드 
        /// </summary>
        public string StartupPath { get; set; }
        
        /// <summary>
        /// DB연결에 필요한 SQL조각을 담을 딕셔너리
        /// </summary>
        public Dictionary<string, string> Dictionary { get; private set; }
    }
}
