/*
 * Maps one row of dbo.DispozicijaRobaKNT, keyed by the pair RobaId and KNT_Id, to an object that
 * holds a packaging count, net weight, piece count and volume. Every property setter follows the
 * same sequence. It compares the new value with the stored field, and only on a real difference it
 * raises PropertyChanging, writes the field, then raises PropertyChanged with the property's name.
 * A LINQ to SQL DataContext and any bound UI listen to those two events, so a value written
 * straight to a backing field goes unnoticed by both.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace Data01
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DispozicijaRobaKNT")]
	public class DispozicijaRobaKNT : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging raise, so
		/// listeners learn that an edit is coming but not which property it touches.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RobaId;
		
		private int _KNT_Id;
		
		private System.Nullable<int> _Pakiranje;
		
		private System.Nullable<decimal> _Netto;
		
		private System.Nullable<decimal> _BrojKomada;

		private System.Nullable<decimal> _Volumen;
		
		public DispozicijaRobaKNT()
		{
		}
		
		/// <summary>
		/// RobaId and KNT_Id together form the composite primary key, so a DataContext identifies
		/// and tracks a row only by the pair of values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RobaId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int RobaId
		{
			get
			{
				return this._RobaId;
			}
			set
			{
				if ((this._RobaId != value))
				{
					this.SendPropertyChanging();
					this._RobaId = value;
					this.SendPropertyChanged("RobaId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KNT_Id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int KNT_Id
		{
			get
			{
				return this._KNT_Id;
			}
			set
			{
				if ((this._KNT_Id != value))
				{
					this.SendPropertyChanging();
					this._KNT_Id = value;
					this.SendPropertyChanged("KNT_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pakiranje", DbType="Int")]
		public System.Nullable<int> Pakiranje
		{
			get
			{
				return this._Pakiranje;
			}
			set
			{
				if ((this._Pakiranje != value))
				{
					this.SendPropertyChanging();
					this._Pakiranje = value;
					this.SendPropertyChanged("Pakiranje");
				}
			}
		}
		
		/// <summary>
		/// Decimal(15,3) holds at most 15 digits with 3 after the point, so the largest value is
		/// 999999999999.999 and digits beyond the third decimal do not fit the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Netto", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> Netto
		{
			get
			{
				return this._Netto;
			}
			set
			{
				// The lifted != on Nullable<decimal> treats null versus a value as different but
				// two nulls as equal, so assigning null over null raises no events.
				if ((this._Netto != value))
				{
					this.SendPropertyChanging();
					this._Netto = value;
					this.SendPropertyChanged("Netto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrojKomada", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> BrojKomada
		{
			get
			{
				return this._BrojKomada;
			}
			set
			{
				if ((this._BrojKomada != value))
				{
					this.SendPropertyChanging();
					this._BrojKomada = value;
					this.SendPropertyChanged("BrojKomada");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Volumen", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> Volumen
		{
			get
			{
				return this._Volumen;
			}
			set
			{
				if ((this._Volumen != value))
				{
					this.SendPropertyChanging();
					this._Volumen = value;
					this.SendPropertyChanged("Volumen");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Checks for subscribers first because invoking an event with no handler attached would
		/// throw NullReferenceException; setters call it before overwriting the field so a listener
		/// can still read the old value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Runs after the field is written and names the property, so handlers see the new value
		/// and know which member changed.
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
