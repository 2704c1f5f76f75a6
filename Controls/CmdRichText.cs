using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace WELNORA.Controls
{
    /// <summary>
    /// Read-only console box: every input line starts with "&gt;&gt;", and the caret is kept after
    /// the last prompt.
    /// </summary>
    public class CmdRichText : System.Windows.Forms.RichTextBox
    {
        //记录最后一个 “>>”的索引号
        int StartIndex;
        //判断是否允许按键事件。true：允许，false：不允许
        bool Handled;
        /// <summary>
        /// Hidden from the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public override string Text { get => base.Text; set => base.Text = value; }
        //首次构造函数
        public CmdRichText() : base()
        {
            //先设置第一个“>>”
            Text = ">>";
            //设置字体
            this.Font = new Font("宋体", 9);
            //设为只读
            this.ReadOnly = true;
        }

        private int index = 0;
        //按键事件
        protected override void OnKeyDown(KeyEventArgs e)
        {
            //当前键是回车，而且不是在最后一行，不做处理
            if (e.KeyCode == Keys.Return && SelectionStart != Text.Length)
            {
                // Enter away from the end is swallowed, so no line break lands inside earlier
                // text.
                e.Handled = true;
            }
            //当前键是回车，而且鼠标位置在最后一行开始符之后，则换行
            else if (e.KeyCode == Keys.Return && SelectionStart == Text.Length)
            {
                // Enter at the end starts a new prompt line, and the caret is then put after it.
                Text = Text + "\n>>";
                SelectionStart = Text.Length;
                e.Handled = true;
            }
            //当前键是Right键
            else if (e.KeyCode == Keys.Right)
            {
                //可以进行任何操作
            }
            else if (e.KeyCode == Keys.Up)
            {
                index++;
                Console.WriteLine(index);
            }
            else if (e.KeyCode == Keys.Down)
            {
                index--;
                Console.WriteLine(index);
            }
            //其他键
            else
            {
                // Other keys are blocked whenever the last selection change had to pull the caret
                // back to the prompt.
                e.Handled = Handled;
            }
            base.OnKeyDown(e);
        }

        //内容改变事件
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            //执行鼠标改变事件
            this.OnSelectionChanged(e);
        }

        //鼠标改变事件
        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            //如果没有内容，则不执行下面的内容，不然下面的内容会引发错误
            if (Lines.Length == 0)
            {
                return;
            }
            //得到最后一个“>>”符的索引号
            StartIndex = Text.LastIndexOf(">>");
            //允许进行任何操作
            Handled = false;
            //如果鼠标位置在最后一个＂＞＞＂符与第一个输入符号＂＜之间的话，则把鼠标移动到输入之后
            if (SelectionStart <= StartIndex + 2)
            {
                // A caret at or before the end of the last ">>" is moved just past it. For
                // "a\n>>", StartIndex is 2 and the caret goes to 4. Mono raises SelectionChanged
                // again even when the caret does not move, so it is set only when it moves.
                if (SelectionStart != StartIndex + 2)
                {
                    SelectionStart = StartIndex + 2;
                }
                //禁止进行任何操作
                Handled = true;
            }
        }

        //清除，并把光标放到最后
        public void Clear()
        {
            // Resets to a single prompt rather than to empty text.
            Text = ">>";
            Focus();
        }

        //创建新的一行。并把光标放到最后，以供下一次开始输入
        public void NewLine(string text)
        {
            // A bare prompt on the last line takes the text directly; otherwise a new prompt line
            // is started first. Either way a fresh prompt follows, so ">>" plus "ok" gives
            // ">>ok\n>>".
            string line = Lines[Lines.Length - 1];
            if (line == ">>")
            {
                AppendText(text);
            }
            else
            {
                AppendText("\n>>" + text);
            }
            AppendText("\n>>");
            //滚到光标处
            ScrollToCaret();
        }

    }
}
