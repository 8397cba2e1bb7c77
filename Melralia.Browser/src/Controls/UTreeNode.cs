/*
 * Holds one menu entry as a tree node: its page id, display text, permission flags, grant and
 * module strings, and a fixed-width location code from which the parent and module codes are
 * derived. Values arrive through the constructor and setters, and most string setters trim their
 * input. Copy clones the values into a new node, and ISerializable writes and reads them under
 * matching keys. TestMenu and PageNameKR are neither serialized nor copied, so a deserialized or
 * copied node has TestMenu false.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

using Melralia.Common.Forms;

namespace Melralia.Browser.Controls
{
	[Serializable()]
	class UTreeNode : TreeNode, IGrant, ISerializable
	{
		/// <summary>
		/// Also the fallback that FileName returns when no file name is set.
		/// </summary>
		private string mPageID             = string.Empty; 

		// Defines other data related to the node.
		private string _ToolTip            = string.Empty;
		private MenuTypes _MenuType;

		private bool _CanSearch            = false;
		private bool _CanAdd               = false;
		private bool _CanSave              = false;
		private bool _CanDelete            = false;
		private bool _CanPrint             = false;
		private bool _newWindow            = false;

		private string _GroupObject        = string.Empty;
		private string _HelpMenu           = string.Empty;
		private string _GrantMenuUser      = string.Empty;
		private string _GrantMenuGroup     = string.Empty;
		private string _GrantGroup         = string.Empty;
		private string _Module             = string.Empty;
		private string _MLocation          = string.Empty;
		private string _prid;
		private string _Level              = string.Empty;
		/// <summary>
		/// Starts as "N" unless a setter, Copy or deserialization replaces it.
		/// </summary>
		private string _YnRedirect          = "N";
		private string _fileName;

		private bool _testMenu;


		/// <summary>
		/// The node's ToolTipText shows the page name; the toolTip argument is kept only in
		/// _ToolTip and read through ToolTip.
		/// </summary>
		public UTreeNode(string pageName, string pageID, string toolTip)
		{
			Text = pageName;

			mPageID = pageID;
			_ToolTip = toolTip;
			ToolTipText = pageName;

			_prid = string.Empty;
			_fileName = string.Empty;
			_testMenu = false;
		}

		/// <summary>
		/// Reads back each key that GetObjectData writes; a missing key makes SerializationInfo
		/// throw. TestMenu is always reset to false because it is never written.
		/// </summary>
		protected UTreeNode(SerializationInfo info, StreamingContext context)
		{
			Text       = info.GetString("text");

			mPageID    = info.GetString("PageID");
			_ToolTip       = info.GetString("ToolTip");
			_MenuType      = (MenuTypes)info.GetValue("MenuType", typeof(MenuTypes));

			_CanSearch     = info.GetBoolean("CanSearch");
			_CanAdd        = info.GetBoolean("CanAdd");
			_CanSave       = info.GetBoolean("CanSave");
			_CanDelete     = info.GetBoolean("CanDelete");
			_CanPrint      = info.GetBoolean("CanPrint");

			_GroupObject   = info.GetString("GroupObject");
			_HelpMenu      = info.GetString("HelpMenu");
			_GrantMenuUser = info.GetString("GrantMenuUser");
			_GrantMenuGroup= info.GetString("GrantMenuGroup");
			_GrantGroup    = info.GetString("GrantGroup");
			_Module        = info.GetString("Module");
			_MLocation     = info.GetString("MLocation");
			_fileName      = info.GetString("FileName");
			_Level         = info.GetString("Level");
			_YnRedirect    = info.GetString("YnRedirect");
			_newWindow     = info.GetBoolean("NewWindow");

			_prid          = info.GetString("PRID");
			_testMenu      = false;
		}

		/// <summary>
		/// Returns PageID when the stored name is null or empty; for example, with no file name and
		/// PageID "ABC", it returns "ABC".
		/// </summary>
		public string FileName
		{
			get
			{
				if (string.IsNullOrEmpty(_fileName))
					return PageID;
				else
					return _fileName;
			}
			set
			{
				_fileName = value;
			}
		}

		public bool TestMenu
		{
			get
			{
				return _testMenu;
			}
			set
			{
				_testMenu = value;
			}
		}
		
		#region ISerializable Members

		/// <summary>
		/// Keys must match the deserialization constructor. The raw _fileName is written, so an
		/// empty name stays empty and FileName falls back to PageID again after reading.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("text", Text);

			info.AddValue("PageID", mPageID);
			info.AddValue("FileName", _fileName);

			info.AddValue("ToolTip", _ToolTip);
			info.AddValue("MenuType", _MenuType);

			info.AddValue("CanSearch", _CanSearch);
			info.AddValue("CanAdd", _CanAdd);
			info.AddValue("CanSave", _CanSave);
			info.AddValue("CanDelete", _CanDelete);
			info.AddValue("CanPrint", _CanPrint);

			info.AddValue("GroupObject", _GroupObject);
			info.AddValue("HelpMenu", _HelpMenu);
			info.AddValue("GrantMenuUser", _GrantMenuUser);
			info.AddValue("GrantMenuGroup", _GrantMenuGroup);
			info.AddValue("GrantGroup", _GrantGroup);
			info.AddValue("Module", _Module);
			info.AddValue("MLocation", _MLocation);
			info.AddValue("Level", _Level);
			info.AddValue("YnRedirect", _YnRedirect);
			info.AddValue("PRID", _prid);
			info.AddValue("NewWindow", _newWindow);
		}

		#endregion

		public string PageID
		{
			get => mPageID;
			set => mPageID = value;
		}

		public string PageName
		{
			get
			{
				return this.Text;
			}
			set
			{
				this.Text = value;
			}
		}

		internal string PageNameKR { get; set; }

		public MenuTypes MenuType
		{
			get => _MenuType;
			set => _MenuType = value;
		}

		public string ToolTip
		{
			get
			{
				return _ToolTip;
			}
		}

		public string GrantMenuUser
		{
			get
			{
				return _GrantMenuUser;
			}
			set
			{
				// Trim strips surrounding spaces; a null value throws here, and the same holds for
				// the other trimming setters below.
				_GrantMenuUser = value.Trim();
			}
		}

		public string GrantMenuGroup
		{
			get
			{
				return _GrantMenuGroup;
			}
			set
			{
				_GrantMenuGroup = value.Trim();
			}
		}

		/// <summary>
		/// Returns the same value as GrantMenuUser.
		/// </summary>
		public string GrantMenu
		{
			get
			{
				return _GrantMenuUser;
			}
		}

		public string GrantGroup
		{
			get
			{
				return _GrantGroup;
			}
			set
			{
				_GrantGroup = value.Trim();
			}
		}

		public string Module
		{
			get
			{
				return _Module;
			}
			set
			{
				_Module = value.Trim();
			}
		}

		public string GroupObject
		{
			get
			{
				return _GroupObject;
			}
			set
			{
				_GroupObject = value.Trim();
			}
		}

		public string HelpMenu
		{
			get
			{
				return _HelpMenu;
			}
			set
			{
				_HelpMenu = value.Trim();
			}
		}

		public string MLocation
		{
			get
			{
				return _MLocation;
			}
			set
			{
				_MLocation = value.Trim();
			}
		}

		/// <summary>
		/// Stored untrimmed and matched exactly by ParentLocation, so a value such as " 2" gives a
		/// null parent.
		/// </summary>
		public string Level
		{
			get
			{
				return _Level;
			}
			set
			{
				_Level = value;
			}
		}

		public string YnRedirect
		{
			get
			{
				return _YnRedirect;
			}
			set
			{
				_YnRedirect = value; 
			}
		}

		public string PRID
		{
			get
			{
				return _prid;
			}
			set
			{
				_prid = value;
			}
		}
        
		/// <summary>
		/// Keeps the first two characters per level above this one and pads with zeros to twelve
		/// characters; for example, level "3" with location "010203000000" gives "0102" plus eight
		/// zeros, "010200000000". Level "1" gives an empty string and any other level gives null.
		/// Substring throws if the location is shorter than the kept prefix.
		/// </summary>
		public string ParentLocation
		{
			get
			{
				string parentLocation = null;
				switch(_Level)
				{
					case "1":	// 첫번째 레벨
						parentLocation = string.Empty;
						break;
					case "2":	// 두번째 레벨
						parentLocation = _MLocation.Substring(0, 2) + "0000000000";
						break;
					case "3":	// 세번째 레벨
						parentLocation = _MLocation.Substring(0, 4) + "00000000";
						break;
					case "4":	// 네번째 레벨
						parentLocation = _MLocation.Substring(0, 6) + "000000";
						break;
					case "5":	// 다섯번째 레벨
						parentLocation = _MLocation.Substring(0, 8) + "0000";
						break;
					case "6":	// 여섯번째 레벨
						parentLocation = _MLocation.Substring(0, 10) + "00";
						break;
				}
				return parentLocation;
			}
		}

        /// <summary>
        /// Equals the level 2 parent code: the first two characters followed by ten zeros. It
        /// throws when MLocation has fewer than two characters.
        /// </summary>
        public string ModuleLocation
        {
            get
            {
                return _MLocation.Substring(0, 2) + "0000000000";
            }
        }

		/// <summary>
		/// Values pass through the public setters, so the trimming setters trim them again.
		/// FileName gets the raw field, so an empty name still falls back to PageID in the copy.
		/// </summary>
		public UTreeNode Copy()
		{
			UTreeNode node = new UTreeNode(Text, mPageID, _ToolTip);

			node.MenuType     = this._MenuType;

			node.CanSearch     = _CanSearch;
			node.CanAdd        = _CanAdd;
			node.CanSave       = _CanSave;
			node.CanDelete     = _CanDelete;
			node.CanPrint      = _CanPrint;
			
			node.GrantMenuUser = _GrantMenuUser;
			node.GrantMenuGroup= _GrantMenuGroup;
			node.Module        = _Module;
			node._GrantGroup   = _GrantGroup;
			node._HelpMenu     = _HelpMenu;
			node._GroupObject  = _GroupObject;

			node.ImageIndex    = this.ImageIndex;
			node.SelectedImageIndex = this.SelectedImageIndex;

			node.MLocation     = _MLocation;
			node.Level         = _Level;

			node.YnRedirect    = _YnRedirect;
			node.FileName      = _fileName;
			node.PRID          = _prid;
			node.OpenNewWindow = _newWindow;

			return node;
		}

		/// <summary>
		/// Maps select, insert and update rights to CanSearch, CanAdd and CanSave, in that order.
		/// </summary>
		public void SetMenuGrant(bool canSelect, bool canInsert, bool canUpdate, bool canDelete, bool canPrint)
		{
			_CanSearch = canSelect;
			_CanAdd    = canInsert;
			_CanSave   = canUpdate;
			_CanDelete = canDelete;
			_CanPrint  = canPrint;
		}

		public bool CanAdd
		{
			get
			{
				return _CanAdd;
			}
			set
			{
				_CanAdd = value;
			}
		}

		public bool CanDelete
		{
			get
			{
				return _CanDelete;
			}
			set
			{
				_CanDelete = value;
			}
		}
		
		public bool CanPrint
		{
			get
			{
				return _CanPrint;
			}
			set
			{
				_CanPrint = value;
			}
		}

		public bool CanSave
		{
			get
			{
				return _CanSave;
			}
			set
			{
				_CanSave = value;
			}
		}

		public bool CanSearch
		{
			get
			{
				return _CanSearch;
			}
			set
			{
				_CanSearch = value;
			}
		}

		public bool OpenNewWindow
		{
			get
			{
				return _newWindow;
			}
			set
			{
				_newWindow = value;
			}
		}
	}
}
