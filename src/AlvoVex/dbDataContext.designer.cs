#pragma warning disable 1591

namespace AlvoVex
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="TelriRia_Library")]
	public partial class dbDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		partial void OnCreated();
		
    public dbDataContext() : 
				base(global::AlvoVex.Properties.Settings.Default.TelriRia_LibraryConnectionString3, mappingSource)
		{
			OnCreated();
		}
		
		public dbDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public dbDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public dbDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public dbDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<lib_Serial> lib_Serials
		{
			get
			{
				return this.GetTable<lib_Serial>();
			}
		}
		
		public System.Data.Linq.Table<lib_Gate> lib_Gates
		{
			get
			{
				return this.GetTable<lib_Gate>();
			}
		}
		
		public System.Data.Linq.Table<lib_Module> lib_Modules
		{
			get
			{
				return this.GetTable<lib_Module>();
			}
		}
		
		public System.Data.Linq.Table<lib_EventType> lib_EventTypes
		{
			get
			{
				return this.GetTable<lib_EventType>();
			}
		}
		
		public System.Data.Linq.Table<lib_EventCaption> lib_EventCaptions
		{
			get
			{
				return this.GetTable<lib_EventCaption>();
			}
		}
		
		public System.Data.Linq.Table<lib_Banner> lib_Banners
		{
			get
			{
				return this.GetTable<lib_Banner>();
			}
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_DeviceTreeGet")]
		public ISingleResult<web_DeviceTreeGetResult> web_DeviceTreeGet()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<web_DeviceTreeGetResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_GateAlarmsGet")]
		public ISingleResult<web_GateAlarmsGetResult> web_GateAlarmsGet([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GateID", DbType="Int")] System.Nullable<int> gateID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> start, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> finish)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gateID, start, finish);
			return ((ISingleResult<web_GateAlarmsGetResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_GateStatGet")]
		public ISingleResult<web_GateStatGetResult> web_GateStatGet([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GateID", DbType="Int")] System.Nullable<int> gateID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateStart", DbType="DateTime")] System.Nullable<System.DateTime> dateStart, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateFinish", DbType="DateTime")] System.Nullable<System.DateTime> dateFinish)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gateID, dateStart, dateFinish);
			return ((ISingleResult<web_GateStatGetResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_GateAlarmsByDayGet")]
		public ISingleResult<web_GateAlarmsByDayGetResult> web_GateAlarmsByDayGet([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GateID", DbType="Int")] System.Nullable<int> gateID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> start, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> finish)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gateID, start, finish);
			return ((ISingleResult<web_GateAlarmsByDayGetResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_GetGatesStat")]
		public ISingleResult<web_GetGatesStatResult> web_GetGatesStat([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GateID", DbType="Int")] System.Nullable<int> gateID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> start, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> finish, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DataType", DbType="Int")] System.Nullable<int> dataType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DataViewType", DbType="Int")] System.Nullable<int> dataViewType)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gateID, start, finish, dataType, dataViewType);
			return ((ISingleResult<web_GetGatesStatResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_ComplexEventsGet")]
		public ISingleResult<web_ComplexEventsGetResult> web_ComplexEventsGet([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> serialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> start, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> finish)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), serialId, start, finish);
			return ((ISingleResult<web_ComplexEventsGetResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_ConfigGet")]
		public ISingleResult<web_ConfigGetResult> web_ConfigGet([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> serialID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), serialID);
			return ((ISingleResult<web_ConfigGetResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_ConfigUpdate")]
		public int web_ConfigUpdate([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SerialID", DbType="Int")] System.Nullable<int> serialID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Section", DbType="VarChar(50)")] string section, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="KeyName", DbType="VarChar(50)")] string keyName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="KeyValue", DbType="VarChar(MAX)")] string keyValue)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), serialID, section, keyName, keyValue);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_SelfStationStatGet")]
		public ISingleResult<web_SelfStationStatGetResult> web_SelfStationStatGet([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SerialID", DbType="Int")] System.Nullable<int> serialID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateStart", DbType="DateTime")] System.Nullable<System.DateTime> dateStart, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateFinish", DbType="DateTime")] System.Nullable<System.DateTime> dateFinish)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), serialID, dateStart, dateFinish);
			return ((ISingleResult<web_SelfStationStatGetResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_ReturnStationStatGet")]
		public ISingleResult<web_ReturnStationStatGetResult> web_ReturnStationStatGet([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SerialID", DbType="Int")] System.Nullable<int> serialID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateStart", DbType="DateTime")] System.Nullable<System.DateTime> dateStart, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateFinish", DbType="DateTime")] System.Nullable<System.DateTime> dateFinish)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), serialID, dateStart, dateFinish);
			return ((ISingleResult<web_ReturnStationStatGetResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_SmartShelfHistoryGet")]
		public ISingleResult<web_SmartShelfHistoryGetResult> web_SmartShelfHistoryGet([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> serialID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> dateStart, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> dateEnd)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), serialID, dateStart, dateEnd);
			return ((ISingleResult<web_SmartShelfHistoryGetResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_SmartShelfReturnesGet")]
		public ISingleResult<web_SmartShelfReturnesGetResult> web_SmartShelfReturnesGet([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SerialID", DbType="Int")] System.Nullable<int> serialID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateStart", DbType="DateTime")] System.Nullable<System.DateTime> dateStart, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateFinish", DbType="DateTime")] System.Nullable<System.DateTime> dateFinish)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), serialID, dateStart, dateFinish);
			return ((ISingleResult<web_SmartShelfReturnesGetResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_SmartShelfStatGet")]
		public ISingleResult<web_SmartShelfStatGetResult> web_SmartShelfStatGet([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SerialID", DbType="Int")] System.Nullable<int> serialID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateStart", DbType="DateTime")] System.Nullable<System.DateTime> dateStart, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateFinish", DbType="DateTime")] System.Nullable<System.DateTime> dateFinish)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), serialID, dateStart, dateFinish);
			return ((ISingleResult<web_SmartShelfStatGetResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_BooksOnlineGet")]
		public ISingleResult<web_BooksOnlineGetResult> web_BooksOnlineGet([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> serialID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), serialID);
			return ((ISingleResult<web_BooksOnlineGetResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.lib_ConfigUpdate")]
		public int lib_ConfigUpdate([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SerialID", DbType="Int")] System.Nullable<int> serialID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Section", DbType="VarChar(50)")] string section, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="KeyName", DbType="VarChar(50)")] string keyName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="KeyValue", DbType="VarChar(MAX)")] string keyValue)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), serialID, section, keyName, keyValue);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_GetComplexGateStat")]
		public ISingleResult<web_GetComplexGateStatResult> web_GetComplexGateStat([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GateId", DbType="Int")] System.Nullable<int> gateId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> start, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> finish)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gateId, start, finish);
			return ((ISingleResult<web_GetComplexGateStatResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_RulesGet")]
		public ISingleResult<web_RulesGetResult> web_RulesGet([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(MAX)")] string userId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(MAX)")] string userPass)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userId, userPass);
			return ((ISingleResult<web_RulesGetResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_ItemNameUpdate")]
		public int web_ItemNameUpdate([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> serialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(MAX)")] string name)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), serialId, name);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.web_GetAlarmsList")]
		public ISingleResult<web_GetAlarmsListResult> web_GetAlarmsList([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GateID", DbType="Int")] System.Nullable<int> gateID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> start, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> finish)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gateID, start, finish);
			return ((ISingleResult<web_GetAlarmsListResult>)(result.ReturnValue));
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.lib_Serials")]
	public partial class lib_Serial : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Serial;
		
		private System.Nullable<int> _ModuleID;
		
		private string _Caption;
		
		private System.Nullable<System.DateTime> _DateLastOnline;
		
		partial void OnCreated();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnSerialChanging(string value);
		partial void OnSerialChanged();
		partial void OnModuleIDChanging(System.Nullable<int> value);
		partial void OnModuleIDChanged();
		partial void OnCaptionChanging(string value);
		partial void OnCaptionChanged();
		partial void OnDateLastOnlineChanging(System.Nullable<System.DateTime> value);
		partial void OnDateLastOnlineChanged();

		public lib_Serial()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="VarChar(30)")]
		public string Serial
		{
			get
			{
				return this._Serial;
			}
			set
			{
				if ((this._Serial != value))
				{
					this.OnSerialChanging(value);
					this.SendPropertyChanging();
					this._Serial = value;
					this.SendPropertyChanged("Serial");
					this.OnSerialChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModuleID", DbType="Int")]
		public System.Nullable<int> ModuleID
		{
			get
			{
				return this._ModuleID;
			}
			set
			{
				if ((this._ModuleID != value))
				{
					this.OnModuleIDChanging(value);
					this.SendPropertyChanging();
					this._ModuleID = value;
					this.SendPropertyChanged("ModuleID");
					this.OnModuleIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Caption", DbType="VarChar(MAX)")]
		public string Caption
		{
			get
			{
				return this._Caption;
			}
			set
			{
				if ((this._Caption != value))
				{
					this.OnCaptionChanging(value);
					this.SendPropertyChanging();
					this._Caption = value;
					this.SendPropertyChanged("Caption");
					this.OnCaptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateLastOnline", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateLastOnline
		{
			get
			{
				return this._DateLastOnline;
			}
			set
			{
				if ((this._DateLastOnline != value))
				{
					this.OnDateLastOnlineChanging(value);
					this.SendPropertyChanging();
					this._DateLastOnline = value;
					this.SendPropertyChanged("DateLastOnline");
					this.OnDateLastOnlineChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.lib_Gates")]
	public partial class lib_Gate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _ServiceSerialID;
		
		private string _Serial;
		
		private string _Caption;
		
		private string _ConfigString;
		
		private System.Nullable<System.DateTime> _DateLastOnline;
		
		private bool _IsActive;
		
		partial void OnCreated();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnServiceSerialIDChanging(int value);
		partial void OnServiceSerialIDChanged();
		partial void OnSerialChanging(string value);
		partial void OnSerialChanged();
		partial void OnCaptionChanging(string value);
		partial void OnCaptionChanged();
		partial void OnConfigStringChanging(string value);
		partial void OnConfigStringChanged();
		partial void OnDateLastOnlineChanging(System.Nullable<System.DateTime> value);
		partial void OnDateLastOnlineChanged();
		partial void OnIsActiveChanging(bool value);
		partial void OnIsActiveChanged();

		public lib_Gate()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceSerialID", DbType="Int NOT NULL")]
		public int ServiceSerialID
		{
			get
			{
				return this._ServiceSerialID;
			}
			set
			{
				if ((this._ServiceSerialID != value))
				{
					this.OnServiceSerialIDChanging(value);
					this.SendPropertyChanging();
					this._ServiceSerialID = value;
					this.SendPropertyChanged("ServiceSerialID");
					this.OnServiceSerialIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Serial
		{
			get
			{
				return this._Serial;
			}
			set
			{
				if ((this._Serial != value))
				{
					this.OnSerialChanging(value);
					this.SendPropertyChanging();
					this._Serial = value;
					this.SendPropertyChanged("Serial");
					this.OnSerialChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Caption", DbType="VarChar(250) NOT NULL", CanBeNull=false)]
		public string Caption
		{
			get
			{
				return this._Caption;
			}
			set
			{
				if ((this._Caption != value))
				{
					this.OnCaptionChanging(value);
					this.SendPropertyChanging();
					this._Caption = value;
					this.SendPropertyChanged("Caption");
					this.OnCaptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigString", DbType="VarChar(MAX)")]
		public string ConfigString
		{
			get
			{
				return this._ConfigString;
			}
			set
			{
				if ((this._ConfigString != value))
				{
					this.OnConfigStringChanging(value);
					this.SendPropertyChanging();
					this._ConfigString = value;
					this.SendPropertyChanged("ConfigString");
					this.OnConfigStringChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateLastOnline", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateLastOnline
		{
			get
			{
				return this._DateLastOnline;
			}
			set
			{
				if ((this._DateLastOnline != value))
				{
					this.OnDateLastOnlineChanging(value);
					this.SendPropertyChanging();
					this._DateLastOnline = value;
					this.SendPropertyChanged("DateLastOnline");
					this.OnDateLastOnlineChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL")]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.OnIsActiveChanging(value);
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
					this.OnIsActiveChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.lib_Modules")]
	public partial class lib_Module : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Name;
		
		private string _NameRus;
		
		partial void OnCreated();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnNameChanging(string value);
		partial void OnNameChanged();
		partial void OnNameRusChanging(string value);
		partial void OnNameRusChanged();

		public lib_Module()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NameRus", DbType="VarChar(50)")]
		public string NameRus
		{
			get
			{
				return this._NameRus;
			}
			set
			{
				if ((this._NameRus != value))
				{
					this.OnNameRusChanging(value);
					this.SendPropertyChanging();
					this._NameRus = value;
					this.SendPropertyChanged("NameRus");
					this.OnNameRusChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
