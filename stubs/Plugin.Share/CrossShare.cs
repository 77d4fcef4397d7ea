// Stand-in for Plugin.Share's CrossShare: the one share sheet of the device.
namespace Plugin.Share
{
    public static class CrossShare
    {
        public static ShareImplementation Current { get; } = new ShareImplementation();
    }
}
