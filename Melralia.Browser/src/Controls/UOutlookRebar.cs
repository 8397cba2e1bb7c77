/*
 * A collapsible panel made of a clickable head strip above a body that hosts added controls such
 * as tree views. OnResize keeps the head at full width and HeadHeight tall, and fills the
 * remaining height with the body. ActionState and ReSetActionState drive Head_Refresh, which
 * shrinks the panel to the head when closed and restores a remembered height when opened. A head
 * click raises HeadClick only while the panel is closed. OnHead_Click, when AutoClosing is set,
 * first toggles the state and resizes, then raises HeadClick.
 */
namespace Melralia.Browser.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for UOutlookRebar.
    /// </summary>
    [Serializable]
    class UOutlookRebar : Panel
    {
        #region Field ...

        private UOutlookRebarHead _head = new UOutlookRebarHead();
        private UOutlookRebarBody _body = new UOutlookRebarBody();

        #endregion

        #region Property ...
        private string _mLocation;
         private string _pageID;
        /// <summary>
        /// Open by default; Head_Refresh reads this to decide whether to collapse the panel or
        /// restore its height.
        /// </summary>
        private OutlookActionState _actionState = OutlookActionState.Open;

        /// <summary>
        /// When true, OnHead_Click toggles between Open and Close before raising HeadClick, instead
        /// of only reporting clicks while closed.
        /// </summary>
        private bool _autoClosing = false;

        private int _HeadHeight = 30;
        /// <summary>
        /// Height restored on Open; it is overwritten with the current height each time the panel
        /// closes.
        /// </summary>
        private int _OldHeight = 30;

        /// <summary>
        /// Head Height 지정
        /// </summary>
        public int HeadHeight
        {
            get { return _HeadHeight; }
            // Calling OnResize here re-lays out the head and body at once with the new height,
            // without waiting for the panel itself to change size.
            set { _HeadHeight = value; OnResize(null); }
        }

        #endregion

        public UOutlookRebar()
        {
            InitializeControl();

            // Only the head's own Click is wired here, so clicks on the body area never reach
            // Head_Click.
            _head.Click += new EventHandler(Head_Click);
        }

        #region private 

        /// <summary>
        /// 컨트롤 초기화
        /// </summary>
        private void InitializeControl()
        {
            this.SuspendLayout();

            this.Margin = new Padding(0);

            _head.Cursor = Cursors.Hand;
            
            _head.Location = new Point(0, 0);

            // Initial placement only; once the panel is sized, OnResize moves the body to
            // HeadHeight.
            _body.Location = new System.Drawing.Point(0, _head.Height);
            this.Controls.AddRange(new Control[] { _head, _body });
            this.ResumeLayout(false);
        }
        #endregion

        #region override ...

        /// <summary>
        /// Example: a 200×300 panel with HeadHeight 30 gets a 200×30 head at the top and a 200×270
        /// body at (0,30). When the panel is closed its height equals HeadHeight, so the body gets
        /// zero height.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);

            int w = this.Width;
            int h = this.Height;

            _head.Size = new Size(w, _HeadHeight);
            _body.Location = new Point(0, _HeadHeight);
            _body.Size = new Size(w, h - _HeadHeight);
        }
        #endregion

        #region private ... 


        private void Head_Click(object sender, EventArgs e)
        {
            // Clicking an open rebar does nothing. Only a closed one reports the click, and it
            // sends its Name as the sender so handlers can tell rebars apart.
            if (_actionState == OutlookActionState.Close)
            {
                // 메뉴를 선택 했을 것이다.  
                if (HeadClick != null)
                    HeadClick(this.Name, new OutlookEventArgs(this.Name, this));
            }
        }

        private void OnHead_Click(object sender, EventArgs e)
        {
            // The try block discards every exception, including any thrown by HeadClick
            // subscribers.
            try
            {
                // AutoClosing path: flip Open and Close, resize through Head_Refresh, then raise
                // HeadClick whatever the new state is.
                if (_autoClosing)
                {
                    if (_actionState == OutlookActionState.Open)
                        _actionState = OutlookActionState.Close;
                    else if (_actionState == OutlookActionState.Close)
                        _actionState = OutlookActionState.Open;

                    Head_Refresh();

                    if (HeadClick != null)
                        HeadClick(this.Name, new OutlookEventArgs(this.Name, this));
                }
                else
                {
                    if (_actionState == OutlookActionState.Close)
                    {
                        // 메뉴를 선택 했을 것이다.  
                        if (HeadClick != null)
                            HeadClick(this.Name, new OutlookEventArgs(this.Name, this));
                    }
                }
            }
            catch { }
        }

        private void Head_Refresh()
        {

            switch (_actionState)
            {
                case OutlookActionState.Open:
                    this.Height = _OldHeight;
                    break;

                case OutlookActionState.Close:
                    // The current height is saved before collapsing so a later Open can restore
                    // it. For example, a 300-high panel with HeadHeight 30 shrinks to 30 and
                    // reopens at 300.
                    _OldHeight = this.Height;
                    this.Height = _HeadHeight;
                    break;
            }
        }

        public string MLocation
        {
            get
            {
                return _mLocation;
            }
            set
            {
                _mLocation = value;
            }
        }

        public string PageID
        {
            get { return _pageID; }
            set { _pageID = value; }
        }


        #endregion

        #region public ...

        public event OutlookEventHandler HeadClick;

        /// <summary>
        /// TreeView에서 node Refresh
        /// </summary>
        /// <param name="node">Refresh를 시킬 node</param>
        public void SelectedNewNode(UTreeNode node)
        {
            // Looks only one level into the body, so tree views nested inside another container in
            // the body are not reached.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is UOutlookRebarBody)
                {
                    foreach (Control treeCtrl in ctrl.Controls)
                    {
                        if (treeCtrl is UTreeView)
                            ((UTreeView)treeCtrl).SelectedNewNode(node);
                    }
                }
            }
        }

        /// <summary>
        /// Also updates the head's own state. Open without AutoClosing: the state becomes Open and
        /// OnHead_Click does nothing, because the state is not Close. Open with AutoClosing: the
        /// state is first set to Close, so OnHead_Click toggles it back to Open, restores
        /// _OldHeight and raises HeadClick. Close only sets both states and does not resize.
        /// </summary>
        public void ReSetActionState(OutlookActionState state)
        {
            _actionState = state;

            if (state == OutlookActionState.Open)
            {
                _head.ActionState = OutlookActionState.Open;
                if (_autoClosing)
                    _actionState = OutlookActionState.Close;
                OnHead_Click(null, null);
            }
            else
                _head.ActionState = OutlookActionState.Close;
        }

        public void AddItem(Control ctrl)
        {
            if (_body != null)
            {
                _body.Controls.Add(ctrl);
            }
        }

        /// <summary>
        /// 아이템의 갯수
        /// </summary>
        public int ItemCount
        {
            get { return _body.Controls.Count; }
        }


        /// <summary>
        /// Write-only; sets the height that the next Open restores.
        /// </summary>
        public int OldHeight
        {
            set { _OldHeight = value; }
        }

        /// <summary>
        /// Head Bitmap
        /// </summary>
        public Bitmap HeadIcon
        {
            get { return _head.HeadIcon; }
            set { _head.HeadIcon = value; }
        }

        /// <summary>
        /// Head Text
        /// </summary>
        public override string Text
        {
            get { return _head.Text; }
            set { _head.Text = value; }
        }

        public bool AutoClosing
        {
            get { return _autoClosing; }
            set { _autoClosing = value; }
        }

        /// <summary>
        /// ActionState
        /// </summary>
        public OutlookActionState ActionState
        {
            get { return _actionState; }
            set
            {
                // Unlike ReSetActionState, this resizes the rebar at once through Head_Refresh and
                // leaves the head's ActionState as it was.
                _actionState = value;

                // Old height setting
                Head_Refresh();
            }
        }

        #endregion
    }
}
