namespace Rensatix.Devices
{
    public enum ProductSelrovo
    {
        IpsenT1,
        IpsenTH1,
        IpsenH2O,
        IpsenD6,
        IpsenD16,
        Unknown
    }
}
