using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Side-by-side comparison of a harness step's three CASE XMLs: the
    /// version that ran in the flow's HISTORY, against today's CURRENT
    /// version. Shows a real text diff in a red/green presentation —
    /// LEFT is the historical (expected) side, RIGHT the current one, so a
    /// difference tells you directly what changed since the flow was saved.
    /// </summary>
    public partial class XmlDiffWindow : Window
    {
        public XmlDiffWindow(string header, string historyXml, string currentXml)
        {
            InitializeComponent();
            lblHeader.Content = header;

            // Rows are built before any grid rows exist, so the "no differences" check below can
            // return after only the header.
            var rows = Align(LineDiff(historyXml, currentXml));

            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1) }); // divider
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            int r = 0;
            AddHeaderRow(ref r);

            // The check compares text, not the changed flag, so an added or removed line whose
            // text matches the other side's default "" is not counted as a difference.
            if (rows.Count == 0 || !rows.Exists(x => x.left != x.right))
            {
                AddRow(ref r, "No content differences for this step.", PLAIN, "(identical after normalization)", PLAIN);
                return;
            }

            // Collapse unchanged stretches into a single dots row so a
            // small change in a big XML stays easy to spot.
            foreach (var row in CollapseUnchanged(rows))
            {
                if (row.isDots)
                {
                    AddDotsRow(ref r);
                }
                else
                {
                    // A missing side gets the gap tint, so a pure deletion shows grey on the right
                    // and a pure addition grey on the left.
                    Brush lb = !row.hasLeft ? GAP : (row.changed ? RED : PLAIN);
                    Brush rb = !row.hasRight ? GAP : (row.changed ? GREEN : PLAIN);
                    AddRow(ref r, row.hasLeft ? row.left : "", lb,
                                  row.hasRight ? row.right : "", rb);
                }
            }
        }

        /// <summary>
        /// Replaces each stretch of consecutive unchanged rows with a single
        /// dots row. Changed rows are never collapsed.
        /// </summary>
        private static List<Row> CollapseUnchanged(List<Row> rows)
        {
            var output = new List<Row>();
            int i = 0;
            while (i < rows.Count)
            {
                // Only rows present on both sides and unchanged fold.
                if (rows[i].hasLeft && rows[i].hasRight && !rows[i].changed)
                {
                    // Consumes the whole run, so any number of unchanged lines, even one, becomes
                    // exactly one dots row.
                    while (i < rows.Count && rows[i].hasLeft && rows[i].hasRight && !rows[i].changed)
                        i++;
                    output.Add(new Row { isDots = true });
                }
                else
                {
                    output.Add(rows[i]);
                    i++;
                }
            }
            return output;
        }

        private void AddDotsRow(ref int r)
        {
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Place(DotsCell(), r, 0);
            Place(Divider(), r, 1);
            Place(DotsCell(), r, 2);
            r++;
        }

        private static Border DotsCell()
        {
            var tb = new TextBlock
            {
                Text = "⋮", Foreground = Brush("#999999"),
                FontFamily = new FontFamily("Consolas"), FontSize = 12,
                HorizontalAlignment = HorizontalAlignment.Center,
                Padding = new Thickness(6, 1, 12, 1)
            };
            return new Border { Background = GAP, Child = tb };
        }

        private static readonly Brush RED = Brush("#FFDCDC");
        private static readonly Brush GREEN = Brush("#DCF5DC");
        private static readonly Brush GAP = Brush("#F2F2F2");
        private static readonly Brush PLAIN = Brushes.White;
        private static readonly Brush BLACK = Brushes.Black;

        private void AddHeaderRow(ref int r)
        {
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Place(Cell("Historical", Brush("#E8E8E8"), BLACK, true), r, 0);
            Place(Divider(), r, 1);
            Place(Cell("Current", Brush("#E8E8E8"), BLACK, true), r, 2);
            r++;
        }

        private void AddRow(ref int r, string left, Brush leftBg, string right, Brush rightBg)
        {
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Place(Cell(left, leftBg, BLACK, false), r, 0);
            Place(Divider(), r, 1);
            Place(Cell(right, rightBg, BLACK, false), r, 2);
            r++;
        }

        private void Place(UIElement el, int row, int col)
        {
            Grid.SetRow(el, row);
            Grid.SetColumn(el, col);
            grid.Children.Add(el);
        }

        private static Border Divider()
        {
            return new Border { Background = Brush("#CCCCCC") };
        }

        private static Border Cell(string text, Brush bg, Brush fg, bool headerFont)
        {
            return new Border
            {
                Background = bg,
                Child = new TextBlock
                {
                    Text = text,
                    Foreground = fg,
                    FontFamily = new FontFamily("Consolas"),
                    FontSize = 12,
                    FontWeight = headerFont ? FontWeights.SemiBold : FontWeights.Normal,
                    TextWrapping = TextWrapping.Wrap,
                    Padding = new Thickness(6, 1, 12, 1)
                }
            };
        }

        private static Brush Brush(string hex)
        {
            return (Brush)new BrushConverter().ConvertFromString(hex);
        }

        // ---- Text diff: pairs each deletion with the addition in the same
        //      hunk so a changed line shows up side by side (left deleted,
        //      right added) rather than as two unrelated full rows. ----

        private class Row
        {
            public string left = "", right = "";
            public bool hasLeft, hasRight, changed;
            /// Marks a placeholder row standing in for a collapsed run of
            /// unchanged lines, so the view can render it differently
            /// (e.g., a subtle "⋮" instead of a full diff row).
            public bool isDots;
        }

        private static List<Row> Align(List<DiffLine> diff)
        {
            var rows = new List<Row>();
            var dels = new List<string>();
            var adds = new List<string>();
            // Pairs the k-th deletion with the k-th addition of the same hunk. With three
            // deletions and one addition, the first row is changed and the next two have only a
            // left side.
            Action flush = () =>
            {
                int n = Math.Max(dels.Count, adds.Count);
                for (int k = 0; k < n; k++)
                {
                    var row = new Row();
                    if (k < dels.Count) { row.left = dels[k]; row.hasLeft = true; }
                    if (k < adds.Count) { row.right = adds[k]; row.hasRight = true; }
                    // Every row of a hunk counts as changed, paired or not; an unpaired row also
                    // has a missing side.
                    row.changed = true;
                    rows.Add(row);
                }
                dels.Clear();
                adds.Clear();
            };

            foreach (var d in diff)
            {
                if (d.op == ' ')
                {
                    // An unchanged line closes the pending hunk, so deletions and additions are
                    // never paired across an unchanged line.
                    flush();
                    rows.Add(new Row { left = d.text, right = d.text, hasLeft = true, hasRight = true, changed = false });
                }
                else if (d.op == '-') dels.Add(d.text);
                else adds.Add(d.text);
            }
            // Flushes a trailing hunk that has no unchanged line after it.
            flush();
            return rows;
        }

        /// <summary>
        /// Line-level diff via an LCS; fine for human-readable XML (tens to
        /// a few hundred lines).
        /// </summary>
        private static List<DiffLine> LineDiff(string oldText, string newText)
        {
            string[] A = Split(oldText), B = Split(newText);
            int n = A.Length, m = B.Length;
            // dp[i,j] holds the LCS length of A[i..] and B[j..]. The extra row and column stay 0,
            // so the recurrence can read i+1 and j+1 at the ends. Memory grows as n*m.
            var dp = new int[n + 1, m + 1];
            for (int i = n - 1; i >= 0; i--)
            {
                for (int j = m - 1; j >= 0; j--)
                    dp[i, j] = A[i] == B[j] ? dp[i + 1, j + 1] + 1 : Math.Max(dp[i + 1, j], dp[i, j + 1]);
            }

            var ops = new List<DiffLine>();
            int x = 0, y = 0;
            while (x < n && y < m)
            {
                if (A[x] == B[y]) { ops.Add(Line(' ', A[x])); x++; y++; }
                else if (dp[x + 1, y] >= dp[x, y + 1]) { ops.Add(Line('-', A[x])); x++; }
                else { ops.Add(Line('+', B[y])); y++; }
            }
            while (x < n) ops.Add(Line('-', A[x++]));
            while (y < m) ops.Add(Line('+', B[y++]));
            return ops;
        }

        private static DiffLine Line(char op, string text) { return new DiffLine(op, text); }

        private class DiffLine
        {
            public char op;
            public string text;
            public DiffLine(char o, string t) { op = o; text = t; }
        }

        private static string[] Split(string s)
        {
            // Line endings are normalised so CRLF and LF versions of the same text match line by
            // line. A null input becomes one empty line, so a null side still yields a single ""
            // line.
            return (s ?? "").Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
        }
    }
}
