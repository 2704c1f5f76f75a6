/*
 * Draws a grid column as a collapsible tree. Each DataGridViewGroupCell holds a level, a parent
 * and a list of child cells, and paints an indent strip of 24 px per level, with dotted guide
 * lines and a +/- box, to the left of its text. Linking a child through ParentCell or AddChildCell
 * sets the child's level one above its parent's. Paint records the box rectangle, and a later
 * mouse press inside it toggles Collapse or Expand, which hide or show the children's rows and
 * repaint the cell. Guide lines are chosen from the levels of the following rows' column 0 cells,
 * so the drawing assumes each node's descendants follow it in depth-first row order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELNORA.Controls
{
    /// <summary>
    /// Read-only text column whose cell template is a DataGridViewGroupCell, so each new row gets a
    /// tree cell in this column.
    /// </summary>
    public class DataGridViewGroupColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewGroupColumn() : base()
        {
            CellTemplate = new DataGridViewGroupCell();
            this.ReadOnly = true;
        }

        public override DataGridViewCell CellTemplate
        {
            get => base.CellTemplate;
            // Null passes through to the base, and any other cell type throws
            // InvalidCastException. This keeps every cell cloned from the template a group cell.
            set
            {
                // Ensure that the cell used for the template is a DataGridViewGroupCell.
                if (value != null &&
                    !(value is DataGridViewGroupCell))
                {
                    throw new InvalidCastException("Need System.Windows.Forms.DataGridViewGroupCell");
                }
                base.CellTemplate = value;
            }
        }
    }

    /// <summary>
    /// Combo box column carrying a DropDownStyle setting, which the constructor sets to DropDown so
    /// the value matches its DefaultValue attribute.
    /// </summary>
    public class DataGridViewComboBoxColumnEx : DataGridViewComboBoxColumn
    {
        [Description("控制组合框的外观和功能")]
        [DefaultValue(ComboBoxStyle.DropDown)]
        public ComboBoxStyle DropDownStyle { get; set; }

        public DataGridViewComboBoxColumnEx()
        {
            this.DropDownStyle = ComboBoxStyle.DropDown;
        }
    }

    public class DataGridViewGroupCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Width in pixels of one indent step. A level-n cell reserves n * 24 px on its left for
        /// guides and the +/- box.
        /// </summary>
        const int PLUS_WIDTH = 24;

        /// <summary>
        /// Hit-test rectangle of the +/- box, set while painting in the grid's display coordinates
        /// and read by OnMouseDown. It stays empty until the cell is painted with children, so
        /// clicks before then never toggle.
        /// </summary>
        Rectangle groupPlusRect;
        int groupLevel;//此项的组级别
        DataGridViewGroupCell parentCell;//父项
        bool collapsed;//是否为折叠状态
        List<DataGridViewGroupCell> childCells;//子项集
        /// <summary>
        /// When false, Paint draws the plain text cell with no indent, guides or box.
        /// </summary>
        bool bPaint = true;

        #region Constructor
        public DataGridViewGroupCell()
        {
            groupLevel = 1;
        }

        #endregion

        #region Properties

        public int GroupLevel
        {
            get => groupLevel;
            set => groupLevel = value;
        }

        public DataGridViewGroupCell ParentCell
        {
            get => parentCell;
            // Assigning a parent also appends this cell to the parent's child list and sets this
            // cell's level to the parent's plus one. Assigning the same parent twice lists the
            // cell twice, and an earlier parent keeps the cell in its own list.
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException("父节点不可为空");
                }
                parentCell = value;

                parentCell.AddChildCell(this);
            }
        }

        public bool Collapsed
        {
            get => collapsed;
        }

        /// <summary>
        /// Returns a copy, so changing the array does not change the tree. Null means no child list
        /// has been created yet, while an empty array can follow an AddChildCellRange call with no
        /// cells.
        /// </summary>
        public DataGridViewGroupCell[] ChildCells
        {
            get
            {
                if (childCells == null)
                { return null; }
                else
                { return childCells.ToArray(); }
            }
        }

        public Rectangle GroupPlusRect
        {
            get => groupPlusRect;
        }

        public bool BPaint
        {
            get => bPaint;
            set => bPaint = value;
        }

        #endregion

        #region Methods

        public int AddChildCell(DataGridViewGroupCell cell)
        {
            return AddChildCellRange(new DataGridViewGroupCell[] { cell });
        }

        /// <summary>
        /// Each cell becomes a direct child one level deeper than this cell; the levels of the
        /// added cells' own children are left as they were. The first call creates the list and
        /// invalidates this cell so its box appears, which requires the cell to be in a
        /// DataGridView. Returns the child count after adding.
        /// </summary>
        public int AddChildCellRange(DataGridViewGroupCell[] cells)
        {
            bool is_first = false;
            if (childCells == null)
            {
                childCells = new List<DataGridViewGroupCell>();
                is_first = true;
            }

            foreach (DataGridViewGroupCell cell in cells)
            {
                childCells.Add(cell);

                cell.groupLevel = this.groupLevel + 1;
                cell.parentCell = this;
            }

            //如果此项有新的子项,将它显示出来
            if (is_first)
            {
                this.DataGridView.InvalidateCell(this);
            }
            return childCells.Count;
        }

        #endregion

        #region 重写部分

        /// <summary>
        /// Example: at level 2 the left 48 px become the strip rectangle, raised one pixel. The
        /// base text paint gets cellBounds moved right and narrowed by 48 px, so the text never
        /// overlaps the guides.
        /// </summary>
        protected override void Paint(
            Graphics graphics,
            Rectangle clipBounds,
            Rectangle cellBounds,
            int rowIndex,
            DataGridViewElementStates cellState,
            object value,
            object formattedValue,
            string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            if (!bPaint)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex,
                cellState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts);

                return;
            }

            Pen gridPen = new Pen(this.DataGridView.GridColor);
            Brush bruBK = new SolidBrush(cellStyle.BackColor);

            //左侧 "+" 区域矩形,大小是 PLUS_WIDTH*groupLevel
            int left_width = groupLevel * PLUS_WIDTH;
            Rectangle rectLeft = new Rectangle(cellBounds.Left, cellBounds.Top - 1, left_width, cellBounds.Height);

            cellBounds.X += left_width;
            cellBounds.Width -= left_width;

            base.Paint(graphics, clipBounds, cellBounds, rowIndex,
                cellState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts);

            // The base paint covered only the narrowed bounds, so PaintGroupPlus fills the strip
            // with the cell's back colour itself before drawing on it.
            PaintGroupPlus(graphics, gridPen, bruBK, cellStyle, rectLeft, collapsed);

            gridPen.Dispose();
            gridPen = null;

            bruBK.Dispose();
            bruBK = null;
        }

        #region 绘制区域

        private void PaintGroupPlus(Graphics graphics,
            Pen gridPen,
            Brush bruBK,
            DataGridViewCellStyle cellStyle,
            Rectangle rectLeft,
            bool collapsed)
        {
            Pen dotPen = new Pen(this.DataGridView.GridColor, 1);
            dotPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            //矩形
            graphics.FillRectangle(bruBK, rectLeft);

            //绘制组级数表示线条
            int left = rectLeft.Left + (groupLevel - 1) * PLUS_WIDTH;
            graphics.DrawLine(gridPen, left, rectLeft.Top, rectLeft.Right, rectLeft.Top);
            graphics.DrawLine(gridPen, rectLeft.Right, rectLeft.Bottom, rectLeft.Left, rectLeft.Bottom);
            graphics.DrawLine(gridPen, rectLeft.Left, rectLeft.Top, rectLeft.Right, rectLeft.Top);

            // Draws a dotted guide 12 px into each ancestor column i - 1 while a later node of
            // level i follows in the same branch.
            for (int i = 1; i < groupLevel; i++)
            {
                if (!this.IsLastCell(i - 1))
                {
                    graphics.DrawLine(dotPen,
                        rectLeft.Left + (i - 1) * PLUS_WIDTH + 12,
                        rectLeft.Top,
                        rectLeft.Left + (i - 1) * PLUS_WIDTH + 12,
                        rectLeft.Bottom);
                }
            }

            //绘制父子级关系表示线条
            if (childCells != null && childCells.Count > 0)
            {
                //绘制 "-"
                groupPlusRect = new Rectangle(
                    (groupLevel - 1) * PLUS_WIDTH + rectLeft.Left + 6,
                    rectLeft.Top + (rectLeft.Height - 12) / 2,
                    12, 12);

                // The 12 px box sits 6 px into this cell's own indent column and is centred
                // vertically; for a 22 px row it spans top+5 to top+17. Its horizontal bar is
                // always drawn, and the vertical bar is added only when collapsed, turning - into
                // +.
                graphics.DrawRectangle(gridPen, groupPlusRect);
                graphics.DrawLine(Pens.Black,
                    groupPlusRect.Left + 3,
                    groupPlusRect.Top + groupPlusRect.Height / 2,
                    groupPlusRect.Right - 3,
                    groupPlusRect.Top + groupPlusRect.Height / 2);

                //绘制 "+"
                if (collapsed)
                {
                    graphics.DrawLine(Pens.Black,
                        groupPlusRect.Left + groupPlusRect.Width / 2,
                        groupPlusRect.Top + 3,
                        groupPlusRect.Left + groupPlusRect.Width / 2,
                        groupPlusRect.Bottom - 3);
                }
            }
            else
            {
                // A cell with no children gets no box. Instead a dotted stub runs from the middle
                // of its indent column to the column's right edge, at the row's vertical midpoint.
                graphics.DrawLine(dotPen,
                    rectLeft.Left + (groupLevel - 1) * PLUS_WIDTH + 12,
                    rectLeft.Top + rectLeft.Height / 2,
                    rectLeft.Left + (groupLevel - 1) * PLUS_WIDTH + PLUS_WIDTH,
                    rectLeft.Top + rectLeft.Height / 2);

                // If a sibling follows before the branch ends, the guide runs the full height.
                // Otherwise only a short stub is drawn; for a 22 px row it spans top+1 to top+11.
                if (!this.IsLastCell(groupLevel - 1))
                {
                    graphics.DrawLine(dotPen,
                        rectLeft.Left + (groupLevel - 1) * PLUS_WIDTH + 12,
                        rectLeft.Top,
                        rectLeft.Left + (groupLevel - 1) * PLUS_WIDTH + 12,
                        rectLeft.Bottom);
                }
                else
                {
                    graphics.DrawLine(dotPen,
                        (groupLevel - 1) * PLUS_WIDTH + rectLeft.Left + 8 + 4,
                        rectLeft.Top + (rectLeft.Height - 8) / 2 - 6,
                        (groupLevel - 1) * PLUS_WIDTH + rectLeft.Left + 8 + 4,
                        rectLeft.Top + (rectLeft.Height - 8) / 2 + 4);
                }
            }
            //像素问题,手动回收
            dotPen.Dispose();
            dotPen = null;
        }

        /// <summary>
        /// True when no row follows or when, past the rows deeper than level + 1, the next row is
        /// at the given level or shallower. Hidden rows count, because GetNextRow is asked for no
        /// required state. Column 0 of the next rows must hold a DataGridViewGroupCell, whatever
        /// column this cell is in.
        /// </summary>
        private bool IsLastCell(int level)
        {
            int nextIndex = this.DataGridView.Rows.GetNextRow(this.RowIndex, DataGridViewElementStates.None);

            while (nextIndex != -1 && (this.DataGridView.Rows[nextIndex].Cells[0] as DataGridViewGroupCell).GroupLevel > level + 1)
            { nextIndex = this.DataGridView.Rows.GetNextRow(nextIndex, DataGridViewElementStates.None); }

            if (nextIndex == -1)
            { return true; }

            DataGridViewGroupCell next = this.DataGridView.Rows[nextIndex].Cells[0] as DataGridViewGroupCell;

            // Example: a level-3 leaf calls IsLastCell(2). Rows of level 4 or deeper are skipped,
            // then a next row at level 3 gives false because a sibling follows, and one at level 2
            // or 1 gives true.
            return next.GroupLevel <= level;
        }

        #endregion

        #region 事件处理

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            //获取单元格区域
            Rectangle rect = DataGridView.GetCellDisplayRectangle(ColumnIndex, RowIndex, false);

            // e.Location is relative to the cell, so adding the cell's display origin puts the
            // point in the same grid coordinates that Paint used for groupPlusRect.
            Point pt = new Point(rect.Left + e.Location.X, rect.Top + e.Location.Y);

            //判断"+/-"位置是否是被点击
            if (groupPlusRect.Contains(pt))
            {
                if (collapsed)
                {
                    Expand();
                }
                else
                {
                    Collapse();
                }
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// 展开
        /// </summary>
        public void Expand()
        {
            if (parentCell != null)
            {
                parentCell.CollapseAll();
            }

            collapsed = false;
            ShowChild(true);
            this.DataGridView.InvalidateCell(this);
        }

        void ShowChild(bool show)
        {
            if (childCells == null)
            {
                return;
            }

            foreach (DataGridViewGroupCell cell in childCells)
            {
                // Children not placed in a grid row (RowIndex -1) are skipped together with their
                // descendants.
                if (cell.RowIndex != -1)
                {
                    DataGridView.Rows[cell.RowIndex].Visible = show;

                    // Recursion skips collapsed children, so their subtrees stay hidden when an
                    // ancestor is expanded and come back as they were left when those children are
                    // expanded again.
                    if (!cell.collapsed)
                    {
                        cell.ShowChild(show);
                    }
                }
            }
        }

        /// <summary>
        /// 折叠
        /// </summary>
        public void Collapse()
        {
            // Collapsing hides the rows of all descendants, except those below children that are
            // already collapsed; those rows are left as they are.
            collapsed = true;
            ShowChild(false);
            this.DataGridView.InvalidateCell(this);
        }

        /// <summary>
        /// 全部展开
        /// </summary>
        public void ExpandAll()
        {
            if (childCells == null)
            {
                return;
            }

            foreach (DataGridViewGroupCell cell in childCells)
            {
                cell.ExpandAll();
            }
        }

        /// <summary>
        /// 全部折叠
        /// </summary>
        public void CollapseAll()
        {
            if (childCells == null)
            {
                return;
            }

            foreach (DataGridViewGroupCell cell in childCells)
            {
                cell.CollapseAll();
            }
        }

        #endregion

        #endregion
    }
}
