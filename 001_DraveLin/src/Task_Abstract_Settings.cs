using System;
using System.Windows.Forms;

namespace DraveLin
{
    public class Task_Abstract_Settings : Form
    {

        public Task_Abstract_Settings()
        {
            throw new NotImplementedException("Task_Abstract_Settings: the task and abstract settings (reports)");
        }
    }
}
