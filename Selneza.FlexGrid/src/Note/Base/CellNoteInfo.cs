/*
 * Holds one grid's note settings: a category ID, flags for cell and default notes, the
 * default-note column names and icon brush, the note and grant types, and a dictionary of user
 * display items keyed by display column. User items are created lazily and replaced by key when
 * added twice. Clear resets only the item list, the cell-note flag and the brush, and keeps the
 * other settings; Dispose drops the references and disposes the brush.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melralia.Windows.Forms;
using Melralia.Common.Forms;
using System.Drawing;
using Selneza.FlexGrid.Note;

namespace Selneza.FlexGrid.Note.Base {
public class CellNoteInfo : IDisposable {
    // members
    private string _CategoryID = "";
    private bool _EnabledCellNote = false;
    private bool _EnabledDefaultNote = false;
    private string _DBColumnNameForDefaultNote = "MEMO_CD";
    /// <summary>
    /// Starts at -1 and changes only through the internal setter.
    /// </summary>
    private int _DisplayColumnIndex = -1;
    private string _DisplayColumnForDefaultNote = string.Empty;
    /// <summary>
    /// Owned by this object: Dispose disposes it and sets it to null, so the getter returns null
    /// after Dispose until Clear creates a new red brush.
    /// </summary>
    private SolidBrush _IconBrushForDefefaultNote = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
    private NoteType _NoteType = NoteType.HistoryMemo;
    private NoteGrantType _GrantType = NoteGrantType.Edit;
    private Dictionary<string, CellNoteUserItem> _UserItems;

    public CellNoteInfo() {
    }

    public void Dispose() {
      _CategoryID = null;
      _DBColumnNameForDefaultNote = null;
      _DisplayColumnForDefaultNote = null;
      if (_IconBrushForDefefaultNote != null) _IconBrushForDefefaultNote.Dispose();
      _IconBrushForDefefaultNote = null;
      _UserItems = null;
    }

    #region 속성들
    internal NoteType NoteType {
      get { return _NoteType; }
      set { _NoteType = value; }
    }

    // 그리드별 유일한 메모 구분 ID
    public string CategoryID {
      get { return _CategoryID; }
      set { _CategoryID = value; }
    }

    public string DisplayColumnForDefaultNote {
      get { return _DisplayColumnForDefaultNote; }
      set { _DisplayColumnForDefaultNote = value; }
    }

    internal int DisplayColumnIndex {
      get { return _DisplayColumnIndex; }
      set { _DisplayColumnIndex = value; }
    }

    public string DBColumnNameForDefaultNote {
      get { return _DBColumnNameForDefaultNote; }
      set { _DBColumnNameForDefaultNote = value; }
    }

    // 셀별 메모 사용 여부
    public bool EnabledCellNote {
      get { return _EnabledCellNote; }
      set { _EnabledCellNote = value; }
    }

    // 기본 메모 사용 여부
    internal bool EnabledDefaultNote {
      get { return _EnabledDefaultNote; }
      set { _EnabledDefaultNote = value; }
    }

    // 기본 메모 표시 색
    internal SolidBrush IconBrushForDefefaultNote {
      get { return _IconBrushForDefefaultNote; }
    }

    public NoteGrantType NoteGrantType {
      get { return _GrantType; }
      set { _GrantType = value; }
    }

    public Dictionary<string, CellNoteUserItem> UserItems {
      get {
        // Created on first read, so callers always get a dictionary, even before any item was
        // added.
        if (_UserItems == null) _UserItems = new Dictionary<string, CellNoteUserItem>();
        return _UserItems;
      }
    }
    #endregion

    #region 메소드들
    public void AddUserItem(CellNoteUserItem item) {
      if (_UserItems == null) _UserItems = new Dictionary<string, CellNoteUserItem>();
      // Keyed by the item's DisplayColumn: adding a second item with the same column replaces the
      // first, so the last one added wins.
      if (_UserItems.ContainsKey(item.DisplayColumn)) _UserItems[item.DisplayColumn] = item;
      else _UserItems.Add(item.DisplayColumn, item);
    }
    #endregion

    internal void Clear() {
      if (_UserItems != null) _UserItems.Clear();

      _EnabledCellNote = false;
      if (_IconBrushForDefefaultNote != null) _IconBrushForDefefaultNote.Dispose();
      _IconBrushForDefefaultNote = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
    }
  }
}
