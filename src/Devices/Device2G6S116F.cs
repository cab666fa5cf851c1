/*
 * Device model that behaves like Device2G6S116E: its constructors pass their arguments straight to
 * the base, and its InitConfig only calls the base version without adding any configuration.
 */
using System.Linq.Expressions;
using Rensatix;

namespace Rensatix.Devices
{
    public class Device2G6S116F : Device2G6S116E
    {
        public Device2G6S116F()
            : base()
        {
        }

        public Device2G6S116F(int v)
            : base(v)
        {
        }

        public Device2G6S116F(int v, string con)
            : base(v, con)
        {
        }

        public Device2G6S116F(int v, Connection con)
            : base(v, con)
        {
        }

        protected override void InitConfig()
        {
            base.InitConfig();
        }
    }
}
