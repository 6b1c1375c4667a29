using System;
using System.Windows.Forms;

namespace DraveLin
{
    public class Feedback : Form
    {

        public Feedback()
        {
            throw new NotImplementedException("Feedback: the feedback form (main window jobs)");
        }
    }
}
