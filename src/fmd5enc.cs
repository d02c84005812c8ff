/*
 * Fixed-size form titled for MD5 encryption; it has only its designer setup and no controls or
 * behaviour.
 */
using System.Windows.Forms;


namespace RibbonDemo
{
    /// <summary>
    /// Md5加密界面
    /// </summary>
    public partial class fmd5enc : Form
    {
        public fmd5enc()
        {
            InitializeComponent();
        }

    }
}
