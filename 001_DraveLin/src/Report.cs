using System;
using System.Data;

namespace DraveLin
{
    public class Report
    {
        public Report()
        {
            throw new NotImplementedException("Report: the CPWD and billing exports (reports)");
        }

        public DataSet WebReport()
        {
            throw new NotImplementedException("Report: the CPWD and billing exports (reports)");
        }
    }
}
