namespace DraveLin
{
    /// <summary>
    /// A task of the abstract: its number in the task list and the item it stands for.
    /// </summary>
    public class AEC_Report
    {
        public AEC_Report(string absId, string desc)
        {
            AbsId = absId;
            Desc = desc;
        }

        public string AbsId { get; set; }
        public string Desc { get; set; }
    }
}
