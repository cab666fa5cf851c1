/*
 * Binds a check box two ways to the Value inherited from ValueControl. When the base raises
 * ValueChanged, the handler copies Value into the check box with myUpdate set, so the resulting
 * CheckedChanged returns early instead of writing Value back. A user click takes the other path
 * and pushes Checked into Value. The overrides route description text, read-only state and default
 * highlighting onto the same check box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq.Expressions;

namespace Rensatix.Controls
{
	public partial class BoolValueControl : ValueControl, INotifyPropertyChanged
	{
		// 各プロパティの変更通知イベント
		public event PropertyChangedEventHandler PropertyChanged;

		public BoolValueControl() : base()
		{
			InitializeComponent();

			// 各プロパティの通知先とハンドラを紐づける
			ValueChanged += BoolValueControl_ValueChanged;
		}

		/// <summary>
		/// True only while a Value change is being copied into the check box.
		/// </summary>
		private bool myUpdate = false;

		// いずれかのプロパティ値に更新があった場合の処理
		void BoolValueControl_ValueChanged(object sender, PropertyChangedEventArgs e)
		{
			myUpdate = true;
			// Value must hold a bool here, or the cast throws.
			checkBox1.Checked = (bool)Value;
			myUpdate = false;
		}
		protected void OnPropertyChanged(string prop)
		{
			// PropertyChangedEventHandler型は、引数にobjectとPropertyChangedEventArgsをとる形である必要がある
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(prop));
			}
		}
		private void BoolValueControl_Load(object sender, EventArgs e)
		{

		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			// Skips the echo of a change that started from Value.
			if (myUpdate) return;
			Value = checkBox1.Checked;
		}

		#region オーバーライドメソッド

		/// <summary>
		/// 説明の変更
		/// </summary>
		/// <param name="d">説明</param>
		protected override void SetDescription(string d)
		{
			this.checkBox1.Text = d;
		}

		/// <summary>
		/// コントロール編集可否の設定
		/// </summary>
		/// <param name="r">編集可否</param>
		protected override void SetReadOnly(bool r)
		{
		 this.checkBox1.Enabled = !r;
		}
		protected override void ShowDefault(bool def)
		{
		 // A non-default state is shown bold, and the default state goes back to regular.
		 if (!def)
		    checkBox1.Font = new Font (checkBox1.Font, FontStyle.Bold);
		 else
		    checkBox1.Font = new Font (checkBox1.Font, FontStyle.Regular);
		}
		#endregion

		#region プロパティ
		public string LabelText
		{
			get
			{
				return checkBox1.Text;
			}
			set
			{
				checkBox1.Text = value;
			}
		}

		public bool ValueBool
		{
			get
			{
				return checkBox1.Checked;
			}
			set
			{
				// This raises CheckedChanged with myUpdate false, so it also writes Value.
				checkBox1.Checked = value;
			}
		}
		bool ValueBoolDefault_;
		public bool ValueBoolDefault
		{
			get { return ValueBoolDefault_; }
			set { ValueBoolDefault_ = value; }
		}
		#endregion
	}
}
