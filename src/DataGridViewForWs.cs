/*
 * A DataGridView that catches any exception thrown while painting and asks for another repaint
 * instead of passing the exception on.
 */
using System.Windows.Forms;

namespace RibbonDemo
{
    /// <summary>
    /// 自定义表格控件
    /// </summary>
    public class DataGridViewForWs : DataGridView
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
            }
            catch
            {
                this.Invalidate();
            }
        }
    }
}
