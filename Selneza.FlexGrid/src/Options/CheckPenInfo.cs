/*
 * Settings for the check-pen feature. The DB column name is fixed to CHECK_PEN and has no setter,
 * the grant type starts at Edit, and the feature starts disabled.
 */
namespace Selneza.FlexGrid.Options
{
    public class CheckPenInfo
    {
        private string _dBColumnNameForCheckPen = null;
        private bool _existedCheckPenColumn = false;
        private bool _enabledCheckPen = false;
        private CheckPenGrantType _grantType;

        public CheckPenInfo()
        {
            _dBColumnNameForCheckPen = "CHECK_PEN";
            _grantType = CheckPenGrantType.Edit;
        }

        public bool EnabledCheckPen
        {
            get { return _enabledCheckPen; }
            set { _enabledCheckPen = value; }
        }

        /// <summary>
        /// Internal, so only this assembly can record whether the check-pen column exists; it
        /// starts false.
        /// </summary>
        internal bool ExistedCheckPenColumn
        {
            get { return _existedCheckPenColumn; }
            set { _existedCheckPenColumn = value; }
        }

        public string DBColumnNameForCheckPen
        {
            get { return _dBColumnNameForCheckPen; }
        }

        public CheckPenGrantType CheckPenGrantType
        {
            get { return _grantType; }
            set { _grantType = value; }
        }
    }

}
