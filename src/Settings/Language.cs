/*
 * Language choices: English is zero and the default, then Czech and Poland.
 */
namespace Rensatix.Settings
{

    public enum Language
    {
        English,
        Czech,
        Poland
    }

}
