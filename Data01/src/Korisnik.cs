/*
 * Maps one row of dbo.Korisnik, a person record with a label, first and last name, an 11-character
 * OIB, a function description, a phone, an optional GUID UserId, optional PartnerId and
 * GrupaPlatiteljaId links, and a ReferentPoslovnogSubjekta flag. Each setter writes its field only
 * when the new value differs, and it wraps the write between PropertyChanging and PropertyChanged,
 * which is how a LINQ to SQL DataContext notices edits to submit. KorisnikId is assigned by the
 * database rather than by callers. The other members are plain columns, and the mapping marks some
 * of them NOT NULL, so a row with nulls in those columns is rejected by the database.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace Data01
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Korisnik")]
	public class Korisnik : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every PropertyChanging raise; its empty property name tells listeners an edit
		/// is coming without naming the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _KorisnikId;
		
		private string _Oznaka;
		
		private string _Ime;
		
		private string _Prezime;
		
		private string _OIB;
		
		private string _OpisFunkcije;
		
		private string _Phone;
		
		private System.Nullable<System.Guid> _UserId;
		
		private System.Nullable<int> _PartnerId;
		
		private bool _ReferentPoslovnogSubjekta;
		
		private System.Nullable<int> _GrupaPlatiteljaId;

		public Korisnik()
		{
		}
		
		/// <summary>
		/// The IDENTITY column is filled in by the database on insert and, through
		/// AutoSync.OnInsert, copied back into this property after SubmitChanges, so a new object
		/// reads 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KorisnikId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int KorisnikId
		{
			get
			{
				return this._KorisnikId;
			}
			set
			{
				if ((this._KorisnikId != value))
				{
					this.SendPropertyChanging();
					this._KorisnikId = value;
					this.SendPropertyChanged("KorisnikId");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column as required, but the setter itself accepts null, so a
		/// null only fails once the row reaches the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Oznaka
		{
			get
			{
				return this._Oznaka;
			}
			set
			{
				// String != compares by content, so assigning an equal string held in a different
				// instance raises no events.
				if ((this._Oznaka != value))
				{
					this.SendPropertyChanging();
					this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ime", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Ime
		{
			get
			{
				return this._Ime;
			}
			set
			{
				if ((this._Ime != value))
				{
					this.SendPropertyChanging();
					this._Ime = value;
					this.SendPropertyChanged("Ime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezime", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Prezime
		{
			get
			{
				return this._Prezime;
			}
			set
			{
				if ((this._Prezime != value))
				{
					this.SendPropertyChanging();
					this._Prezime = value;
					this.SendPropertyChanged("Prezime");
				}
			}
		}
		
		/// <summary>
		/// Char(11) is fixed width, so a shorter string is stored padded with trailing spaces to 11
		/// characters and may not compare equal to what was written when read back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OIB", DbType="Char(11) NOT NULL", CanBeNull=false)]
		public string OIB
		{
			get
			{
				return this._OIB;
			}
			set
			{
				if ((this._OIB != value))
				{
					this.SendPropertyChanging();
					this._OIB = value;
					this.SendPropertyChanged("OIB");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpisFunkcije", DbType="VarChar(100)")]
		public string OpisFunkcije
		{
			get
			{
				return this._OpisFunkcije;
			}
			set
			{
				if ((this._OpisFunkcije != value))
				{
					this.SendPropertyChanging();
					this._OpisFunkcije = value;
					this.SendPropertyChanged("OpisFunkcije");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Phone", DbType="VarChar(50)")]
		public string Phone
		{
			get
			{
				return this._Phone;
			}
			set
			{
				if ((this._Phone != value))
				{
					this.SendPropertyChanging();
					this._Phone = value;
					this.SendPropertyChanged("Phone");
				}
			}
		}
		
		/// <summary>
		/// Nullable GUID where null means no linked user; the lifted != counts null versus any GUID
		/// as a change but null versus null as none.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartnerId", DbType="Int")]
		public System.Nullable<int> PartnerId
		{
			get
			{
				return this._PartnerId;
			}
			set
			{
				if ((this._PartnerId != value))
				{
					this.SendPropertyChanging();
					this._PartnerId = value;
					this.SendPropertyChanged("PartnerId");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to a plain bool, so a new object starts as false and that value is
		/// sent on insert unless the property is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferentPoslovnogSubjekta", DbType="Bit NOT NULL")]
		public bool ReferentPoslovnogSubjekta
		{
			get
			{
				return this._ReferentPoslovnogSubjekta;
			}
			set
			{
				if ((this._ReferentPoslovnogSubjekta != value))
				{
					this.SendPropertyChanging();
					this._ReferentPoslovnogSubjekta = value;
					this.SendPropertyChanged("ReferentPoslovnogSubjekta");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrupaPlatiteljaId", DbType="Int")]
		public System.Nullable<int> GrupaPlatiteljaId
		{
			get
			{
				return this._GrupaPlatiteljaId;
			}
			set
			{
				if ((this._GrupaPlatiteljaId != value))
				{
					this.SendPropertyChanging();
					this._GrupaPlatiteljaId = value;
					this.SendPropertyChanged("GrupaPlatiteljaId");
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
		
		/// <summary>
		/// Allocates new event args on each call because each one carries the specific property
		/// name, unlike the shared changing args; nothing is raised when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
