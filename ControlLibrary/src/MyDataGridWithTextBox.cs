/*
 * A generic lookup panel that lists T objects in a DataGrid01 and works with a
 * MyTextBoxWithDataGrid<T>. The user picks an object with Enter or a double-click, or fills extra
 * boxes and a check box to describe a new one. myDataGridWithTextBox01 wires the companion
 * controls and their change events; MyDataGrid is not set by it and must be assigned before
 * BindAll or the grid handlers run. MyBind stores the full list, and BindAll copies it through
 * PopulateObjekt into Objekti for display. Subclasses override MyBind01, SetTexts, GetId,
 * GetObjektById and SaveObjekt01 to filter, show and store objects. SetOriginalTexts takes a
 * snapshot that IsObjektChanged compares against, and CanDoTextChangedEvents mutes the TextChanged
 * relay while fields are set from code.
 */
using PomocniLibrary;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ControlLibrary
{
	public class MyDataGridWithTextBox<T> : UserControl where T : class
	{
		/// <summary>
		/// Check box state captured by SetOriginalTexts, compared by IsObjektChanged.
		/// </summary>
		private bool ch03;
		/// <summary>
		/// Objekti is what the grid displays. SviObjekti is the full list from MyBind, from which
		/// BindAll rebuilds Objekti.
		/// </summary>
		public List<T> Objekti { get; set; }
		public List<T> SviObjekti { get; set; }
		/// <summary>
		/// The chosen object, set from the grid selection or by SetId; null when nothing is chosen.
		/// </summary>
		public T Objekt { get; set; }
		/// <summary>
		/// Clears only the extra fields and the check box, not MyTextBox. The null checks let it
		/// run before myDataGridWithTextBox01.
		/// </summary>
		public void EmptyTextBoxes()
		{
			if (MyTextBox01 != null)
				MyTextBox01.Text = string.Empty;
			if (MyTextBox02 != null)
				MyTextBox02.Text = string.Empty;
			if (MyTextBox03 != null)
				MyTextBox03.Text = string.Empty;

			if (MyCheckBox03 != null)
				MyCheckBox03.IsChecked = false;
		}
		public DataGrid01 MyDataGrid { get; set; }
		public TextBox01 MyTextBox01 { get; set; }
		public TextBox01 MyTextBox02 { get; set; }
		public TextBox01 MyTextBox03 { get; set; }
		public TextBlock MyTb01 { get; set; }
		public TextBlock MyTb02 { get; set; }
		public TextBlock MyTb03 { get; set; }
		public CheckBox01 MyCheckBox03 { get; set; }
		/// <summary>
		/// Receives focus after a pick by Enter, double-click or Tab.
		/// </summary>
		public UIElement MyNextTextBox { get; set; }
		public MyTextBoxWithDataGrid<T> MyTextBox { get; set; }

		/// <summary>
		/// Snapshot texts, one per box, written by SetOriginalTexts and compared by
		/// IsObjektChanged.
		/// </summary>
		private string text = string.Empty;
		private string text01 = string.Empty;
		private string text02 = string.Empty;
		private string text03 = string.Empty;

		/// <summary>
		/// Preview keys tunnel, so this handler sees a key before the controls inside the panel
		/// process it.
		/// </summary>
		public MyDataGridWithTextBox()
		{
			// Interna obrada događaja
			this.PreviewKeyDown += myGrid_PreviewKeyDown;
			this.MouseDoubleClick += myGrid_MouseDoubleClick;
		}

		/// <summary>
		/// Only myTextBox, myTextBox01 and myNextTextBox are required. A missing second box, third
		/// box or check box is replaced by a new detached instance, so later code can read it and
		/// subscribe to it without null checks. Missing TextBlocks stay null, and the hide and show
		/// methods skip them.
		/// </summary>
		public void myDataGridWithTextBox01(MyTextBoxWithDataGrid<T> myTextBox
			, TextBox01 myTextBox01
			, UIElement myNextTextBox
			, TextBlock myTb01 = null
			, TextBox01 myTextBox02 = null
			, TextBlock myTb02 = null
			, CheckBox01 myCheckBox03 = null
			, TextBlock myTb03 = null
			, TextBox01 myTextBox03 = null
			)
		{
			this.MyNextTextBox = myNextTextBox;
			this.MyTextBox = myTextBox;
			this.MyTextBox01 = myTextBox01;
			this.MyTextBox02 = myTextBox02;
			this.MyTextBox03 = myTextBox03;
			this.MyCheckBox03 = myCheckBox03;
			if (this.MyTextBox02 == null)
				this.MyTextBox02 = new TextBox01();
			if (this.MyTextBox03 == null)
				this.MyTextBox03 = new TextBox01();

			if (this.MyCheckBox03 == null)
				this.MyCheckBox03 = new CheckBox01();

			this.MyTb01 = myTb01;
			this.MyTb02 = myTb02;
			this.MyTb03 = myTb03;

			// The extra fields start hidden and appear only when a new entry is typed.
			this.HideTextBoxes();

			// Every linked box feeds one handler that relays the change as TextChanged, so a
			// single subscriber sees edits from all of them.
			this.MyTextBox.TextChanged += this.MyTextBox_TextChanged;
			this.MyTextBox01.TextChanged += this.MyTextBox_TextChanged;
			this.MyTextBox02.TextChanged += this.MyTextBox_TextChanged;
			this.MyTextBox03.TextChanged += this.MyTextBox_TextChanged;
			this.MyCheckBox03.Checked += this.MyCheckBox03_Checked;
			this.MyCheckBox03.Unchecked +=MyCheckBox03_Unchecked;
		}

		/// <summary>
		/// Raised with the changed control as sender and null args.
		/// </summary>
		public RoutedEventHandler TextChanged;

		/// <summary>
		/// Sets the baseline for IsObjektChanged. Null texts become empty, so a null box and an
		/// empty box compare equal. IsChecked must not be null here, because .Value on a null bool?
		/// throws.
		/// </summary>
		public void SetOriginalTexts()
		{
			this.text = this.MyTextBox.Text.NullToEmpty();
			this.text01 = this.MyTextBox01.Text.NullToEmpty();
			this.text02 = this.MyTextBox02.Text.NullToEmpty();
			this.text03 = this.MyTextBox03.Text.NullToEmpty();
			this.ch03 = MyCheckBox03.IsChecked.Value;
		}

		/// <summary>
		/// Relays only while the mouse or keyboard is within the check box. An uncheck made from
		/// code, such as by SetId or EmptyTextBoxes, therefore raises nothing.
		/// </summary>
		private void MyCheckBox03_Unchecked(object sender, RoutedEventArgs e)
		{
			var b = sender as CheckBox;
			if (b.IsMouseCaptureWithin||b.IsKeyboardFocusWithin)
			{
				if (this.TextChanged != null)
					this.TextChanged(sender, null);
			}
		}

		/// <summary>
		/// Defaults to false, so nothing is relayed until SetId has run or the owner sets it. SetId
		/// turns it off around its own field updates.
		/// </summary>
		public bool CanDoTextChangedEvents { get; set; }

		private void MyCheckBox03_Checked(object sender, RoutedEventArgs e)
		{
			if (this.CanDoTextChangedEvents == false)
				return;

			if (this.TextChanged != null)
				this.TextChanged(sender, null);
		}

		private void MyTextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (this.CanDoTextChangedEvents == false)
				return;

			if (this.TextChanged != null)
				this.TextChanged(sender, null);
		}

		/// <summary>
		/// Returns true at the first field that differs from the snapshot: MyTextBox first, then
		/// the three boxes, then the check box. Null text counts as empty.
		/// </summary>
		public bool IsObjektChanged()
		{
			if (!Pomocna.AreEqual(this.MyTextBox.Text.NullToEmpty(), this.text))
				return true;
			if (!Pomocna.AreEqual(this.MyTextBox01.Text.NullToEmpty(), this.text01))
				return true;
			if (!Pomocna.AreEqual(this.MyTextBox02.Text.NullToEmpty(), this.text02))
				return true;
			if (!Pomocna.AreEqual(this.MyTextBox03.Text.NullToEmpty(), this.text03))
				return true;

			if (this.MyCheckBox03.IsChecked.Value != this.ch03)
				return true;

			return false;
		}

		/// <summary>
		/// On Enter with no selected row, the key is left unhandled for the grid.
		/// </summary>
		private void myGrid_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Enter || e.Key == Key.Return)
			{
				this.Objekt = MyDataGrid.SelectedItem as T;
				if (this.Objekt != null)
				{
					this.OnSetObject(true);
					e.Handled = true;
				}
				return;
			}

			if (e.Key == Key.Escape)
			{
				this.Visibility = Visibility.Collapsed;
				// TextFocus lets the next text change of the box count as user input even before
				// it has focus.
				MyTextBox.TextFocus = true;
				MyTextBox.Focus();
				return;
			}

			// Backspace and text keys send focus back to the search box, so typing continues
			// there.
			if (e.Key == Key.Back || e.Key.IsText())
			{
				this.MyTextBox.TextFocus = true;
				this.MyTextBox.Focus();
				return;
			}

		}

		/// <summary>
		/// Commits Objekt. SetTexts fills the boxes, the panel and extra fields are hidden, and the
		/// add button returns to plus. SetId passes false so that loading does not move focus.
		/// </summary>
		public void OnSetObject(bool nextFocus = true)
		{
			this.SetTexts();
			this.Visibility = Visibility.Collapsed;
			this.HideTextBoxes();
			this.MyTextBox.@add.SetPlus();
			if (nextFocus)
				this.MyNextTextBox.Focus();
		}

		/// <summary>
		/// Null checks are needed because the TextBlocks are optional and the boxes are null before
		/// myDataGridWithTextBox01.
		/// </summary>
		public void HideTextBoxes()
		{
			if (this.MyCheckBox03 != null)
				this.MyCheckBox03.Visibility = Visibility.Collapsed;
			if (this.MyTextBox03 != null)
				this.MyTextBox03.Visibility = Visibility.Collapsed;
			if (this.MyTextBox02 != null)
				this.MyTextBox02.Visibility = Visibility.Collapsed;
			if (this.MyTextBox01 != null)
				this.MyTextBox01.Visibility = Visibility.Collapsed;

			if (this.MyTb01 != null)
				this.MyTb01.Visibility = Visibility.Collapsed;
			if (this.MyTb02 != null)
				this.MyTb02.Visibility = Visibility.Collapsed;

		}

		public void ShowTextBoxes()
		{
			if (this.MyCheckBox03 != null)
				this.MyCheckBox03.Visibility = Visibility.Visible;
			if (this.MyTextBox03 != null)
				this.MyTextBox03.Visibility = Visibility.Visible;
			if (this.MyTextBox02 != null)
				this.MyTextBox02.Visibility = Visibility.Visible;
			if (this.MyTextBox01 != null)
				this.MyTextBox01.Visibility = Visibility.Visible;

			if (this.MyTb01 != null)
				this.MyTb01.Visibility = Visibility.Visible;
			if (this.MyTb02 != null)
				this.MyTb02.Visibility = Visibility.Visible;

		}

		/// <summary>
		/// ContainerFromElement maps the clicked element to its row. Double-clicks on a header or
		/// on empty space yield no DataGridRow and are ignored.
		/// </summary>
		private void myGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			var element = ItemsControl.ContainerFromElement(MyDataGrid, e.OriginalSource as DependencyObject);
			if (element is DataGridRow)
			{
				this.Objekt = MyDataGrid.SelectedItem as T;
				if(this.Objekt!=null)
					this.OnSetObject(true);
			}
		}

		/// <summary>
		/// A null or empty Objekti hides the panel; at least one item shows it.
		/// </summary>
		public void SetVisibility()
		{
			if (Objekti != null && Objekti.Count > 0)
				this.Visibility = Visibility.Visible;
			else
				this.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Replaces the source list and rebuilds the display list, but keeps the panel hidden until
		/// a search or a key opens it.
		/// </summary>
		public void MyBind(List<T> objekti)
		{
			this.SviObjekti = objekti;
			this.BindAll();
			this.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// SviObjekti must already be set, by MyBind or otherwise, or the loop throws. ItemsSource
		/// is cleared before the new list is assigned.
		/// </summary>
		public void BindAll()
		{

			this.Objekti = new List<T>();
			foreach (var objekt in this.SviObjekti)
			{
				var objekt01 = this.PopulateObjekt(objekt);
				this.Objekti.Add(objekt01);
			}

			this.MyDataGrid.ItemsSource = null;
			this.MyDataGrid.ItemsSource = this.Objekti;
			this.MyDataGrid.Items.Refresh();
		}

		/// <summary>
		/// Hook for filtering by the upper-cased search text. MyTextBoxWithDataGrid reads Objekti
		/// right after calling it, and the base leaves Objekti unchanged.
		/// </summary>
		public virtual void MyBind01(string text)
		{
		}
		/// <summary>
		/// Called by OnSetObject to show Objekt in the boxes; the base does nothing.
		/// </summary>
		protected virtual void SetTexts()
		{
		}

		/// <summary>
		/// The base returns the same instance, so Objekti holds the same objects as SviObjekti.
		/// </summary>
		protected virtual T PopulateObjekt(T objekt)
		{
			return objekt;
		}

		/// <summary>
		/// MyTextBoxWithDataGrid uses HasValue here to decide, on Escape, between picking a row and
		/// opening a new entry.
		/// </summary>
		public virtual int? GetId()
		{
			return null;
		}

		protected virtual T GetObjektById(int id)
		{
			return null;
		}

		/// <summary>
		/// A null id, or one not above zero, yields a fresh T filled by SaveObjekt01; a positive id
		/// returns null. T needs a public parameterless constructor, or Activator throws.
		/// </summary>
		public T GetObjekt01()
		{
			var id = this.GetId();
			if (id.HasValue && id.ToInt() > 0)
				return null;

			var objekt = Activator.CreateInstance(typeof(T)) as T;

			this.SaveObjekt01(objekt);

			return objekt;
		}

		protected virtual void SaveObjekt01(T objekt01)
		{
		}

		/// <summary>
		/// Loads the state for an id with relaying off, then snapshots it so IsObjektChanged starts
		/// out false. A null id, or an id with no object, clears every field and hides the panel.
		/// Otherwise the object is shown without moving focus.
		/// </summary>
		public void SetId(int? id)
		{
			if (!id.HasValue)
			{
				this.CanDoTextChangedEvents = false;
				this.Objekt = null;
				this.MyTextBox.Text = string.Empty;
				this.MyTextBox01.Text = string.Empty;
				this.MyTextBox02.Text = string.Empty;
				this.MyTextBox03.Text = string.Empty;
				this.MyCheckBox03.IsChecked = false;
				this.Visibility = Visibility.Collapsed;
				this.HideTextBoxes();
				this.MyTextBox.@add.SetPlus();
				this.SetOriginalTexts();
				this.CanDoTextChangedEvents = true;
				return;
			}

			var objekt = this.GetObjektById(id.Value);

			if (objekt == null)
			{
				this.CanDoTextChangedEvents = false;
				this.Objekt = null;
				this.MyTextBox.Text = string.Empty;
				this.MyTextBox01.Text = string.Empty;
				this.MyTextBox02.Text = string.Empty;
				this.MyTextBox03.Text = string.Empty;
				this.MyCheckBox03.IsChecked = false;
				this.Visibility = Visibility.Collapsed;
				this.HideTextBoxes();
				this.MyTextBox.@add.SetPlus();
				this.SetOriginalTexts();
				this.CanDoTextChangedEvents = true;
				return;
			}

			this.CanDoTextChangedEvents = false;
			this.Objekt = objekt;
			this.OnSetObject(false);
			this.SetOriginalTexts();
			this.CanDoTextChangedEvents = true;
		}

		/// <summary>
		/// Hook for subclasses to report a problem through pogreska; the base leaves it untouched.
		/// </summary>
		public virtual void Validation01(ref string pogreska)
		{
		}
	}

}
