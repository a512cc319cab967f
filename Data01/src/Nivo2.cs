/*
 * Maps fourteen database tables and views to plain objects through LINQ to SQL mapping attributes,
 * one class per source, with no associations mapped between them. Twelve classes share one
 * change-notification pattern: a setter ignores an equal value, otherwise raises PropertyChanging,
 * writes the backing field, then raises PropertyChanged with the property's name. The two view
 * classes, vw_DodatnaUsluga and vw_Komentar, have plain setters, raise no events and mark no
 * primary key. Every other key is either a database identity read back after insert or a string or
 * integer code the caller must supply.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace Data01
{
	/// <summary>
	/// Nivo2 refers to Nivo1 only through the plain Nivo1Id integer column. No association is
	/// mapped, so loading a Nivo2 never loads its Nivo1, and any check that the id exists lies
	/// outside this class.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Nivo2")]
	public class Nivo2 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The changing event never names the property about to change; this shared empty-name
		/// instance tells listeners only that some member of the object is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Nivo2Id;
		
		private int _Nivo1Id;
		
		private string _Oznaka;
		
		private string _Naziv;
		
		private string _Opis;

    public Nivo2()
		{
		}
		
		/// <summary>
		/// IsDbGenerated keeps this value out of the INSERT, and AutoSync.OnInsert reads the new
		/// identity back into the property after the insert, so an unsaved object still holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nivo2Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Nivo2Id
		{
			get
			{
				return this._Nivo2Id;
			}
			set
			{
				// Because of this comparison, assigning the current value again raises neither
				// event; listeners hear only real changes.
				if ((this._Nivo2Id != value))
				{
          // PropertyChanging is raised before the field is written, so a listener such as the LINQ
          // to SQL change tracker can still capture the old value; swapping these lines would let
          // it see only the new one.
          this.SendPropertyChanging();
          this._Nivo2Id = value;
					this.SendPropertyChanged("Nivo2Id");
				}
			}
		}
		
		/// <summary>
		/// A required integer that nothing here defaults: a new object that never sets it keeps 0,
		/// and 0 is the value written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nivo1Id", DbType="Int NOT NULL")]
		public int Nivo1Id
		{
			get
			{
				return this._Nivo1Id;
			}
			set
			{
				if ((this._Nivo1Id != value))
				{
          this.SendPropertyChanging();
          this._Nivo1Id = value;
					this.SendPropertyChanged("Nivo1Id");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false and NOT NULL describe the column, but the setter accepts null and any
		/// length. A null or a value over 5 characters is caught, if at all, only by the database
		/// when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(5) NOT NULL", CanBeNull=false)]
		public string Oznaka
		{
			get
			{
				return this._Oznaka;
			}
			set
			{
				// String != compares contents, so assigning an equal but separate string instance
				// counts as no change and raises nothing.
				if ((this._Oznaka != value))
				{
          this.SendPropertyChanging();
          this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Naziv", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Naziv
		{
			get
			{
				return this._Naziv;
			}
			set
			{
				if ((this._Naziv != value))
				{
          this.SendPropertyChanging();
          this._Naziv = value;
					this.SendPropertyChanged("Naziv");
				}
			}
		}
		
		/// <summary>
		/// The one optional text column in this class: a change from null to a string, or back,
		/// counts as a change and raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opis", DbType="VarChar(100)")]
		public string Opis
		{
			get
			{
				return this._Opis;
			}
			set
			{
				if ((this._Opis != value))
				{
          this.SendPropertyChanging();
          this._Opis = value;
					this.SendPropertyChanged("Opis");
				}
			}
		}

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Virtual so a derived class can extend it; with no subscribers the event field is null and
    /// the call does nothing.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
      if (PropertyChanging != null)
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    /// <summary>
    /// The name comes from a string literal in each setter, so that literal must match the property
    /// name for a binding to refresh the right member.
    /// </summary>
    protected virtual void SendPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  /// <summary>
  /// Identity-keyed code list with a required code of at most three characters and a required name
  /// of at most 100; the setters check neither width.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Prilog")]
  public class Prilog : INotifyPropertyChanging, INotifyPropertyChanged
  {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PrilogId;
		
		private string _Oznaka;
		
		private string _Naziv;

    public Prilog()
		{
		}
		
		/// <summary>
		/// Objects are keyed by PrilogId only, so nothing in the mapping stops two rows from
		/// sharing an Oznaka.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrilogId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PrilogId
		{
			get
			{
				return this._PrilogId;
			}
			set
			{
				if ((this._PrilogId != value))
				{
          this.SendPropertyChanging();
          this._PrilogId = value;
					this.SendPropertyChanged("PrilogId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(3) NOT NULL", CanBeNull=false)]
		public string Oznaka
		{
			get
			{
				return this._Oznaka;
			}
			set
			{
				if ((this._Oznaka != value))
				{
          this.SendPropertyChanging();
          this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Naziv", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string Naziv
		{
			get
			{
				return this._Naziv;
			}
			set
			{
				if ((this._Naziv != value))
				{
          this.SendPropertyChanging();
          this._Naziv = value;
					this.SendPropertyChanged("Naziv");
				}
			}
		}

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if (PropertyChanging != null)
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Identity-keyed list whose required code allows up to four characters and whose required name
  /// allows up to 50.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GrupaPartnera")]
  public class GrupaPartnera : INotifyPropertyChanging, INotifyPropertyChanged
  {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _GrupaPartneraId;
		
		private string _Oznaka;
		
		private string _Naziv;

    public GrupaPartnera()
		{
		}
		
		/// <summary>
		/// GrupaPartneraId stays 0 on a new object until the insert completes and the generated
		/// value is synced back, so other rows can only refer to a new group's real id after it is
		/// saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrupaPartneraId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int GrupaPartneraId
		{
			get
			{
				return this._GrupaPartneraId;
			}
			set
			{
				if ((this._GrupaPartneraId != value))
				{
          this.SendPropertyChanging();
          this._GrupaPartneraId = value;
					this.SendPropertyChanged("GrupaPartneraId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(4) NOT NULL", CanBeNull=false)]
		public string Oznaka
		{
			get
			{
				return this._Oznaka;
			}
			set
			{
				// No trimming or case folding happens before the comparison, so "AB " and "AB" are
				// different values here and the change raises both events.
				if ((this._Oznaka != value))
				{
          this.SendPropertyChanging();
          this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Naziv", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Naziv
		{
			get
			{
				return this._Naziv;
			}
			set
			{
				if ((this._Naziv != value))
				{
          this.SendPropertyChanging();
          this._Naziv = value;
					this.SendPropertyChanged("Naziv");
				}
			}
		}

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if (PropertyChanging != null)
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Keyed by its own code rather than an identity. Oznaka is the primary key and is not
  /// database-generated, so the caller must set it before the row is inserted.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KNT_Stanje")]
  public class KNT_Stanje : INotifyPropertyChanging, INotifyPropertyChanged
  {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Oznaka;
		
		private string _Opis;

    public KNT_Stanje()
		{
		}
		
		/// <summary>
		/// LINQ to SQL does not allow the identity member of an attached object to change, so once
		/// an object is loaded or attached, Oznaka must be treated as fixed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Oznaka
		{
			get
			{
				return this._Oznaka;
			}
			set
			{
				if ((this._Oznaka != value))
				{
          this.SendPropertyChanging();
          this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
				}
			}
		}
		
		/// <summary>
		/// Optional description of up to 50 characters; null passes straight through.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opis", DbType="VarChar(50)")]
		public string Opis
		{
			get
			{
				return this._Opis;
			}
			set
			{
				if ((this._Opis != value))
				{
          this.SendPropertyChanging();
          this._Opis = value;
					this.SendPropertyChanged("Opis");
				}
			}
		}

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if (PropertyChanging != null)
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// String-keyed like KNT_Stanje, but both columns are required and both are limited to three
  /// characters.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KNT_Tip")]
  public class KNT_Tip : INotifyPropertyChanging, INotifyPropertyChanged
  {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Oznaka;
		
		private string _Naziv;

    public KNT_Tip()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Oznaka
		{
			get
			{
				return this._Oznaka;
			}
			set
			{
				if ((this._Oznaka != value))
				{
          this.SendPropertyChanging();
          this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
				}
			}
		}
		
		/// <summary>
		/// Naziv is only three characters wide here, unlike the 50 or 100 used for Naziv in the
		/// other classes, so a longer name set through this type will not fit the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Naziv", DbType="VarChar(3) NOT NULL", CanBeNull=false)]
		public string Naziv
		{
			get
			{
				return this._Naziv;
			}
			set
			{
				if ((this._Naziv != value))
				{
          this.SendPropertyChanging();
          this._Naziv = value;
					this.SendPropertyChanged("Naziv");
				}
			}
		}

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if (PropertyChanging != null)
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// A single-column code table: the three-character Oznaka is both the only data and the primary
  /// key, so one string fully describes an object.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PakiranjeJmj")]
  public class PakiranjeJmj : INotifyPropertyChanging, INotifyPropertyChanged
  {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Oznaka;

    public PakiranjeJmj()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Oznaka
		{
			get
			{
				return this._Oznaka;
			}
			set
			{
				if ((this._Oznaka != value))
				{
          this.SendPropertyChanging();
          this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
				}
			}
		}

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// The Oznaka setter is the only caller, so in this class every changing notification concerns
    /// the key itself.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
      if (PropertyChanging != null)
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Identity-keyed list with a required code of up to five characters and a required name of up to
  /// 50, like Nivo1 without its description.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StatusRobe")]
  public class StatusRobe : INotifyPropertyChanging, INotifyPropertyChanged
  {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _StatusRobeId;
		
		private string _Oznaka;
		
		private string _Naziv;

    public StatusRobe()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusRobeId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int StatusRobeId
		{
			get
			{
				return this._StatusRobeId;
			}
			set
			{
				if ((this._StatusRobeId != value))
				{
          // Runs before the write; if a handler throws, the setter stops there and _StatusRobeId
          // keeps its old value.
          this.SendPropertyChanging();
          this._StatusRobeId = value;
					this.SendPropertyChanged("StatusRobeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(5) NOT NULL", CanBeNull=false)]
		public string Oznaka
		{
			get
			{
				return this._Oznaka;
			}
			set
			{
				if ((this._Oznaka != value))
				{
          this.SendPropertyChanging();
          this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Naziv", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Naziv
		{
			get
			{
				return this._Naziv;
			}
			set
			{
				if ((this._Naziv != value))
				{
          this.SendPropertyChanging();
          this._Naziv = value;
					this.SendPropertyChanged("Naziv");
				}
			}
		}

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if (PropertyChanging != null)
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Maps a view rather than a table. With no primary key, LINQ to SQL can read rows through this
  /// type but cannot insert, update or delete them, and with no change events nothing tracks edits.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_DodatnaUsluga")]
  public class vw_DodatnaUsluga
  {
		
		private int _DispozicijaId;
		
		private System.Nullable<int> _DodatnaUsluga1Id;
		
		private System.Nullable<int> _DodatnaUsluga2Id;
		
		private System.Nullable<int> _DodatnaUsluga3Id;

    public vw_DodatnaUsluga()
		{
		}
		
		/// <summary>
		/// IsDbGenerated and AutoSync.Always mark DispozicijaId as owned by the database, but it is
		/// not IsPrimaryKey, so it does not identify objects for the change tracker.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DispozicijaId", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int DispozicijaId
		{
			get
			{
				return this._DispozicijaId;
			}
			set
			{
				// The comparison only skips redundant writes; no event is raised either way, so
				// nothing outside can observe the change.
				if ((this._DispozicijaId != value))
				{
					this._DispozicijaId = value;
				}
			}
		}
		
		/// <summary>
		/// Null means the view column was NULL. Lifted != on Nullable&lt;int&gt; treats two nulls
		/// as equal, and null against any number, including 0, as different.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DodatnaUsluga1Id", DbType="Int")]
		public System.Nullable<int> DodatnaUsluga1Id
		{
			get
			{
				return this._DodatnaUsluga1Id;
			}
			set
			{
				if ((this._DodatnaUsluga1Id != value))
				{
					this._DodatnaUsluga1Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DodatnaUsluga2Id", DbType="Int")]
		public System.Nullable<int> DodatnaUsluga2Id
		{
			get
			{
				return this._DodatnaUsluga2Id;
			}
			set
			{
				if ((this._DodatnaUsluga2Id != value))
				{
					this._DodatnaUsluga2Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DodatnaUsluga3Id", DbType="Int")]
		public System.Nullable<int> DodatnaUsluga3Id
		{
			get
			{
				return this._DodatnaUsluga3Id;
			}
			set
			{
				if ((this._DodatnaUsluga3Id != value))
				{
					this._DodatnaUsluga3Id = value;
				}
			}
		}
  }
  
  /// <summary>
  /// A second read-only view mapping with a DispozicijaId column of the same shape as
  /// vw_DodatnaUsluga, no key and no change events; nothing here joins the two.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_Komentar")]
  public class vw_Komentar
  {
		
		private int _DispozicijaId;
		
		private string _Komentar1;
		
		private string _Komentar2;

    public vw_Komentar()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DispozicijaId", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int DispozicijaId
		{
			get
			{
				return this._DispozicijaId;
			}
			set
			{
				if ((this._DispozicijaId != value))
				{
					this._DispozicijaId = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(MAX) puts no length limit in the mapping; null arrives when the view column is
		/// NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Komentar1", DbType="VarChar(MAX)")]
		public string Komentar1
		{
			get
			{
				return this._Komentar1;
			}
			set
			{
				if ((this._Komentar1 != value))
				{
					this._Komentar1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Komentar2", DbType="VarChar(MAX)")]
		public string Komentar2
		{
			get
			{
				return this._Komentar2;
			}
			set
			{
				if ((this._Komentar2 != value))
				{
					this._Komentar2 = value;
				}
			}
		}
  }
  
  /// <summary>
  /// Code table keyed by a caller-supplied Oznaka of a single character, with an optional
  /// description of up to 50.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VrstaDokumenta")]
  public class VrstaDokumenta : INotifyPropertyChanging, INotifyPropertyChanged
  {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Oznaka;
		
		private string _Opis;

    public VrstaDokumenta()
		{
		}
		
		/// <summary>
		/// "A" and "a" are different strings to the setter's comparison; whether the database
		/// treats them as the same key depends on its collation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(1) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Oznaka
		{
			get
			{
				return this._Oznaka;
			}
			set
			{
				if ((this._Oznaka != value))
				{
          this.SendPropertyChanging();
          this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opis", DbType="VarChar(50)")]
		public string Opis
		{
			get
			{
				return this._Opis;
			}
			set
			{
				if ((this._Opis != value))
				{
          this.SendPropertyChanging();
          this._Opis = value;
					this.SendPropertyChanged("Opis");
				}
			}
		}

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if (PropertyChanging != null)
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Same shape as VrstaDokumenta, but its key allows up to ten characters.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TipDokumenta")]
  public class TipDokumenta : INotifyPropertyChanging, INotifyPropertyChanged
  {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Oznaka;
		
		private string _Opis;

    public TipDokumenta()
		{
		}
		
		/// <summary>
		/// Not database-generated, so the caller must keep codes unique among both stored rows and
		/// new objects waiting to be inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Oznaka
		{
			get
			{
				return this._Oznaka;
			}
			set
			{
				if ((this._Oznaka != value))
				{
          this.SendPropertyChanging();
          this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opis", DbType="VarChar(50)")]
		public string Opis
		{
			get
			{
				return this._Opis;
			}
			set
			{
				if ((this._Opis != value))
				{
          this.SendPropertyChanging();
          this._Opis = value;
					this.SendPropertyChanged("Opis");
				}
			}
		}

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if (PropertyChanging != null)
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Identity-keyed row with a required integer Broj, a required name of up to 50 characters and an
  /// optional description of up to 100.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MyPrint")]
  public class MyPrint : INotifyPropertyChanging, INotifyPropertyChanged
  {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PrintId;
		
		private int _Broj;
		
		private string _Naziv;
		
		private string _Opis;

    public MyPrint()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PrintId
		{
			get
			{
				return this._PrintId;
			}
			set
			{
				if ((this._PrintId != value))
				{
          this.SendPropertyChanging();
          this._PrintId = value;
					this.SendPropertyChanged("PrintId");
				}
			}
		}
		
		/// <summary>
		/// Unlike PrintId, Broj is written on insert exactly as held, so the caller must assign it;
		/// its default is 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Broj", DbType="Int NOT NULL")]
		public int Broj
		{
			get
			{
				return this._Broj;
			}
			set
			{
				if ((this._Broj != value))
				{
          this.SendPropertyChanging();
          this._Broj = value;
					this.SendPropertyChanged("Broj");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Naziv", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Naziv
		{
			get
			{
				return this._Naziv;
			}
			set
			{
				if ((this._Naziv != value))
				{
          this.SendPropertyChanging();
          this._Naziv = value;
					this.SendPropertyChanged("Naziv");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opis", DbType="VarChar(100)")]
		public string Opis
		{
			get
			{
				return this._Opis;
			}
			set
			{
				if ((this._Opis != value))
				{
          this.SendPropertyChanging();
          this._Opis = value;
					this.SendPropertyChanged("Opis");
				}
			}
		}

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if (PropertyChanging != null)
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      // An exception from a PropertyChanged handler leaves the setter after the field has already
      // changed, so the new value stays in place.
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Integer-keyed but not an identity: Oznaka is an int primary key the caller chooses. Opis is
  /// required here, while the Opis columns of the other classes are optional.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StatusPredmeta")]
  public class StatusPredmeta : INotifyPropertyChanging, INotifyPropertyChanged
  {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Oznaka;
		
		private string _Opis;

    public StatusPredmeta()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Oznaka
		{
			get
			{
				return this._Oznaka;
			}
			set
			{
				// The unset key is 0, so a new object left at 0 would be inserted with key 0.
				if ((this._Oznaka != value))
				{
          this.SendPropertyChanging();
          this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opis", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Opis
		{
			get
			{
				return this._Opis;
			}
			set
			{
				if ((this._Opis != value))
				{
          this.SendPropertyChanging();
          this._Opis = value;
					this.SendPropertyChanged("Opis");
				}
			}
		}

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if (PropertyChanging != null)
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Identity-keyed list with a code of up to four characters and a required name of up to 100, the
  /// layout of GrupaPartnera apart from the name width.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Drzava")]
  public class Drzava : INotifyPropertyChanging, INotifyPropertyChanged
  {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DrzavaId;
		
		private string _Oznaka;
		
		private string _Naziv;

    public Drzava()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrzavaId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DrzavaId
		{
			get
			{
				return this._DrzavaId;
			}
			set
			{
				if ((this._DrzavaId != value))
				{
          this.SendPropertyChanging();
          this._DrzavaId = value;
					this.SendPropertyChanged("DrzavaId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(4) NOT NULL", CanBeNull=false)]
		public string Oznaka
		{
			get
			{
				return this._Oznaka;
			}
			set
			{
				if ((this._Oznaka != value))
				{
          this.SendPropertyChanging();
          this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Naziv", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string Naziv
		{
			get
			{
				return this._Naziv;
			}
			set
			{
				if ((this._Naziv != value))
				{
          this.SendPropertyChanging();
          this._Naziv = value;
					this.SendPropertyChanged("Naziv");
				}
			}
		}

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if (PropertyChanging != null)
      {
        // Invoked from each setter before assignment; a listener that throws here stops the
        // setter, so the old value remains.
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null)
      {
        // Raised after the field holds the new value, so a handler that reads Naziv or Oznaka sees
        // the updated value.
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
	}
}
