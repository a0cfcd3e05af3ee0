/*
 * Holds the text values of one ticket print as plain string properties with no logic. Every field
 * stays null until it is set.
 */
namespace TELLEVAN.PrintEditor
{
    public class PrintStyleModal
    {
        public string PrintTime { get; set; }
        public string TicketName { get; set; }
        public string TicketCategory { get; set; }
        public string GetTicketTime { get; set; }
        public string CheckTime { get; set; }
        public string FaceValue { get; set; }
        public string SellCalendar { get; set; }
        public string DRCode { get; set; }
        public string StaticText { get; set; }
        public string Remark { get; set; }
    }
}
