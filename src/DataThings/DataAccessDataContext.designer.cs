namespace MicroCMSSite.DataThings {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Data Context, for interfacing with the database, do <em>not</em> modify
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="EvleRioData")]
	public class DataAccessDataContext : System.Data.Linq.DataContext {
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        #region Constructors
		/// <summary>
		/// Default constructor, applies connection string
		/// </summary>
        public DataAccessDataContext() : 
                base(global::System.Configuration.ConfigurationManager.ConnectionStrings["EvleRioDataConnectionString"].ConnectionString, mappingSource) {
        }
		
		/// <summary>
		/// explicit constructor, passes connection string and mapping source
		/// </summary>
        public DataAccessDataContext(string connection) : 
                base(connection, mappingSource) {
        }
        
		/// <summary>
		/// explicit constructor, passes connection and mapping source
		/// </summary>
        public DataAccessDataContext(System.Data.IDbConnection connection) : 
                base(connection, mappingSource) {
        }
		
		/// <summary>
		/// explicit constructor, passes connection string and mapping source
		/// </summary>
        public DataAccessDataContext(string connection,  MappingSource mappingSource) : 
                base(connection, mappingSource) {
        }
        
		/// <summary>
		/// explicit constructor, passes connection and mapping source
		/// </summary>
        public DataAccessDataContext(System.Data.IDbConnection connection,  MappingSource mappingSource) : 
                base(connection, mappingSource) {
        }
        #endregion

        /// <summary>
        /// a reference to the table with the same name
        /// </summary>
		public System.Data.Linq.Table<MWebContent> MWebContent {
			get {
				return this.GetTable<MWebContent>();
			}
		}
	}
	/// <summary>
	/// The Database Entity that represents the table of the same name
	/// </summary>	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MWebContent")]
	public class MWebContent : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Inner variable, do not modify, maintained by ORM layer
		/// </summary>
		private int _MWebContentID;
		
		/// <summary>
		/// Inner variable, do not modify, maintained by ORM layer
		/// </summary>
		private string _PageName;
		
		/// <summary>
		/// Inner variable, do not modify, maintained by ORM layer
		/// </summary>
		private string _GroupName;
		
		/// <summary>
		/// Inner variable, do not modify, maintained by ORM layer
		/// </summary>
		private string _TheContent;

        #region Constructor and Properties
		/// <summary>
		/// Default Constructor does nothing
		/// </summary>
		public MWebContent()
		{}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MWebContentID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int MWebContentID
		{
			get
			{
				return this._MWebContentID;
			}
			set
			{
				if ((this._MWebContentID != value))
				{
					this.SendPropertyChanging();
					this._MWebContentID = value;
					this.SendPropertyChanged("MWebContentID");
				}
			}
		}

		/// <summary>
		/// Database backed property, simple type
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PageName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string PageName
		{
			get
			{
				return this._PageName;
			}
			set
			{
				if ((this._PageName != value))
				{
					this.SendPropertyChanging();
					this._PageName = value;
					this.SendPropertyChanged("PageName");
				}
			}
		}
		
		/// <summary>
		/// Database backed property, simple type
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string GroupName
		{
			get
			{
				return this._GroupName;
			}
			set
			{
				if ((this._GroupName != value))
				{
					this.SendPropertyChanging();
					this._GroupName = value;
					this.SendPropertyChanged("GroupName");
				}
			}
		}

		/// <summary>
		/// Database backed property, simple type
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TheContent", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string TheContent
		{
			get
			{
				return this._TheContent;
			}
			set
			{
				if ((this._TheContent != value))
				{
					this.SendPropertyChanging();
					this._TheContent = value;
					this.SendPropertyChanged("TheContent");
				}
			}
		}
        #endregion

		/// <summary>
		/// Base property change registeration event
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Base property changed event registration event
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Base property changing event firing method
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Base property changed event firing method
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
