namespace Rensatix.Devices
{
    /// <summary>
    /// Binds PpxEnumConverter to AudioCodecV04; all behaviour comes from the base.
    /// </summary>
    public class AudioCodecV04Converter : PpxEnumConverter
    {
        public AudioCodecV04Converter() : base(typeof(AudioCodecV04))
        {
        }
    }
}
