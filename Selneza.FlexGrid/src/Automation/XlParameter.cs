/*
 * Plain mutable holder for one column's export settings: a mapping name, a display caption and a
 * required flag. The caption-select dialog lists one grid row per instance.
 */
namespace Selneza.FlexGrid.Automation
{
    public class XlParameter
    {
        private string _caption = null;
        private string _mappingName = null;
        private bool _isRequired = false;

        public string Caption
        {
            get { return this._caption; }
            set { this._caption = value; }
        }
        public string MappingName
        {
            get { return this._mappingName; }
            set { this._mappingName = value; }
        }
        public bool IsRequired
        {
            get { return this._isRequired; }
            set { this._isRequired = value; }
        }

        /// <summary>
        /// Takes the mapping name before the caption, the reverse of the field order, so callers
        /// that pass the caption first swap the two.
        /// </summary>
        public XlParameter(string mappingName, string caption, bool required)
        {
            this._mappingName = mappingName;
            this._caption = caption;
            this._isRequired = required;
        }
    }
}
