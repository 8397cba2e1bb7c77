using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Selneza.FlexGrid;

namespace Selneza.FlexGrid.Note.HistoryMemo
{
    /// <summary>
    /// 비고 및 이력 팝업창에서 각 에디터의 값이 변경되었을 경우
    /// 발생 되는 이벤트 델리게이트 입니다.
    /// </summary>
    public delegate void EditorEventHandler(object sender, EditorEventArgs e);

    /// <summary>
    /// 비고 및 이력 팝업창에서 각 에디터가 Close 되었을 때
    /// 발생 되는 이벤트 델리게이트 입니다.
    /// </summary>
    public delegate void EditorCloseEventHandler(object sender, EditorCloseEventArgs e);

    internal delegate void ViewItemEventHandler(object sender, ViewItemEventArgs e);
}
