using System;
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    // Holds the binder that a device gives its creators (see CfgCreator.SetCfgRW).
    // SetCfgRW<T> is the form that some creators call (src/CfgCreatorTrapBoardV50.cs): T is not needed to bind.
    public class CfgCreatorBase
    {
        /// <summary>
        /// Assigned through CfgCreator.SetCfgRW and null until then.
        /// </summary>
        protected CfgRW CfgBinder;

        protected void SetCfgRW<T>(Expression<Func<object>> e, Protocol dp)
        {
            // Invokes the binder directly, so a null binder throws NullReferenceException.
            CfgBinder(e, dp);
        }
    }
}
