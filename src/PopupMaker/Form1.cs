/*
 * Shows a message box when the button is clicked, using the second text box's text as the body and
 * the first text box's text as the caption.
 */
using System;
using System.Windows.Forms;

namespace popupmaker
{
    public partial class Form1
    {
        public Form1()
        {
            Load += Form1_Load;
            InitializeComponent();
        }

        private void Button1_Click(object sender, EventArgs e)
        {

            string message = TextBox2.Text;
            string title = null;


            // With an empty first box, the call omits the title, so showMessage falls back to
            // "default title".
            if (TextBox1.TextLength > 0)
            {
                title = TextBox1.Text;
                showMessage(message, title);
            }
            else
            {
                showMessage(message);
            }


        }

        private void showMessage(string message, string title = "default title")
        {

            MessageBox.Show(message, title);

        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }
    }
}
