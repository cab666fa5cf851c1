namespace Rensatix.Devices
{
    /// <summary>
    /// Binds PpxEnumConverter to AudioFormatV04; all behaviour comes from the base.
    /// </summary>
    public class AudioFormatV04Converter : PpxEnumConverter
    {
        public AudioFormatV04Converter() : base(typeof(AudioFormatV04))
        {
        }
    }
}
