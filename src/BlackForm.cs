/*
 * A MainForm variant that, when it loads, sets its ribbon renderer's colour table to the black
 * table.
 */
using System;
using System.Windows.Forms;

namespace RibbonDemo
{
    public partial class BlackForm : MainForm
    {
        public BlackForm()
        {
            InitializeComponent();
        }

        private void BlackForm_Load(object sender, EventArgs e)
        {
            (ribbon1.Renderer as RibbonProfessionalRenderer).ColorTable = new RibbonProfesionalRendererColorTableBlack();

        }
    }
}
