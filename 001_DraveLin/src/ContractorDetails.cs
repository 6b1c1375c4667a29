using System;
using System.Windows.Forms;

namespace DraveLin
{
    public class ContractorDetails : Form
    {

        public ContractorDetails()
        {
            throw new NotImplementedException("ContractorDetails: the contractor details (reports)");
        }
    }
}
