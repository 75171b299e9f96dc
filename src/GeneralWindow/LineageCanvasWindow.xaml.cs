/*
 * Shows a job's step graph on a canvas in its own window and can re-lay it out. The constructor
 * only sets the title; the canvas is filled read-only by the job item once the window has loaded.
 * Auto-arrange reads the StepItem and StepArrow children already on the canvas, assigns each step
 * a column by longest path from a source, then reorders each column with barycenter sweeps that
 * share one row-index map, and finally moves the steps and redraws every arrow. Exceptions from
 * loading and from the buttons are shown in a message box instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;
using MahApps.Metro.IconPacks;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Job lineage view in a separate resizable window.
    /// </summary>
    public partial class LineageCanvasWindow : Window
    {
        /// <summary>
        /// May be null; the constructor and the Loaded handler both check before using it.
        /// </summary>
        private readonly JobItem _jobItem;

        public LineageCanvasWindow(JobItem jobItem)
        {
            InitializeComponent();
            _jobItem = jobItem;
            // Stays null if the item is null or reading the name throws, and the title then falls
            // back to plain "Lineage".
            string jobName = null;
            try
            {
                jobName = _jobItem != null ? _jobItem.jobName : null;
            }
            catch { /* property access must not throw */ }
            string title = string.IsNullOrWhiteSpace(jobName) ? "Lineage" : "Lineage — " + jobName;
            txtTitle.Text = title;
            Title = title;
            // Filling the canvas waits for Loaded, so the constructor only sets the title text.
            Loaded += LineageCanvasWindow_Loaded;
        }

        private void LineageCanvasWindow_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_jobItem != null)
                {
                    _jobItem.loadJobDetailReadOnly(canvas);
                }
            }
            catch (Exception ex)
            {
                // Passed with a null owner window; a failed load leaves the canvas as it is and
                // the window stays open.
                MaestroMessageBox.Show("Lineage", ex, (Window)null);
            }
        }

        private void btnMarquez_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each click opens a new, separate LineageViewer with no owner, unrelated to this
                // window's job.
                new LineageViewer().Show();
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Lineage", ex, (Window)null);
            }
        }

        private void btnAutoArrange_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                autoArrange();
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Lineage", ex, (Window)null);
            }
        }

        // Left-to-right longest-path layout with barycenter ordering: each
        // layer is the longest path length from a source, and within a layer
        // nodes are ordered by the average position of their parents so arrows
        // run straight across instead of looping back on themselves.
        private void autoArrange()
        {
            // Keyed by stepID, so when two steps share an id the later canvas child overwrites the
            // earlier one, and only that later step is moved.
            Dictionary<int, StepItem> items = new Dictionary<int, StepItem>();
            List<StepArrow> arrows = new List<StepArrow>();
            foreach (UIElement ui in canvas.Children)
            {
                if (ui is StepItem)
                {
                    StepItem si = (StepItem)ui;
                    items[si.stepID] = si;
                }
                else if (ui is StepArrow)
                {
                    arrows.Add((StepArrow)ui);
                }
            }
            // With no steps on the canvas, nothing is moved and no arrow is redrawn.
            if (items.Count == 0)
            {
                return;
            }

            // Adjacency and in-degree from the arrows.
            Dictionary<int, List<int>> childrenOf = new Dictionary<int, List<int>>();
            Dictionary<int, int> indeg = new Dictionary<int, int>();
            foreach (int id in items.Keys)
            {
                childrenOf[id] = new List<int>();
                indeg[id] = 0;
            }
            foreach (StepArrow arrow in arrows)
            {
                // An arrow with a missing end, or with an end that is not a step on this canvas,
                // is left out of the layout graph.
                if (arrow.sourceItem == null || arrow.targetItem == null)
                {
                    continue;
                }
                int src = arrow.sourceItem.stepID;
                int dst = arrow.targetItem.stepID;
                if (!items.ContainsKey(src) || !items.ContainsKey(dst))
                {
                    continue;
                }
                // A repeated arrow adds the child twice and raises its in-degree twice; this stays
                // consistent because the child's remaining count is also decremented once per
                // occurrence.
                childrenOf[src].Add(dst);
                indeg[dst] = indeg[dst] + 1;
            }

            // Longest path layer: process nodes in topological order
            // (Kahn's algorithm), raising each child's layer to parent+1.
            Dictionary<int, int> layerOf = new Dictionary<int, int>();
            // A copy is taken so the queue can count down to zero without changing indeg.
            Dictionary<int, int> remaining = new Dictionary<int, int>(indeg);
            Queue<int> queue = new Queue<int>();
            foreach (int id in items.Keys)
            {
                if (remaining[id] == 0)
                {
                    queue.Enqueue(id);
                    layerOf[id] = 0;
                }
            }
            while (queue.Count > 0)
            {
                int cur = queue.Dequeue();
                foreach (int child in childrenOf[cur])
                {
                    // Example: with A→B, A→C and B→C, A gets layer 0; processing A sets B=1 and
                    // C=1; processing B then raises C to 2, so C ends up right of B.
                    int candidate = layerOf[cur] + 1;
                    if (!layerOf.ContainsKey(child) || layerOf[child] < candidate)
                    {
                        layerOf[child] = candidate;
                    }
                    remaining[child] = remaining[child] - 1;
                    // A child is queued only after all of its parents are processed, so its layer
                    // is final by the time its own children are raised from it.
                    if (remaining[child] == 0)
                    {
                        queue.Enqueue(child);
                    }
                }
            }
            // Defensive: any node missed (cycle) still gets a layer.
            foreach (int id in items.Keys)
            {
                // Steps in a cycle never reach zero remaining. Those that no processed parent
                // reached get layer 0, while those reached from outside the cycle keep the layer
                // they were given.
                if (!layerOf.ContainsKey(id))
                {
                    layerOf[id] = 0;
                }
            }

            int maxLayer = 0;
            foreach (int id in items.Keys)
            {
                if (layerOf[id] > maxLayer)
                {
                    maxLayer = layerOf[id];
                }
            }

            // Base columns grouped by layer, in deterministic id order.
            List<List<int>> cols = new List<List<int>>();
            for (int layer = 0; layer <= maxLayer; layer++)
            {
                cols.Add(new List<int>());
            }
            // Sorting gives a starting order within each column by ascending stepID, whatever the
            // order of the canvas children.
            List<int> ids = new List<int>(items.Keys);
            ids.Sort();
            foreach (int id in ids)
            {
                cols[layerOf[id]].Add(id);
            }

            // Neighbour lists for the barycenter sweeps.
            Dictionary<int, List<int>> parentsOf = new Dictionary<int, List<int>>();
            Dictionary<int, List<int>> childOut = new Dictionary<int, List<int>>();
            foreach (int id in items.Keys)
            {
                parentsOf[id] = new List<int>();
                childOut[id] = new List<int>();
            }
            foreach (StepArrow arrow in arrows)
            {
                if (arrow.sourceItem == null || arrow.targetItem == null)
                {
                    continue;
                }
                int src = arrow.sourceItem.stepID;
                int dst = arrow.targetItem.stepID;
                if (!items.ContainsKey(src) || !items.ContainsKey(dst))
                {
                    continue;
                }
                childOut[src].Add(dst);
                parentsOf[dst].Add(src);
            }

            // Barycenter sweeps: order each layer toward its neighbours'
            // barycenter to untangle the arrows.
            Dictionary<int, int> rowIndex = new Dictionary<int, int>();
            // rowIndex maps each step id to its current position within its column, and every
            // SortLayer call reads it.
            Reindex(cols, rowIndex);
            const int iterations = 4;
            for (int pass = 0; pass < iterations; pass++)
            {
                // The down sweep orders each layer by its parents and the up sweep orders it by
                // its children. rowIndex is refreshed only after a whole sweep, so within a sweep
                // each layer sees its neighbours' positions from before that sweep.
                for (int layer = 1; layer <= maxLayer; layer++)
                {
                    SortLayer(cols[layer], parentsOf, rowIndex);
                }
                Reindex(cols, rowIndex);
                for (int layer = maxLayer - 1; layer >= 0; layer--)
                {
                    SortLayer(cols[layer], childOut, rowIndex);
                }
                Reindex(cols, rowIndex);
            }

            // Place columns left to right at fixed spacing, vertically
            // centred against the tallest column.
            int maxRows = 1;
            foreach (List<int> col in cols)
            {
                if (col.Count > maxRows)
                {
                    maxRows = col.Count;
                }
            }
            const double colWidth = 260.0;
            const double rowHeight = 120.0;
            const double startLeft = 180.0;
            const double startTop = 40.0;
            for (int layer = 0; layer <= maxLayer; layer++)
            {
                List<int> col = cols[layer];
                // Example: with maxRows 3, a one-step column gets offset (3-1)*120/2 = 120, which
                // centres it against the tallest column.
                double offset = ((maxRows - col.Count) * rowHeight) / 2.0;
                for (int i = 0; i < col.Count; i++)
                {
                    // Example: layer 2, row 1, in a full column gives left 180+2*260 = 700 and top
                    // 40+0+120 = 160.
                    items[col[i]].setMargin(startLeft + layer * colWidth, startTop + offset + i * rowHeight);
                }
            }

            // Redraw the connecting lines after every node has moved.
            foreach (StepArrow arrow in arrows)
            {
                arrow.reDraw();
            }
        }

        /// <summary>
        /// Scores each step in the column by the mean row index of its neighbours. A parent at row
        /// 0 and another at row 3 give 1.5. The column is then sorted by score.
        /// </summary>
        private static void SortLayer(List<int> col, Dictionary<int, List<int>> neighbours, Dictionary<int, int> rowIndex)
        {
            Dictionary<int, double> bary = new Dictionary<int, double>();
            for (int i = 0; i < col.Count; i++)
            {
                int id = col[i];
                List<int> nbrs = neighbours[id];
                // A step with no neighbours, or none that has a row index, keeps its current
                // position as its score, so it stays roughly where it was.
                double score = i;
                if (nbrs.Count > 0)
                {
                    double sum = 0.0;
                    int count = 0;
                    foreach (int n in nbrs)
                    {
                        if (rowIndex.ContainsKey(n))
                        {
                            sum = sum + rowIndex[n];
                            count++;
                        }
                    }
                    if (count > 0)
                    {
                        score = sum / count;
                    }
                }
                bary[id] = score;
            }
            col.Sort(delegate(int a, int b)
            {
                int cmp = bary[a].CompareTo(bary[b]);
                if (cmp == 0)
                {
                    // Equal scores fall back to step id, which gives a repeatable order even
                    // though List.Sort is not stable.
                    return a.CompareTo(b);
                }
                return cmp;
            });
        }

        /// <summary>
        /// Overwrites each id's position within its column after the columns have been reordered.
        /// </summary>
        private static void Reindex(List<List<int>> cols, Dictionary<int, int> rowIndex)
        {
            foreach (List<int> col in cols)
            {
                for (int i = 0; i < col.Count; i++)
                {
                    rowIndex[col[i]] = i;
                }
            }
        }
    }
}
