/*
 * A WPF control that shows one column box on the left or right side of a two-sided layout and
 * carries that column's metadata as public fields. getColumnMeta copies the fields into a
 * ColumnMeta, and clone rebuilds a control from that copy. The side chosen by setLeft or setRight
 * decides which label is visible, where getPoint places the column's anchor, and which horizontal
 * band contains hit-tests. The vertical position comes from Margin.Top, so both methods follow the
 * control when its margin moves it.
 */
using BRALEVAN.MetaData;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for DataColumn.xaml
    /// </summary>
    public partial class DataColumn : UserControl
    {
        public string columnName = "";
        public bool isExpression = false;
        public bool isDistribute = false;
        public bool isOrganize = false;
        public bool isKey = false;
        public bool isIdentity = false;
        public bool isSecure = false;
        public bool isPseudo = false;
        public string columnExpression = "";
        /// <summary>
        /// Marks a column whose type has not been set, until the constructor replaces it.
        /// </summary>
        public string dataType = "UNKNOWN";
        public int sqlType = 0;
        public int length = 0;
        public int scale = 0;
        public bool isLeft = false;
        /// <summary>
        /// Text values start empty, not null, so they can be copied into ColumnMeta without checks.
        /// </summary>
        public string jobType = "";
        public string cTags = "";
        public DataColumn(string column_name, string data_type)
        {
            InitializeComponent();
            this.tbColumnName.Text = column_name;
            this.dataType = data_type;
            // The name is kept both in the text box and in columnName.
            this.columnName = column_name;
        }

        public DataColumn clone()
        {
            // The copy is built from the ColumnMeta round trip, so it holds only what
            // getColumnMeta puts in and getDataColumn reads back.
            return this.getColumnMeta().getDataColumn();
        }


        public ColumnMeta getColumnMeta()
        {
            // The name comes from the text box, not from the columnName field, so the text shown
            // on screen is what is exported.
            ColumnMeta cm = new ColumnMeta(this.tbColumnName.Text, dataType);
            cm.columnExpression = this.columnExpression;
            cm.isExpression = this.isExpression;
            cm.isDistribute = this.isDistribute;
            cm.isOrganize = this.isOrganize;
            cm.isKey = this.isKey;
            cm.isIdentity = this.isIdentity;
            cm.isSecure = this.isSecure;
            cm.isPseudo = this.isPseudo;
            cm.sqlType = this.sqlType;
            cm.length = this.length;
            cm.scale = this.scale;
            cm.jobType = this.jobType;
            // isLeft, the side, is not part of the ColumnMeta.
            cm.cTags = this.cTags;
            return cm;
        }

        public void setLabelVisibility(bool isVisible)
        {
            if (isVisible)
            {
                this.leftLabel.Visibility = Visibility.Visible;
                this.rightLabel.Visibility = Visibility.Visible;
            }
            else
            {
                this.leftLabel.Visibility = Visibility.Hidden;
                this.rightLabel.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// A left-side column shows only its right label, the one facing the centre.
        /// </summary>
        public void setLeft()
        {
            this.leftLabel.Visibility = Visibility.Hidden;
            this.rightLabel.Visibility = Visibility.Visible;
            this.isLeft = true;
        }

        /// <summary>
        /// A right-side column shows only its left label.
        /// </summary>
        public void setRight()
        {
            this.leftLabel.Visibility = Visibility.Visible;
            this.rightLabel.Visibility = Visibility.Hidden;
            this.isLeft = false;
        }

        public Point getPoint()
        {
            Point p = new Point(0, 0);
            // 15 is the middle of the 30-unit band that contains tests, so for Margin.Top 60 the
            // point is (312.5, 75) on the left or (512.5, 75) on the right.
            p.Y = 15 + this.Margin.Top;
            if (isLeft)
            {
                // The right edge of the left hit band.
                p.X = 312.5;
            }
            else
            {
                // Just inside the right band, which starts at 510.
                p.X = 512.5;
            }
            return p;
        }

        public bool contains(Point p)
        {
            // Both bands run from Margin.Top to Margin.Top + 30 inclusive; for a left column with
            // Margin.Top 60, (100, 90) is inside and (100, 91) or (5, 70) is not.
            if (isLeft)
            {
                if (p.X >= 10 && p.X <= 312.5)
                {
                    if (p.Y >= this.Margin.Top)
                    {
                        if (p.Y <= this.Margin.Top + 30)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            else
            {
                if (p.X >= 510 && p.X <= 812.5)
                {
                    if (p.Y >= this.Margin.Top)
                    {
                        if (p.Y <= this.Margin.Top + 30)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// true highlights the name box light blue and false sets it back to white.
        /// </summary>
        public void activate(bool mode)
        {
            if (mode)
            {
                this.tbColumnName.Background = Brushes.LightBlue;
            }
            else
            {
                this.tbColumnName.Background = Brushes.White;
            }
        }

    }
}
