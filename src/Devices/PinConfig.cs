/*
 * Builds per-pin configuration objects. NewIndexConfig asks the virtual NewPinConfig factory for a
 * concrete pin config and copies PinName and PinDevice onto it before returning it.
 * CfgCreatorOutputEva2 supplies an OutputPinEva2Config and binds three of its settings to
 * PgmPinEva accessors keyed by a setting number and the Idx index.
 */
namespace Rensatix.Devices {

	public class CfgCreatorPin : CfgCreatorIndex
	{
		int _exp; // expanded port
		int _pin; // pin (on expanded port)
		
		// Constructor
		public CfgCreatorPin(int idx, int exp, int pin):
			base(idx)
		{
			_exp = exp;
			_pin = pin;
		}
		
		// Gets expanded port index
		protected int Exp {
			get {
				return _exp;
			}
		}
		
		// Gets pin on expanded port
		protected int Pin {
			get {
				return _pin;
			}
		}
		
		public string PinName {
			set; get;
		}
		
		public string PinDevice {
			set; get;
		}
		
		protected virtual PinBaseConfig NewPinConfig()
		{
			// NewIndexConfig writes to the result without checking it, so a subclass that does not
			// override this factory fails there with a NullReferenceException.
			return null;
		}

		protected override IndexConfig NewIndexConfig()
		{
			PinBaseConfig cfg = NewPinConfig();
			// Name and device are copied once, when the config is created, so setting PinName or
			// PinDevice afterwards does not change configs that already exist.
			cfg.PinName = PinName;
			cfg.PinDevice = PinDevice;			
			return cfg;
		}
	}

	class CfgCreatorOutputEva2 : CfgCreatorPin
	{
		public CfgCreatorOutputEva2(int idx, int exp, int pin):
			base(idx, exp, pin) 
		{
			
		}

		protected override PinBaseConfig NewPinConfig()
		{
			return new OutputPinEva2Config();
		}

		protected override void SetConfigRW(BaseConfig c) 
		{
			if (c.GetType().Equals(typeof(OutputPinEva2Config))) {
				OutputPinEva2Config cc = (OutputPinEva2Config)c;
				// Only the setting number and Idx are passed here; Exp and Pin take no part in the
				// addressing.
				SetCfgRW(() => cc.Negation, new PgmPinEva(32, Idx));
				SetCfgRW(() => cc.FromPin, new PgmPinEva(34, Idx));
				SetCfgRW(() => cc.FromIp, new PgmPinEva(35, Idx));
			} else {
				base.SetConfigRW(c);
			}		
		}
	}

} // namespace Rensatix.Devices
