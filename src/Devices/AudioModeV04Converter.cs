namespace Rensatix.Devices
{
    /// <summary>
    /// Binds PpxEnumConverter to AudioModeV04; all behaviour comes from the base.
    /// </summary>
    public class AudioModeV04Converter : PpxEnumConverter
    {
        public AudioModeV04Converter() : base(typeof(AudioModeV04))
        {
        }
    }
}
