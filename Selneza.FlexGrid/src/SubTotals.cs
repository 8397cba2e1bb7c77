/*
 * Keeps an obsolete list of SubTotal entries, marked to be replaced by ExecuteSubtotal, with three
 * pieces of bookkeeping: the highest group column seen, a starting row, and a history string that
 * later lookups search. Add updates the highest column as a side effect. SetHistory and
 * FindHistory work only on the joined history text.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Selneza.FlexGrid {
    /// <summary>
    /// 소계 컬렉션(사용 안함)
    /// 정렬 오류로 S5 이상에서는 ExecuteSubtotal 사용
    /// </summary>
    [Obsolete("대신 ExecuteSubtotal 메소드를 사용하세요.")]
    public class SubTotals : CollectionBase
    {   
        #region Variables
        /// <summary>
        /// Highest GroupCol of any added entry. It starts at 0 and only grows, because Remove
        /// leaves it unchanged: adding GroupCol 3 and then 1, then removing the 3, still reports 3.
        /// </summary>
        private int _maxCol;
        private string _history;
        private int _firstRow;
        #endregion
        #region Constructor
        /// <summary>
        /// 소계 컬렉션 생성자
        /// </summary>
        public SubTotals()
        {
            _maxCol = 0;
            _history = "";
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// 소계 컬렉션의 최상위 rows
        /// </summary>
        public int FirstRow
        {
            get
            {
                return _firstRow;
            }
            set
            {
                _firstRow = value;
            }
        }
        #endregion        
        #region Public Method
        /// <summary>
        /// 새로운 소계 생성
        /// </summary>
        /// <returns></returns>
        public SubTotal NewTotal()
        {
            // Returns a new entry without adding it; callers still have to pass it to Add.
            return new SubTotal();
        }
        /// <summary>
        /// 소계 컬렉션에 추가
        /// </summary>
        /// <param name="subTotal">소계</param>
        public void Add(SubTotal subTotal)
        {   
            List.Add(subTotal);
            if (subTotal.GroupCol > _maxCol)
            {
                _maxCol = subTotal.GroupCol;
            }
        }
        /// <summary>
        /// 소계 컬렉션에서 제거
        /// </summary>
        /// <param name="subTotal">소계</param>
        public void Remove(SubTotal subTotal)
        {
            List.Remove(subTotal);
        }
        #endregion
        #region Public & internal Indexer
        /// <summary>
        /// 소계 컬렉션의 Indexer
        /// </summary>
        protected internal SubTotal this[int index]
        {
            get
            {
                return (SubTotal)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
        #endregion
        #region Internal Method
        /// <summary>
        /// history 저장
        /// </summary>
        /// <param name="myValue"></param>
        protected internal void SetHistory(string myValue)
        {   
            // Values are appended with no separator, so the history is one continuous string.
            _history = _history + myValue;  
        }
        /// <summary>
        /// history 찾기
        /// </summary>
        /// <param name="findValue"></param>
        /// <returns></returns>
        protected internal bool FindHistory(string findValue)
        {
            // This is a substring match over the whole history. After SetHistory("12") and
            // SetHistory("3") the text is "123", so FindHistory("23") returns true even though no
            // single call stored it.
            if (_history.IndexOf(findValue) == -1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 최대 컬럼수 반환
        /// </summary>
        protected internal int MaxCol
        {
            get
            {
                return _maxCol;
            }
        }
        #endregion
    }
}
