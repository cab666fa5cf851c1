/*
 * Index-based creator for TCP connection event configs. GetConfigs adds a global config only when
 * the index is 0, then a pattern config for every index, so a run over indexes 0 to 7 yields one
 * global config and eight pattern configs. SetConfigRW binds the global ListenPort and each
 * Pattern to a PgmTcpConnEvents built from the index.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Rensatix.Devices
{
    public class CfgCreatorTcpConnEventsV01: CfgCreatorIndex
    {
        private string NameGlobal;
        private string NamePattern;

        public CfgCreatorTcpConnEventsV01(int index, string nameglobal, string namepattern)
            : base(index)
        {
            NameGlobal = nameglobal;
            NamePattern = namepattern;
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> configs = base.GetConfigs();

            // Only index 0 adds the shared global config, so creating several of these never adds
            // it twice.
            if (Idx == 0)
            {
                TcpConnEventGlobalV01Config glbCfg = new TcpConnEventGlobalV01Config();
                glbCfg.Index = Idx;
                glbCfg.Name = NameGlobal;

                configs.Add(glbCfg);
            }

            TcpConnEventPatternV01Config cfg = new TcpConnEventPatternV01Config();
            cfg.Index = Idx;
            cfg.Name = NamePattern;

            configs.Add(cfg);

            return configs;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(TcpConnEventGlobalV01Config)))
            {
                TcpConnEventGlobalV01Config cc = (TcpConnEventGlobalV01Config)c;

                // PgmTcpConnEvents takes the index first and the enum member second, the reverse
                // of the other creators' program objects.
                SetCfgRW(() => cc.ListenPort, new PgmTcpConnEvents(Idx, (int)PgmTcpConnEvents.e.ListenPort));
            }
            else if (c.GetType().Equals(typeof(TcpConnEventPatternV01Config)))
            {
                TcpConnEventPatternV01Config cc = (TcpConnEventPatternV01Config)c;

                SetCfgRW(() => cc.Pattern, new PgmTcpConnEvents(Idx, (int)PgmTcpConnEvents.e.Pattern));
            }
            else
                base.SetConfigRW(c);
        }
    }
}
