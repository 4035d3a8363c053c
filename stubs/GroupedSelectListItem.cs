// Stand-in for the GroupedSelectListItem package (not served here): a drop-down item with its group.
namespace System.Web.Mvc
{
    public class GroupedSelectListItem
    {
        public string Value { get; set; }
        public string Text { get; set; }
        public string GroupKey { get; set; }
        public string GroupName { get; set; }
    }
}
