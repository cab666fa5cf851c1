/*
 * Mutable struct bundling a target object, an index and a reflected PropertyInfo.
 */
using System.Reflection;

namespace Rensatix.Settings
{

    public struct Req
    {
        public object Obj;
        public int Idx;
        public PropertyInfo Prop;
    }

}
