/*
 * Carries one row read from dbo.vw_Korisnik. To the Korisnik columns it adds a role name, a user
 * name, a password column, the partner name, a combined prezime_ime and the payer group name. Like
 * the other view classes it has no key and raises no events, so a DataContext only reads it, and
 * the matching writable columns live on Korisnik. Each setter assigns only when the value differs.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Data01
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_Korisnik")]
	public class vw_Korisnik
	{
		
		/// <summary>
		/// This is the same column as Korisnik.KorisnikId, but without IsDbGenerated or a key, so
		/// it is read as an ordinary int and two rows with the same id become separate objects.
		/// </summary>
		private int _KorisnikId;
		
		private string _Oznaka;
		
		private string _Ime;
		
		private string _Prezime;
		
		private string _OIB;
		
		private string _OpisFunkcije;
		
		private string _Phone;
		
		private System.Nullable<System.Guid> _UserId;
		
		private string _RoleName;
		
		private string _UserName;
		
		private string _Password;
		
		private System.Nullable<int> _PartnerId;
		
		private string _PartnerNaziv;
		
		/// <summary>
		/// Bit NOT NULL maps to bool, so unlike IsChecked in vw_DispozicijaRobaKNT this flag has
		/// only two states and defaults to false.
		/// </summary>
		private bool _ReferentPoslovnogSubjekta;
		
		private string _prezime_ime;
		
		private System.Nullable<int> _GrupaPlatiteljaId;

		private string _GrupaPlatiteljaNaziv;

		public vw_Korisnik()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KorisnikId", DbType="Int NOT NULL")]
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
					this._KorisnikId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
					this._Oznaka = value;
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
					this._Ime = value;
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
					this._Prezime = value;
				}
			}
		}
		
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
					this._OIB = value;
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
					this._OpisFunkcije = value;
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
					this._Phone = value;
				}
			}
		}
		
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
					this._UserId = value;
				}
			}
		}
		
		/// <summary>
		/// RoleName is nullable NVarChar(256), so a user may come back with no role, and code that
		/// reads it must handle null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoleName", DbType="NVarChar(256)")]
		public string RoleName
		{
			get
			{
				return this._RoleName;
			}
			set
			{
				if ((this._RoleName != value))
				{
					this._RoleName = value;
				}
			}
		}
		
		/// <summary>
		/// UserName is NVarChar and declared NOT NULL; NVarChar holds Unicode, unlike the VarChar
		/// name columns, so user names keep characters that Ime and Prezime could lose.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(256) NOT NULL", CanBeNull=false)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this._UserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string Password
		{
			get
			{
				return this._Password;
			}
			set
			{
				if ((this._Password != value))
				{
					this._Password = value;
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
					this._PartnerId = value;
				}
			}
		}
		
		/// <summary>
		/// PartnerNaziv accompanies PartnerId, and both are nullable, so either may be null for a
		/// given row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartnerNaziv", DbType="VarChar(100)")]
		public string PartnerNaziv
		{
			get
			{
				return this._PartnerNaziv;
			}
			set
			{
				if ((this._PartnerNaziv != value))
				{
					this._PartnerNaziv = value;
				}
			}
		}
		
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
					this._ReferentPoslovnogSubjekta = value;
				}
			}
		}
		
		/// <summary>
		/// prezime_ime is declared NOT NULL at VarChar(101), a width equal to the two 50-character
		/// name widths plus one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prezime_ime", DbType="VarChar(101) NOT NULL", CanBeNull=false)]
		public string prezime_ime
		{
			get
			{
				return this._prezime_ime;
			}
			set
			{
				if ((this._prezime_ime != value))
				{
					this._prezime_ime = value;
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
					this._GrupaPlatiteljaId = value;
				}
			}
		}
		
		/// <summary>
		/// GrupaPlatiteljaNaziv may be null, so display code needs a fallback before calling string
		/// members on it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrupaPlatiteljaNaziv", DbType="VarChar(50)")]
		public string GrupaPlatiteljaNaziv
		{
			get
			{
				return this._GrupaPlatiteljaNaziv;
			}
			set
			{
				if ((this._GrupaPlatiteljaNaziv != value))
				{
					this._GrupaPlatiteljaNaziv = value;
				}
			}
		}
	}
}
