/*
 * Pairs a source column name with a target column name. Both existence checks delegate to
 * StepArrow.isColumnContains against a caller-supplied column list. getColumnMap converts the pair
 * to a ColumnMap, and clone copies both names into a new linker.
 */
using BRALEVAN.UserControls;
using System.Collections.Generic;
using System.Windows;

namespace BRALEVAN.MetaData
{
    public class ColumnLinker : UIElement
    {
        public string sourceColumn;
        public string targetColumn;

        public ColumnLinker(string source_column, string target_column)
        {
            this.sourceColumn = source_column;
            this.targetColumn = target_column;
        }

        /// <summary>
        /// Names are not checked at construction; they are only tested against the list passed in
        /// here.
        /// </summary>
        public bool sourceExists(List<ColumnMeta> columns)
        {
            return StepArrow.isColumnContains(this.sourceColumn, columns);
        }

        public bool targetExists(List<ColumnMeta> columns)
        {
            return StepArrow.isColumnContains(this.targetColumn, columns);
        }

        public ColumnMap getColumnMap()
        {
            return new ColumnMap(this.sourceColumn, this.targetColumn);
        }

        public ColumnLinker clone()
        {
            return new ColumnLinker(this.sourceColumn, this.targetColumn);
        }
    }
}
