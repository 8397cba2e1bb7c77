/*
 * Holds the width and height last used for one lookup dialog, keyed by HelpID; all three values
 * are set only through the constructor, and Serializable lets binary serializers store it.
 */
using System;

namespace Melralia.Common.Forms.Help.Cache
{
    [Serializable]
	internal class HelpCacheUnit
	{
		string helpID = null;
		int formWidth = 0;
		int formHeight = 0;

		internal HelpCacheUnit(string helpID, int width, int height)
		{
			this.HelpID = helpID;
			this.FormWidth = width;
			this.FormHeight = height;
		}


		#region Properties
		internal string HelpID
		{
			get { return this.helpID; }
			private set { this.helpID = value; }
		}
		internal int FormWidth
		{
			get { return this.formWidth; }
			private set { this.formWidth = value; }
		}
		internal int FormHeight
		{
			get { return this.formHeight; }
			private set { this.formHeight = value; }
		}
		#endregion
	}
}
