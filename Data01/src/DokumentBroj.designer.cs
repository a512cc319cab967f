using System;
using System.Diagnostics.CodeAnalysis;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Data01
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DokumentBroj")]
	public class DokumentBroj : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DokumentId;
		
		private int _Broj;
		
		private int _godina;
		
		public DokumentBroj()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DokumentId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int DokumentId
		{
			get
			{
				return this._DokumentId;
			}
			set
			{
				if ((this._DokumentId != value))
				{
					this.SendPropertyChanging();
					this._DokumentId = value;
					this.SendPropertyChanged("DokumentId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Broj", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_godina", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int godina
		{
			get
			{
				return this._godina;
			}
			set
			{
				if ((this._godina != value))
				{
					this.SendPropertyChanging();
					this._godina = value;
					this.SendPropertyChanged("godina");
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
