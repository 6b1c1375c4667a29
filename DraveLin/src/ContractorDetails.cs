/*
 * Keeps the contractor's name, address and contact as three lines of a text file: the constructor
 * fills the boxes from the lines it finds, and Accept writes all three back.
 */
using System.IO;

namespace DraveLin
{
    /// <summary>
    /// The contractor's name, address and contact, kept in a file beside the application
    /// defaults and shown again the next time.
    /// </summary>
    public class ContractorDetails : ValuesDialog
    {
        private static string DetailsPath
        {
            get { return Path.Combine(Path.GetDirectoryName(ProESTMDI.AppDataPath), "Contractor.txt"); }
        }

        public ContractorDetails()
        {
            // A missing or short file leaves the later boxes empty; a one-line file fills only the
            // name.
            string[] kept = File.Exists(DetailsPath) ? File.ReadAllLines(DetailsPath) : new string[0];
            AddBox("txtName", "Contractor", kept.Length > 0 ? kept[0] : "", false);
            AddBox("txtAddress", "Address", kept.Length > 1 ? kept[1] : "", false);
            AddBox("txtContact", "Phone / e-mail", kept.Length > 2 ? kept[2] : "", false);
            Finish("ContractorDetails", "Contractor Details");
        }

        protected override bool Accept()
        {
            // Creating the folder first lets the first save succeed; an existing folder is left as
            // it is.
            Directory.CreateDirectory(Path.GetDirectoryName(DetailsPath));
            // The line order must match the order the constructor reads: name, address, contact.
            File.WriteAllLines(DetailsPath, new string[] { Controls["txtName"].Text, Controls["txtAddress"].Text, Controls["txtContact"].Text });
            return true;
        }
    }
}
