/*
 * Dialog showing the program name and Form1's version; OK is its accept button.
 */
using System.Windows.Forms;

namespace moverator
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            //Название программы и версия
            labelProductName.Text = "Moverator " + Form1.ver;
        }
    }
}
