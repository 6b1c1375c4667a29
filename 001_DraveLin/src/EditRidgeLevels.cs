using System;
using System.Windows.Forms;

namespace DraveLin
{
    public class EditRidgeLevels : Form
    {

        public EditRidgeLevels()
        {
            throw new NotImplementedException("EditRidgeLevels: the ridge levels (quantity manager)");
        }
    }
}
