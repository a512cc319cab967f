/*
 * Maps the dbo.Nivo1 table to an object through LINQ to SQL attributes: a database-generated
 * integer key, two required text columns and one optional one. Each setter returns at once if the
 * value is equal. Otherwise it raises PropertyChanging, writes the field, then raises
 * PropertyChanged with the property's name. Change tracking and data binding therefore both learn
 * of every real change, in that order.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace Data01
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Nivo1")]
	public class Nivo1 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static args object with an empty property name serves every property of every
		/// instance, so a change allocates nothing for the changing event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Nivo1Id;
		
		private string _Oznaka;
		
		private string _Naziv;
		
		private string _Opis;

    public Nivo1()
		{
		}
		
		/// <summary>
		/// The database generates this key, and AutoSync.OnInsert copies it back after insert, so a
		/// new, unsaved object reads 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nivo1Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		/// <summary>
		/// Optional, unlike Oznaka and Naziv: null is a valid stored value here.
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
}
