using System;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities
{
    /// <summary>
    /// Type of editor control for extra column edit.
    /// 'Text' for Text Box.
    /// 'Selection' for multiple item combo box.
    /// </summary>
    public enum ColumnEditorType : int
    {
        /// <summary>
        /// Text Box for transient extra column editing.
        /// </summary>
        Text = 0,

        /// <summary>
        /// Combo selection data for extra column editing.
        /// </summary>
        Selection = 1
    }
}
