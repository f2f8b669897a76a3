// Stand-in for the network diagnostics engine: one row of a device's details.
namespace NetworkInfo
{
    public class ItemDetail
    {
        public enum TypeDisplay { TEXT, LINK }

        public ItemDetail(TypeDisplay displayType, string category, string displayName, string value)
        {
            DisplayType = displayType;
            Category = category;
            DisplayName = displayName;
            Value = value;
        }

        public TypeDisplay DisplayType { get; set; }
        public string Category { get; set; }
        public string DisplayName { get; set; }
        public string Value { get; set; }
    }
}
