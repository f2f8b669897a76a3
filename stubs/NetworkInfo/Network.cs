// Stand-in for the network diagnostics engine: a network is one interface of this computer.
namespace NetworkInfo
{
    public class Network
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
    }
}
