/*
 * Gives each configuration class a per-property value store keyed by property name, so that
 * property getters and setters go through ReadProperty and WriteProperty and need no backing
 * fields. The constructor builds one PropDescriptor for each public property by reflection. Reads
 * return the cached descriptor value and call the ReadFunc hook only when caching is off for that
 * property or the cache holds null. Writes call the WriteFunc hook first, then store the value and
 * raise PropertyChanged. GetMemberName turns lambdas such as ()=>RxAddr into property names, and
 * the copy helpers clone or rebuild the descriptors and drop both hooks.
 */
using Rensatix.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;


namespace Rensatix.Devices
{
	public class BaseConfig
	{
		/// <summary>
		/// Keyed by property name; each entry holds the cached value, the read-cache flag and the
		/// template of one property.
		/// </summary>
		Dictionary<string,PropDescriptor> Descriptors;
		
		public BaseConfig() : this(false) {
			}
		
		/// <summary>
		/// With disableCache set to true, every property calls ReadFunc on each read instead of
		/// returning its stored value.
		/// </summary>
		public BaseConfig(bool disableCache)
			{
				// Runs in the base constructor but uses GetType(), so the runtime type's
				// properties, including those of subclasses such as EthernetLan485V9Config, get
				// descriptors before any subclass constructor runs.
				CreateDescriptors();
					
				if(disableCache) {
					SetReadCache(false);
					}
				}

			private void CreateDescriptors()
				{
				Descriptors = new Dictionary<string, PropDescriptor>();
				// All public properties are included, also Key, ReadFunc and WriteFunc, which is
				// why SetReadCache and ClearCache can loop over GetProperties and find a
				// descriptor for each one.
				foreach(PropertyInfo pi in this.GetType().GetProperties())
					{
						PropDescriptor pd = new PropDescriptor(pi.Name);
						Descriptors[pi.Name]=pd;
					}
				}
			

			#region External read write properties support

				CfgRead ReadFunc_; 
				CfgWrite WriteFunc_;
				
				/// <summary>
				/// Hook called by ReadProperty to fetch a value from outside; while it is null,
				/// reads serve only the cache.
				/// </summary>
				public CfgRead ReadFunc
					{
					get { return ReadFunc_; }
					set { ReadFunc_ = value; }
					}

				/// <summary>
				/// Hook called by WriteProperty before the value is cached; while it is null,
				/// writes only update the cache and raise PropertyChanged.
				/// </summary>
				public CfgWrite WriteFunc
					{
					get { return WriteFunc_; }
					set { WriteFunc_ = value; }
					}
				
			#endregion

		#region INotifyPropertyChanged
			PropertyChangedEventHandler PropertyChanged_;

			public event PropertyChangedEventHandler PropertyChanged
				{
				// Lock-free subscription: builds the combined delegate and retries if another
				// thread replaced PropertyChanged_ between the read and CompareExchange.
				add
					{
					PropertyChangedEventHandler handler = PropertyChanged_;
					PropertyChangedEventHandler newHandler;
					
					do
						{
						handler = PropertyChanged_;
						newHandler = (PropertyChangedEventHandler)System.Delegate.Combine(handler, value);
						} while ((object)handler != (object)System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref PropertyChanged_, newHandler, handler));
					}
				// Same retry loop as add, using Delegate.Remove.
				remove
					{
					PropertyChangedEventHandler handler = PropertyChanged_;
					PropertyChangedEventHandler newHandler;
					
					do
						{
						handler = PropertyChanged_;
						newHandler = (PropertyChangedEventHandler)System.Delegate.Remove(handler, value);
						} while ((object)handler != (object)System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref PropertyChanged_, newHandler, handler));
					}
				}
			
			protected void OnPropertyChanged(string pname)
				{
				// Copying to a local first means an unsubscribe on another thread between the null
				// check and the call cannot null the delegate.
				PropertyChangedEventHandler local_changed = PropertyChanged_;
				if (local_changed != null)
					local_changed(this, new PropertyChangedEventArgs(pname));
				}
		#endregion


			/// <summary>
			/// Accepts three lambda shapes: a value-type property boxed to object
			/// (()=&gt;SegmentId), a reference-type property (()=&gt;RxAddr), and a method call
			/// whose first argument is a member of a captured constant object. For the last shape
			/// it returns the member's current value in brackets, so a captured value 3 gives
			/// "[3]". Any other body gives an empty string.
			/// </summary>
			public static string GetMemberName(Expression<Func<object>> e)
				{
				// Value-type properties are boxed to object, so the body is a Convert node that
				// wraps the member access.
				if(e.Body is UnaryExpression)
					{
					MemberExpression ue_be = (e.Body as UnaryExpression).Operand as MemberExpression;
					return ue_be.Member.Name;
					}
				else if(e.Body is MemberExpression)
					{
					MemberExpression be = e.Body as MemberExpression;
					return be.Member.Name;
					}
				else if(e.Body is MethodCallExpression)
						{
						MethodCallExpression me_OfEnum = e.Body as MethodCallExpression;
						MemberExpression be = me_OfEnum.Arguments[0] as MemberExpression;
						ConstantExpression con = (be.Expression) as ConstantExpression;
						
						object obj = con.Value;
						// Reads the field named by the member expression from the constant object,
						// taking its current value rather than its name.
						FieldInfo fi = obj.GetType().GetField(be.Member.Name);
                        var val = fi.GetValue(obj);

                        return $"[{val}]";
						}
				else return "";
				}

			PropDescriptor GetDescriptor(string propName)
				{
				// The Dictionary indexer throws KeyNotFoundException for any name that is not a
				// public property of the runtime type.
				return Descriptors[propName];
				}

			public object ReadProperty(Expression<Func<object>> e)
				{
				string pname = GetMemberName(e);
				return ReadProperty(pname);
				}

			/// <summary>
			/// A non-null cached value is returned as it is unless DisableReadCache is set;
			/// otherwise ReadFunc is called and its result replaces the cache. With no ReadFunc,
			/// the cached value, possibly null, is returned.
			/// </summary>
			public object ReadProperty(string pname)
				{
				PropDescriptor pd = GetDescriptor(pname);
				CfgRead rd = ReadFunc;
				// Null counts as "not yet read", so a property whose real value is null calls
				// ReadFunc on every read.
				if(pd.DisableReadCache || pd.Value==null)
					{
					if(rd != null)
						{
						pd.Value = rd(this, pd);
						}
					}
				return pd.Value;
				}

			public void WriteProperty(Expression<Func<object>> e, object val)
				{
				string pname = GetMemberName(e);
				WriteProperty(pname, val);
				}

			/// <summary>
			/// WriteFunc still sees the old value in pd.Value, because the cache is updated only
			/// after it returns; if it throws, neither the cache update nor the event happens.
			/// </summary>
			public void WriteProperty(string pname, object val)
				{
				PropDescriptor pd = GetDescriptor(pname);
				CfgWrite wr = WriteFunc;
				if(wr != null)
					{
					wr(this, pd, val);
					}
				pd.Value = val;
				// Raised on every write, even when the new value equals the old one.
				OnPropertyChanged(pname);
				}

			// T is the type the caller reads/writes (given explicitly); the cache and the Pgm keep the property's own type.
			public object ReadProperty<T>(Expression<Func<object>> e)
				{
				return ConvertValue(ReadProperty(e), typeof(T));
				}

			public void WriteProperty<T>(Expression<Func<object>> e, object val)
				{
				string pname = GetMemberName(e);
				// Converts to the declared type found by reflection; for example, the string "12"
				// written to SegmentId goes through int.Parse and is stored as int 12.
				WriteProperty(pname, ConvertValue(val, GetType().GetProperty(pname).PropertyType));
				}

			/// <summary>
			/// Tries in order: return null or an already matching value, use ToString for string
			/// targets, use a public static Parse(string) for string input, and fall back to
			/// Convert.ChangeType. For example, int 5 to bool gives true.
			/// </summary>
			static object ConvertValue(object o, Type t)
				{
				if(o == null || t.IsInstanceOfType(o)) {return o;}
				if(t == typeof(string)) {return o.ToString();}
				MethodInfo parse = t.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(string) }, null);
				if(o is string && parse != null) {return parse.Invoke(null, new object[] { o });}
				return Convert.ChangeType(o, t);
				}


			/// <summary>
			/// Copies public read/write properties from f through this object's setters, so each
			/// value passes through WriteProperty, the WriteFunc hook and PropertyChanged. Values
			/// are read through f's getters, so f's ReadFunc may run. ICloneable values are cloned
			/// so the two objects do not share them. The properties come from this object's type,
			/// so f must be an instance of it.
			/// </summary>
			public void CopyFrom( BaseConfig f)
					{
					foreach (PropertyInfo pi in this.GetType().GetProperties() )
						{
						// The hook properties are public read/write too; copying them would attach
						// this object to f's hooks.
						if(pi.Name.Equals(GetMemberName(()=>ReadFunc))) {continue;}
						if(pi.Name.Equals(GetMemberName(()=>WriteFunc))) {continue;}
						if(!pi.CanRead || !pi.CanWrite){continue;}
						// Key, Index and IndexName carry this attribute, so section identity is
						// not copied.
						if(pi.GetCustomAttributes(typeof(ValueDoNotDisplayAttribute), true).Length > 0){continue;}
						
						object o = pi.GetValue(f ,null);
						if(o is ICloneable) {o = (o as ICloneable).Clone();}
						pi.SetValue(this, o, null);
						}							
					}
			

			
	
			public void SetReadCache(Expression<Func<object>> e, bool en)
				{
				string pname = GetMemberName(e);
				PropDescriptor pd = GetDescriptor(pname);
				pd.DisableReadCache = !en;
				}


			/// <summary>
			/// Walks every public property, so all descriptors switch together; the constructor
			/// calls this with false.
			/// </summary>
			public void SetReadCache(bool en)
				{
				foreach (PropertyInfo pi in this.GetType().GetProperties() )
					{
					PropDescriptor pd = GetDescriptor(pi.Name);
					pd.DisableReadCache = !en;
					}
				}
				
			/// <summary>
			/// Nulling every value makes the next read of each property go to ReadFunc.
			/// </summary>
			public void ClearCache()
				{
				foreach (PropertyInfo pi in this.GetType().GetProperties() )
					{
					PropDescriptor pd = GetDescriptor(pi.Name);
					pd.Value = null;
					}
				}
				
			/// <summary>
			/// The template is only stored here; CreateNew carries it over to the new instance.
			/// </summary>
			public void SetTemplate(Expression<Func<object>> e, object tmp)
				{
				string pname = GetMemberName(e);
				PropDescriptor pd = GetDescriptor(pname);
				pd.Template = tmp;
				}

			/// <summary>
			/// MemberwiseClone copies field references, so the descriptor dictionary is replaced
			/// with copies of its entries and the clone does not share cached values with the
			/// source. The PropertyChanged_ field is copied as well, so existing subscribers also
			/// receive the clone's events.
			/// </summary>
			public BaseConfig CreateCopy()
				{
				BaseConfig newc = (BaseConfig)MemberwiseClone();
				
				newc.Descriptors = new Dictionary<string, PropDescriptor>();
				foreach(KeyValuePair<string, PropDescriptor> kvp in Descriptors)
					{
					newc.Descriptors[kvp.Key]=kvp.Value.CreateCopy();
					}
					
				newc.ReadFunc = null;
				newc.WriteFunc = null;
				
				return newc;
				}
			
			public BaseConfig CreateEmptyCopy()
				{
				// Keeps the copied descriptors but nulls their values.
				BaseConfig newc = CreateCopy();
				newc.ClearCache();
				return newc;
				}
				
			public BaseConfig CreateNew()
				{
				BaseConfig newc = CreateNew( false);
				return newc;
				}
			
			/// <summary>
			/// Unlike CreateCopy, this builds fresh descriptors, so no values or cache flags are
			/// carried over, only templates. SetReadCache must run after CreateDescriptors because
			/// it reads the new dictionary.
			/// </summary>
			public BaseConfig CreateNew(bool disableCache)
				{
				BaseConfig newc = (BaseConfig)MemberwiseClone();
					
				newc.CreateDescriptors();
				newc.ReadFunc = null;
				newc.WriteFunc = null;
				
				if(disableCache) {newc.SetReadCache(false);}
				
				foreach(KeyValuePair<string, PropDescriptor> kvp in Descriptors)
					{
					newc.Descriptors[kvp.Key].Template = kvp.Value.Template;
					}
				
				
				return newc;
				}

			/// <summary>
			/// Section identity; DeviceStatus matches configs between objects and cache entries by
			/// this string, for example "EthernetLan485V9Config".
			/// </summary>
			[ValueDoNotDisplay]
			public virtual string Key
				{
				get
					{
					return  string.Format("{0}", GetType().Name );
					}
				}
		}

	/// <summary>
	/// Adds Index to the key, so several instances of one class stay distinct, for example
	/// "EthernetLan485V9Config[2]".
	/// </summary>
	public class IndexConfig : BaseConfig, IIndexConfig
		{
		/// <summary>
		/// A plain field, not kept in the descriptors, so index changes never pass through the
		/// hooks or raise PropertyChanged.
		/// </summary>
		int _Index;
		
		[ValueDoNotDisplay()]
		public int Index
			{
			get{ return _Index;	}
			set{ _Index = value;}
			}
			
		[Rensatix.Attributes.ValueDoNotDisplay]
		public override string Key
			{
			get
				{
				return  string.Format("{0}[{1}]", base.Key, Index );
				}
			}
			
		public IndexConfig():base(){}
		}
		

	public class EthernetBaseConfig : IndexConfig, IIndexName
		{
		string _IndexName;
		
		[ValueDoNotDisplay()]
		public string IndexName
			{
			get{ return _IndexName;	}
			set{ _IndexName = value;}
			}

		public EthernetBaseConfig():base(){}
		}

	public class EthernetLan485V9Config : EthernetBaseConfig
		{
		/// <summary>
		/// These properties have no fields; get and set go through the descriptor cache and the
		/// hooks, and each lambda names its own property.
		/// </summary>
		public IpAddr RxAddr
			{
			get{ return (IpAddr)ReadProperty(()=>RxAddr); }
			set{ WriteProperty(()=>RxAddr, value); }
			}

		public IpAddr TxAddr1
			{
			get{ return (IpAddr)ReadProperty(()=>TxAddr1); }
			set{ WriteProperty(()=>TxAddr1, value); }
			}

		public IpAddr TxAddr2
			{
			get{ return (IpAddr)ReadProperty(()=>TxAddr2); }
			set{ WriteProperty(()=>TxAddr2, value); }
			}

		public IpAddr TxAddr3
			{
			get{ return (IpAddr)ReadProperty(()=>TxAddr3); }
			set{ WriteProperty(()=>TxAddr3, value); }
			}

		public IpAddr TxAddr4
			{
			get{ return (IpAddr)ReadProperty(()=>TxAddr4); }
			set{ WriteProperty(()=>TxAddr4, value); }
			}

		public IpAddr TxAddr5
			{
			get{ return (IpAddr)ReadProperty(()=>TxAddr5); }
			set{ WriteProperty(()=>TxAddr5, value); }
			}

		public IpAddr TxAddr6
			{
			get{ return (IpAddr)ReadProperty(()=>TxAddr6); }
			set{ WriteProperty(()=>TxAddr6, value); }
			}

		public IpAddr TxAddr7
			{
			get{ return (IpAddr)ReadProperty(()=>TxAddr7); }
			set{ WriteProperty(()=>TxAddr7, value); }
			}

		public IpAddr TxAddr8
			{
			get{ return (IpAddr)ReadProperty(()=>TxAddr8); }
			set{ WriteProperty(()=>TxAddr8, value); }
			}

		public IpAddr TxAddr9
			{
			get{ return (IpAddr)ReadProperty(()=>TxAddr9); }
			set{ WriteProperty(()=>TxAddr9, value); }
			}

		public bool EnableVoltageTx
			{
			get{ return (bool)ReadProperty(()=>EnableVoltageTx); }
			set{ WriteProperty(()=>EnableVoltageTx, value); }
			}

		public bool RingIoCompatibility
			{
			get{ return (bool)ReadProperty(()=>RingIoCompatibility); }
			set{ WriteProperty(()=>RingIoCompatibility, value); }
			}

		/// <summary>
		/// The 0 to 255 range is declared through attributes for the code that reads them; the
		/// setter passes the value on unchanged.
		/// </summary>
		[ValueMinValue(0)]
		[ValueMaxValue(255)]
		public int SegmentId
			{
			get{ return (int)ReadProperty(()=>SegmentId); }
			set{ WriteProperty(()=>SegmentId, value); }
			}

		public EthernetLan485V9Config():base(){}
		}
}
