/*
 * Lays out the controls held in Objects inside a docked FlowLayoutPanel and resizes them whenever
 * the control's size changes. The handler works out how many controls fit per row at MinimumWidth
 * or more. It gives the leftover pixels, one each, to the first controls of every row, and sets
 * the height to the number of rows times MinimumHeight.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELNORA.Controls
{
    public partial class GroupBase : ControlBase
    {
        public int Count = 8;
        public Dictionary<string,Control> Objects = new Dictionary<string, Control>();
        
        public int MinimumWidth = 70;
        public int MinimumHeight = 29;

        public FlowLayoutPanel FlowLayout = new FlowLayoutPanel();

        public GroupBase() : base()
        {
            InitializeComponent();

            FlowLayout.Dock = DockStyle.Fill;
            this.Controls.Add(FlowLayout);
        }

        /// <summary>
        /// Derived groups must override this, because the base version throws.
        /// </summary>
        public virtual void InitGroup(int Count)
        {
            throw new System.Exception("Override");
        }


        public void GroupResize()
        {
            GroupBase_SizeChanged(null, null);
        }

        private void GroupBase_SizeChanged(object sender, System.EventArgs e)
        {
            if (this.Count == 0) { return; }

            System.Int32 WidthWish = (this.Width - 2 * Count) / Count;

            WidthWish = WidthWish > MinimumWidth ? WidthWish : MinimumWidth;

            System.Int32 RowWish = this.Width / WidthWish;
            if (RowWish == 0) { return; }

            // Example: with Width 473 and Count 8, 457/8 is 57, which is raised to 70, and 6
            // controls fit per row. The width then becomes 466/6 = 77, leaving 4 spare pixels, so
            // the first 4 controls in each row get 78 and 2 rows give a height of 58.
            WidthWish = (this.Width - RowWish - 1) / RowWish;

            
            System.Int32 ExWidthWish = this.Width - WidthWish * RowWish - RowWish - 1;

            System.Int32 ColumnWish = (Count - 1) / RowWish + 1;

            this.Height = ColumnWish * MinimumHeight;
            System.Int32 Sum = ExWidthWish;

            for (System.Int32 i = 0; i < Objects.Keys.Count; i++)
            {
                if (i % RowWish == 0)
                {
                    Sum = ExWidthWish;
                }

                if (Sum > 0)
                {
                    System.Linq.Enumerable.ElementAt(Objects, i).Value.Width = WidthWish + 1;
                }
                else
                {
                    System.Linq.Enumerable.ElementAt(Objects, i).Value.Width = WidthWish;
                }

                Sum--;
            }
        }
    }
}
