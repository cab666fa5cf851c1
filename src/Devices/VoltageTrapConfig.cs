/*
 * Voltage trap settings for a primary and a backup input. Each input has an over and an under
 * flag, and each flag has a matching limit. Every limit carries the same attributes: a range of 0
 * to 999, one decimal point and an increment value of 10.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
	public class VoltageTrapConfig : TrapBaseConfig
	{
		public bool PrimaryOver
		{
			get { return (bool)ReadProperty(() => PrimaryOver); }
			set { WriteProperty(() => PrimaryOver, value); }
		}

		/// <summary>
		/// Limit paired with the PrimaryOver flag.
		/// </summary>
		[ValueMinValue(0)]
		[ValueMaxValue(999)]
		[ValueDecimalPoint(1)]
		[ValueIncValue(10)]
		public int PrimaryOverLimit
		{
			get { return (int)ReadProperty(() => PrimaryOverLimit); }
			set { WriteProperty(() => PrimaryOverLimit, value); }
		}

		public bool PrimaryUnder
		{
			get { return (bool)ReadProperty(() => PrimaryUnder); }
			set { WriteProperty(() => PrimaryUnder, value); }
		}

		/// <summary>
		/// Limit paired with the PrimaryUnder flag, with the same attributes as the over limit.
		/// </summary>
		[ValueMinValue(0)]
		[ValueMaxValue(999)]
		[ValueDecimalPoint(1)]
		[ValueIncValue(10)]
		public int PrimaryUnderLimit
		{
			get { return (int)ReadProperty(() => PrimaryUnderLimit); }
			set { WriteProperty(() => PrimaryUnderLimit, value); }
		}

		public bool BackupOver
		{
			get { return (bool)ReadProperty(() => BackupOver); }
			set { WriteProperty(() => BackupOver, value); }
		}

		/// <summary>
		/// Limit paired with the BackupOver flag.
		/// </summary>
		[ValueMinValue(0)]
		[ValueMaxValue(999)]
		[ValueDecimalPoint(1)]
		[ValueIncValue(10)]
		public int BackupOverLimit
		{
			get { return (int)ReadProperty(() => BackupOverLimit); }
			set { WriteProperty(() => BackupOverLimit, value); }
		}

		public bool BackupUnder
		{
			get { return (bool)ReadProperty(() => BackupUnder); }
			set { WriteProperty(() => BackupUnder, value); }
		}

		/// <summary>
		/// Limit paired with the BackupUnder flag.
		/// </summary>
		[ValueMinValue(0)]
		[ValueMaxValue(999)]
		[ValueDecimalPoint(1)]
		[ValueIncValue(10)]
		public int BackupUnderLimit
		{
			get { return (int)ReadProperty(() => BackupUnderLimit); }
			set { WriteProperty(() => BackupUnderLimit, value); }
		}
	}
}
