/*
 * Callback reporting access to a named config property together with a value.
 */
namespace Rensatix.Devices
{
public delegate void ConfigAccess(object sender, BaseConfig c, string pname, object val);
}
