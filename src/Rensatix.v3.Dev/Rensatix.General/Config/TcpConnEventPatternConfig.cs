namespace Rensatix.Config
{
    public class TcpConnEventPatternBaseConfig : TcpConnEventBaseConfig
    {
    }
}
