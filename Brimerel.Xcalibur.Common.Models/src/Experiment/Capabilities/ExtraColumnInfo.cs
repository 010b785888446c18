/*
 * Describes an extra column by identity, owner, position, width, visibility, editability and
 * default editor, with a copy constructor and value equality.
 */
using System;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities
{
    public class ExtraColumnInfo : IEquatable<ExtraColumnInfo>
    {
        public const short BaseColumnId = 21;

        public short Id { get; set; }

        public string DisplayName { get; set; }

        public string Name { get; set; }

        public string Owner { get; set; }

        public short TypeToColumnPosition { get; set; }

        public int Width { get; set; }

        public bool Visible { get; set; }

        public bool ReadOnly { get; set; }

        public ColumnEditorType DefaultEditorType { get; set; }

        public ExtraColumnInfo()
        {
        }

        /// <summary>
        /// Copies all nine properties one by one, and a null argument throws
        /// NullReferenceException. Any new property must be added here and in Equals so that copies
        /// still compare equal.
        /// </summary>
        public ExtraColumnInfo(ExtraColumnInfo extraColumnInfo)
        {
            Id = extraColumnInfo.Id;
            DisplayName = extraColumnInfo.DisplayName;
            Name = extraColumnInfo.Name;
            Owner = extraColumnInfo.Owner;
            TypeToColumnPosition = extraColumnInfo.TypeToColumnPosition;
            Width = extraColumnInfo.Width;
            Visible = extraColumnInfo.Visible;
            ReadOnly = extraColumnInfo.ReadOnly;
            DefaultEditorType = extraColumnInfo.DefaultEditorType;
        }

        /// <summary>
        /// Compares all nine properties with ==, so strings match by exact, case-sensitive value
        /// and two nulls count as equal; a null other gives false.
        /// </summary>
        public bool Equals(ExtraColumnInfo other)
        {
            if (other == null)
            {
                return false;
            }

            return Id == other.Id &&
                   DisplayName == other.DisplayName &&
                   Name == other.Name &&
                   Owner == other.Owner &&
                   TypeToColumnPosition == other.TypeToColumnPosition &&
                   Width == other.Width &&
                   Visible == other.Visible &&
                   ReadOnly == other.ReadOnly &&
                   DefaultEditorType == other.DefaultEditorType;
        }
    }
}
