using System;
using System.Diagnostics.CodeAnalysis;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Data01
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KorisnikPrint")]
	public class KorisnikPrint : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _KorisnikId;
		
		private int _PrintId;
		
		public KorisnikPrint()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KorisnikId", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintId", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
