using System;

namespace Selneza.FlexGrid.Note.HistoryMemo
{
    /// <summary>
    /// 메모 목록의 항목 하나에 대한 이벤트 인자
    /// </summary>
    internal class ViewItemEventArgs : EventArgs
    {
        public MemoDataItem MemoItemData { get; private set; }

        public ViewItemEventArgs(MemoDataItem item)
        {
            MemoItemData = item;
        }
    }
}
