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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.lib_Banners")]
	public partial class lib_Banner : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Data.Linq.Binary _Image;
		
		private System.Nullable<System.DateTime> _StartShowDate;
		
		private System.Nullable<System.DateTime> _EndShowDate;
		
		partial void OnCreated();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnImageChanging(System.Data.Linq.Binary value);
		partial void OnImageChanged();
		partial void OnStartShowDateChanging(System.Nullable<System.DateTime> value);
		partial void OnStartShowDateChanged();
		partial void OnEndShowDateChanging(System.Nullable<System.DateTime> value);
		partial void OnEndShowDateChanged();

		public lib_Banner()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Image", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Data.Linq.Binary Image
		{
			get
			{
				return this._Image;
			}
			set
			{
				if ((this._Image != value))
				{
					this.OnImageChanging(value);
					this.SendPropertyChanging();
					this._Image = value;
					this.SendPropertyChanged("Image");
					this.OnImageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartShowDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> StartShowDate
		{
			get
			{
				return this._StartShowDate;
			}
			set
			{
				if ((this._StartShowDate != value))
				{
					this.OnStartShowDateChanging(value);
					this.SendPropertyChanging();
					this._StartShowDate = value;
					this.SendPropertyChanged("StartShowDate");
					this.OnStartShowDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndShowDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> EndShowDate
		{
			get
			{
				return this._EndShowDate;
			}
			set
			{
				if ((this._EndShowDate != value))
				{
					this.OnEndShowDateChanging(value);
					this.SendPropertyChanging();
					this._EndShowDate = value;
					this.SendPropertyChanged("EndShowDate");
					this.OnEndShowDateChanged();
				}
			}
		}
		
		/// <summary>
		/// The image bytes in a form XmlSerializer writes and reads back, for Banners.xml; Binary has no
		/// parameterless constructor, so Image itself is left out of the XML.
		/// </summary>
		public byte[] ImageData
		{
			get
			{
				return this._Image?.ToArray();
			}
			set
			{
				this.Image = value == null ? null : new System.Data.Linq.Binary(value);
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.lib_EventTypes")]
	public partial class lib_EventType
	{
		
		partial void OnCreated();
		
		public lib_EventType()
		{
			OnCreated();
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.lib_EventCaptions")]
	public partial class lib_EventCaption
	{
		
		partial void OnCreated();
		
		public lib_EventCaption()
		{
			OnCreated();
		}
	}
	
	public partial class web_DeviceTreeGetResult
	{
		
		private System.Nullable<int> _ID;
		
		private System.Nullable<int> _ParentID;
		
		private string _Caption;
		
		private string _Serial;
		
		private System.Nullable<int> _ModuleID;
		
		public web_DeviceTreeGetResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int")]
		public System.Nullable<int> ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentID", DbType="Int")]
		public System.Nullable<int> ParentID
		{
			get
			{
				return this._ParentID;
			}
			set
			{
				if ((this._ParentID != value))
				{
					this._ParentID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Caption", DbType="NVarChar(MAX)")]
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
					this._Caption = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="NVarChar(MAX)")]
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
					this._Serial = value;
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
					this._ModuleID = value;
				}
			}
		}
	}
	
	public partial class web_GateAlarmsGetResult
	{
		
		private System.Nullable<System.DateTime> _Date;
		
		private int _Count;
		
		public web_GateAlarmsGetResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
					this._Date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count", DbType="Int NOT NULL")]
		public int Count
		{
			get
			{
				return this._Count;
			}
			set
			{
				if ((this._Count != value))
				{
					this._Count = value;
				}
			}
		}
	}
	
	public partial class web_GateStatGetResult
	{
		
		private System.Nullable<System.DateTime> _Date;
		
		private System.Nullable<int> _ValueIn;
		
		private System.Nullable<int> _ValueOut;
		
		private System.Nullable<int> _GateID;
		
		public web_GateStatGetResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
					this._Date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueIn", DbType="Int")]
		public System.Nullable<int> ValueIn
		{
			get
			{
				return this._ValueIn;
			}
			set
			{
				if ((this._ValueIn != value))
				{
					this._ValueIn = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueOut", DbType="Int")]
		public System.Nullable<int> ValueOut
		{
			get
			{
				return this._ValueOut;
			}
			set
			{
				if ((this._ValueOut != value))
				{
					this._ValueOut = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GateID", DbType="Int")]
		public System.Nullable<int> GateID
		{
			get
			{
				return this._GateID;
			}
			set
			{
				if ((this._GateID != value))
				{
					this._GateID = value;
				}
			}
		}
	}
	
	public partial class web_GateAlarmsByDayGetResult
	{
		
		public web_GateAlarmsByDayGetResult()
		{
		}
	}
	
	public partial class web_GetGatesStatResult
	{
		
		public web_GetGatesStatResult()
		{
		}
	}
	
	public partial class web_ComplexEventsGetResult
	{
		
		private System.DateTime _DateCreated;
		
		private string _Comment;
		
		private System.Nullable<int> _SerialID;
		
		public web_ComplexEventsGetResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCreated", DbType="DateTime NOT NULL")]
		public System.DateTime DateCreated
		{
			get
			{
				return this._DateCreated;
			}
			set
			{
				if ((this._DateCreated != value))
				{
					this._DateCreated = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(MAX)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this._Comment = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialID", DbType="Int")]
		public System.Nullable<int> SerialID
		{
			get
			{
				return this._SerialID;
			}
			set
			{
				if ((this._SerialID != value))
				{
					this._SerialID = value;
				}
			}
		}
	}
	
	public partial class web_ConfigGetResult
	{
		
		private string _Section;
		
		private string _KeyName;
		
		private string _KeyValue;
		
		private System.Nullable<int> _SerialID;
		
		public web_ConfigGetResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Section", DbType="NVarChar(MAX)")]
		public string Section
		{
			get
			{
				return this._Section;
			}
			set
			{
				if ((this._Section != value))
				{
					this._Section = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KeyName", DbType="NVarChar(MAX)")]
		public string KeyName
		{
			get
			{
				return this._KeyName;
			}
			set
			{
				if ((this._KeyName != value))
				{
					this._KeyName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KeyValue", DbType="NVarChar(MAX)")]
		public string KeyValue
		{
			get
			{
				return this._KeyValue;
			}
			set
			{
				if ((this._KeyValue != value))
				{
					this._KeyValue = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialID", DbType="Int")]
		public System.Nullable<int> SerialID
		{
			get
			{
				return this._SerialID;
			}
			set
			{
				if ((this._SerialID != value))
				{
					this._SerialID = value;
				}
			}
		}
	}
	
	public partial class web_SelfStationStatGetResult
	{
		
		private System.Nullable<System.DateTime> _DateCreated;
		
		private System.Nullable<int> _Count30;
		
		private System.Nullable<int> _Count31;
		
		private System.Nullable<int> _Count32;
		
		private System.Nullable<int> _Count35;
		
		public web_SelfStationStatGetResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCreated", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateCreated
		{
			get
			{
				return this._DateCreated;
			}
			set
			{
				if ((this._DateCreated != value))
				{
					this._DateCreated = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count30", DbType="Int")]
		public System.Nullable<int> Count30
		{
			get
			{
				return this._Count30;
			}
			set
			{
				if ((this._Count30 != value))
				{
					this._Count30 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count31", DbType="Int")]
		public System.Nullable<int> Count31
		{
			get
			{
				return this._Count31;
			}
			set
			{
				if ((this._Count31 != value))
				{
					this._Count31 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count32", DbType="Int")]
		public System.Nullable<int> Count32
		{
			get
			{
				return this._Count32;
			}
			set
			{
				if ((this._Count32 != value))
				{
					this._Count32 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count35", DbType="Int")]
		public System.Nullable<int> Count35
		{
			get
			{
				return this._Count35;
			}
			set
			{
				if ((this._Count35 != value))
				{
					this._Count35 = value;
				}
			}
		}
	}
	
	public partial class web_ReturnStationStatGetResult
	{
		
		private System.Nullable<System.DateTime> _DateCreated;
		
		private System.Nullable<int> _CountReturns;
		
		private System.Nullable<int> _CountRenews;
		
		private System.Nullable<int> _CountSessions;
		
		public web_ReturnStationStatGetResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCreated", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateCreated
		{
			get
			{
				return this._DateCreated;
			}
			set
			{
				if ((this._DateCreated != value))
				{
					this._DateCreated = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountReturns", DbType="Int")]
		public System.Nullable<int> CountReturns
		{
			get
			{
				return this._CountReturns;
			}
			set
			{
				if ((this._CountReturns != value))
				{
					this._CountReturns = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountRenews", DbType="Int")]
		public System.Nullable<int> CountRenews
		{
			get
			{
				return this._CountRenews;
			}
			set
			{
				if ((this._CountRenews != value))
				{
					this._CountRenews = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountSessions", DbType="Int")]
		public System.Nullable<int> CountSessions
		{
			get
			{
				return this._CountSessions;
			}
			set
			{
				if ((this._CountSessions != value))
				{
					this._CountSessions = value;
				}
			}
		}
	}
	
	public partial class web_SmartShelfHistoryGetResult
	{
		
		public web_SmartShelfHistoryGetResult()
		{
		}
	}
	
	public partial class web_SmartShelfReturnesGetResult
	{
		
		private string _BookName;
		
		private string _BookCode;
		
		private System.Nullable<int> _ReturnesCount;
		
		public web_SmartShelfReturnesGetResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BookName", DbType="NVarChar(MAX)")]
		public string BookName
		{
			get
			{
				return this._BookName;
			}
			set
			{
				if ((this._BookName != value))
				{
					this._BookName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BookCode", DbType="NVarChar(MAX)")]
		public string BookCode
		{
			get
			{
				return this._BookCode;
			}
			set
			{
				if ((this._BookCode != value))
				{
					this._BookCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReturnesCount", DbType="Int")]
		public System.Nullable<int> ReturnesCount
		{
			get
			{
				return this._ReturnesCount;
			}
			set
			{
				if ((this._ReturnesCount != value))
				{
					this._ReturnesCount = value;
				}
			}
		}
	}
	
	public partial class web_SmartShelfStatGetResult
	{
		
		private System.Nullable<System.DateTime> _DateCreated;
		
		private System.Nullable<int> _Count20;
		
		private System.Nullable<int> _Count22;
		
		private System.Nullable<int> _Count24;
		
		private System.Nullable<int> _Count26;
		
		public web_SmartShelfStatGetResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCreated", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateCreated
		{
			get
			{
				return this._DateCreated;
			}
			set
			{
				if ((this._DateCreated != value))
				{
					this._DateCreated = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count20", DbType="Int")]
		public System.Nullable<int> Count20
		{
			get
			{
				return this._Count20;
			}
			set
			{
				if ((this._Count20 != value))
				{
					this._Count20 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count22", DbType="Int")]
		public System.Nullable<int> Count22
		{
			get
			{
				return this._Count22;
			}
			set
			{
				if ((this._Count22 != value))
				{
					this._Count22 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count24", DbType="Int")]
		public System.Nullable<int> Count24
		{
			get
			{
				return this._Count24;
			}
			set
			{
				if ((this._Count24 != value))
				{
					this._Count24 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count26", DbType="Int")]
		public System.Nullable<int> Count26
		{
			get
			{
				return this._Count26;
			}
			set
			{
				if ((this._Count26 != value))
				{
					this._Count26 = value;
				}
			}
		}
	}
	
	public partial class web_BooksOnlineGetResult
	{
		
		private string _BookName;
		
		private string _Code;
		
		private System.Nullable<int> _Count;
		
		public web_BooksOnlineGetResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BookName", DbType="NVarChar(MAX)")]
		public string BookName
		{
			get
			{
				return this._BookName;
			}
			set
			{
				if ((this._BookName != value))
				{
					this._BookName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Code", DbType="NVarChar(MAX)")]
		public string Code
		{
			get
			{
				return this._Code;
			}
			set
			{
				if ((this._Code != value))
				{
					this._Code = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count", DbType="Int")]
		public System.Nullable<int> Count
		{
			get
			{
				return this._Count;
			}
			set
			{
				if ((this._Count != value))
				{
					this._Count = value;
				}
			}
		}
	}
	
	public partial class web_GetComplexGateStatResult
	{
		
		private System.Nullable<System.DateTime> _Date;
		
		private int _AlarmsCount;
		
		private System.Nullable<int> _In;
		
		private System.Nullable<int> _Out;
		
		public web_GetComplexGateStatResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
					this._Date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlarmsCount", DbType="Int NOT NULL")]
		public int AlarmsCount
		{
			get
			{
				return this._AlarmsCount;
			}
			set
			{
				if ((this._AlarmsCount != value))
				{
					this._AlarmsCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_In", DbType="Int")]
		public System.Nullable<int> In
		{
			get
			{
				return this._In;
			}
			set
			{
				if ((this._In != value))
				{
					this._In = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Out", DbType="Int")]
		public System.Nullable<int> Out
		{
			get
			{
				return this._Out;
			}
			set
			{
				if ((this._Out != value))
				{
					this._Out = value;
				}
			}
		}
	}
	
	public partial class web_RulesGetResult
	{
		
		private int _AccessType;
		
		public web_RulesGetResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessType", DbType="Int NOT NULL")]
		public int AccessType
		{
			get
			{
				return this._AccessType;
			}
			set
			{
				if ((this._AccessType != value))
				{
					this._AccessType = value;
				}
			}
		}
	}
	
	public partial class web_GetAlarmsListResult
	{
		
		private System.DateTime _Date;
		
		private string _Code;
		
		private string _BookName;
		
		private string _Isil;
		
		private string _InvNumber;
		
		private string _Place;
		
		private int _Eas;
		
		private System.Nullable<int> _GateID;
		
		public web_GetAlarmsListResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime NOT NULL")]
		public System.DateTime Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
					this._Date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Code", DbType="NVarChar(MAX)")]
		public string Code
		{
			get
			{
				return this._Code;
			}
			set
			{
				if ((this._Code != value))
				{
					this._Code = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BookName", DbType="NVarChar(MAX)")]
		public string BookName
		{
			get
			{
				return this._BookName;
			}
			set
			{
				if ((this._BookName != value))
				{
					this._BookName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Isil", DbType="NVarChar(MAX)")]
		public string Isil
		{
			get
			{
				return this._Isil;
			}
			set
			{
				if ((this._Isil != value))
				{
					this._Isil = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvNumber", DbType="NVarChar(MAX)")]
		public string InvNumber
		{
			get
			{
				return this._InvNumber;
			}
			set
			{
				if ((this._InvNumber != value))
				{
					this._InvNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Place", DbType="NVarChar(MAX)")]
		public string Place
		{
			get
			{
				return this._Place;
			}
			set
			{
				if ((this._Place != value))
				{
					this._Place = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Eas", DbType="Int NOT NULL")]
		public int Eas
		{
			get
			{
				return this._Eas;
			}
			set
			{
				if ((this._Eas != value))
				{
					this._Eas = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GateID", DbType="Int")]
		public System.Nullable<int> GateID
		{
			get
			{
				return this._GateID;
			}
			set
			{
				if ((this._GateID != value))
				{
					this._GateID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
