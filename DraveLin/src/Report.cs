using System.Data;

namespace DraveLin
{
    /// <summary>
    /// The project's bill of quantities for the CPWD and billing exports.
    /// </summary>
    public class Report
    {
        /// <summary>
        /// The bill as the CPWD abstract builds it (the IPC_BOQ rows: activity, description,
        /// unit, rate and quantity per item and storey), in a DataSet of its own.
        /// </summary>
        public DataSet WebReport()
        {
            using (Reports measure = new Reports())
            {
                measure.BuildingReportingCpdwds();
            }
            DataSet bill = new DataSet("Proman");
            bill.Tables.Add(ProESTMDI.ME.dsbuildingDBase.IPC_BOQ.Copy());
            return bill;
        }
    }
}
