/*
 * Carries one column's name, expression, SQL type details and flags, and converts them into two
 * other column forms: a SmartColumn control, whose check boxes receive the flags, and a
 * DataColumn. The two constructors differ only in whether the expression is the name itself or a
 * separate string, and that choice sets isExpression. All name and type comparisons go through
 * GlobalVariables.match. One form compares the name alone, one compares name and type, and one
 * compares only the part after a single dot.
 */
using BRALEVAN.Support;
using BRALEVAN.UserControls;
using System;

namespace BRALEVAN.MetaData
{
    public class ColumnMeta
    {
        public string columnName = "";
        public string columnExpression = "";
        public string dataType = "";
        public string jobType = "";
        public string cTags = "";
        public bool isExpression;
        public bool isDistribute;
        public bool isOrganize;
        public bool isKey;
        public bool isIdentity;
        public bool isSecure;
        public bool isPseudo;
        public int sqlType;
        public int length;
        public int scale;
        /// <summary>
        /// Plain column: the expression starts as the column name, so code reading columnExpression
        /// gets the bare name.
        /// </summary>
        public ColumnMeta(string column_name, string data_type)
        {
            this.columnName = column_name;
            this.columnExpression = column_name;
            this.dataType = data_type;
            this.isExpression = false;
        }
        /// <summary>
        /// Computed column: the expression is kept apart from the name, and isExpression marks the
        /// difference.
        /// </summary>
        public ColumnMeta(string column_name, string data_type, string expression)
        {
            this.columnName = column_name;
            this.columnExpression = expression;
            this.dataType = data_type;
            this.isExpression = true;
        }
        public bool match(string input_column)
        {
            return GlobalVariables.match(input_column, columnName);
        }
        public bool match(ColumnMeta input_column_meta)
        {
            // Both name and data type must match; a column with the same name but another type
            // does not match.
            return GlobalVariables.match(input_column_meta.columnName, columnName) && GlobalVariables.match(input_column_meta.dataType, dataType);
        }
        /// <summary>
        /// A qualifier is dropped only when the name splits into exactly two parts. For example,
        /// t.amount against amount compares amount with amount, while a.b.c is compared whole
        /// because it splits into three parts.
        /// </summary>
        public bool matchDollar(ColumnMeta input_column_meta)
        {
            string input_column_name = input_column_meta.columnName;
            string column_name = columnName;
            string[] s1 = input_column_name.Split('.');
            string[] s2 = column_name.Split('.');
            if (s1.Length == 2)
            {
                input_column_name = s1[1];
            }
            if (s2.Length == 2)
            {
                column_name = s2[1];
            }
            return GlobalVariables.match(input_column_name, column_name);
        }
        /// <summary>
        /// Uses the same two-part split rule as matchDollar. The copy keeps only the name and data
        /// type, so the expression, flags, sqlType, length, scale, jobType and cTags return to
        /// their defaults.
        /// </summary>
        public ColumnMeta getColumnMetaNoDollar()
        {
            string[] s1 = columnName.Split('.');
            if (s1.Length == 2)
            {
                return new ColumnMeta(s1[1], dataType);
            }
            else
            {
                return new ColumnMeta(columnName, dataType);
            }
        }
        /// <summary>
        /// Copies every field one by one, so a field added to this class must also be added here
        /// and in getSmartColumn and getDataColumn, or it is silently dropped.
        /// </summary>
        public ColumnMeta clone()
        {
            ColumnMeta c = new ColumnMeta(columnName, dataType);
            c.columnExpression = columnExpression;
            c.isExpression = isExpression;
            c.isDistribute = isDistribute;
            c.isOrganize = isOrganize;
            c.isKey = isKey;
            c.isIdentity = isIdentity;
            c.isSecure = isSecure;
            c.isPseudo = isPseudo;
            c.sqlType = sqlType;
            c.length = length;
            c.scale = scale;
            c.jobType = jobType;
            c.cTags = cTags;
            return c;
        }
        public SmartColumn getSmartColumn()
        {
            SmartColumn sc = new SmartColumn(columnName, dataType);
            sc.setExpression(columnExpression);
            sc.isExpression = isExpression;
            // Flags become the control's check box states, so the control shows them as ticked
            // boxes.
            sc.checkDist.IsChecked = isDistribute;
            sc.checkSort.IsChecked = isOrganize;
            sc.checkKey.IsChecked = isKey;
            sc.checkIdent.IsChecked = isIdentity;
            sc.checkSecure.IsChecked = isSecure;
            sc.checkPseudo.IsChecked = isPseudo;
            sc.sqlType = sqlType;
            sc.length = length;
            sc.scale = scale;
            sc.jobType = jobType;
            sc.cTags = cTags;
            return sc;
        }
        public DataColumn getDataColumn()
        {
            DataColumn dc = new DataColumn(columnName, dataType);
            dc.columnExpression = columnExpression;
            dc.isExpression = isExpression;
            dc.isDistribute = isDistribute;
            dc.isOrganize = isOrganize;
            dc.isKey = isKey;
            dc.isIdentity = isIdentity;
            dc.isSecure = isSecure;
            dc.isPseudo = isPseudo;
            dc.sqlType = sqlType;
            dc.length = length;
            dc.scale = scale;
            dc.jobType = jobType;
            dc.cTags = cTags;
            return dc;
        }

        /// <summary>
        /// The match is a case-insensitive substring search over the whole cTags string, so "key"
        /// also matches a tag such as "primarykey". A null cTags or str throws from ToLower.
        /// </summary>
        public bool hasCTag(string str)
        {
            return cTags.ToLower().Contains(str.ToLower());
        }
    }
}
