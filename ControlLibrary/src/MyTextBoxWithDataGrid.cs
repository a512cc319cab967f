/*
 * A search text box that drives a MyDataGridWithTextBox<T> panel. Typing filters the panel through
 * MyBind01, Down moves the selection, and Enter, Tab and Escape pick a row or switch to entering a
 * new item. The Search button opens or closes the list, and the Add button toggles the new-entry
 * fields. myTextBoxWithDataGrid01 must run before any key, text or button event, because the
 * handlers dereference MyGrid and add. The add button's state largely follows the extra fields:
 * plus while they are hidden, minus while they are shown.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ControlLibrary
{
	public class MyTextBoxWithDataGrid<T> : TextBox01 where T : class
	{
		public MyDataGridWithTextBox<T> MyGrid { get; set; }
		private Search search { get; set; }
		public Add add { get; set; }
		/// <summary>
		/// When false, Tab on an empty box skips the lookup and moves on.
		/// </summary>
		public bool Obavezno { get; set; }

		public MyTextBoxWithDataGrid()
		{
			this.TextChanged += myTextBox_TextChanged;
			this.PreviewKeyDown += myTextBox_PreviewKeyDown;
		}

		/// <summary>
		/// Subscribing more than once would run each click handler more than once.
		/// </summary>
		public void myTextBoxWithDataGrid01(MyDataGridWithTextBox<T> myGrid, Search search, Add add, bool obavezno)
		{
			this.Obavezno = obavezno;
			this.MyGrid = myGrid;
			this.search = search;
			this.add = add;

			this.search.MyClick += this.Search_MyClick;
			this.add.MyClick += this.Add_MyClick;
		}

		/// <summary>
		/// This runs before Add flips its state, so Plus holds the old value. Plus shows the
		/// new-entry fields and hides the list; minus hides the fields again.
		/// </summary>
		private void Add_MyClick(object sender, RoutedEventArgs e)
		{
			if (this.add.Plus)
			{
				this.MyGrid.Visibility = System.Windows.Visibility.Collapsed;
				this.MyGrid.ShowTextBoxes();
			}
			else
			{
				this.MyGrid.HideTextBoxes();
			}
			this.TextFocus = true;
			this.Focus();
		}

		/// <summary>
		/// A visible list is closed by picking its selected row. An empty box lists everything with
		/// row 0 selected. Otherwise MyBind01 filters by the upper-cased text and falls back to the
		/// full list when nothing matches.
		/// </summary>
		private void Search_MyClick(object sender, RoutedEventArgs e)
		{
			if (MyGrid.Visibility == System.Windows.Visibility.Visible)
			{
				MyEscape(false);
				return;
			}

			if (string.IsNullOrWhiteSpace(this.Text))
			{
				this.MyGrid.BindAll();
				this.MyGrid.SetVisibility();
				if (this.MyGrid.Objekti != null && this.MyGrid.Objekti.Count > 0)
				{
					this.MyGrid.MyDataGrid.SelectRowByIndex(0, false);
				}
				this.TextFocus = true;
				this.Focus();
				return;
			}

			var text = this.Text.ToUpper();
			this.MyGrid.MyBind01(text);
			if (this.MyGrid.Objekti == null || this.MyGrid.Objekti.Count == 0)
				this.MyGrid.BindAll();	
			this.MyGrid.SetVisibility();
			if (this.MyGrid.Objekti != null && this.MyGrid.Objekti.Count > 0)
			{
				this.MyGrid.MyDataGrid.SelectRowByIndex(0, false);
			}
			this.TextFocus = true;
			this.Focus();
		}

		/// <summary>
		/// esc is true for the Escape key and false for the Search toggle. Escape on empty text
		/// resets the fields. When items are listed, Search picks the selected row, while Escape
		/// picks it only if GetId has a value and otherwise opens empty new-entry fields. When no
		/// items are listed, the new-entry fields open.
		/// </summary>
		private void MyEscape(bool esc)
		{
			if (string.IsNullOrWhiteSpace(Text) && esc)
			{
				this.MyGrid.Visibility = System.Windows.Visibility.Collapsed;
				this.MyGrid.HideTextBoxes();
				this.MyGrid.EmptyTextBoxes();
				this.add.SetPlus();
				this.MyGrid.MyTextBox.Focus();
				return;
			}

			if (MyGrid.Objekti != null && MyGrid.Objekti.Count > 0)
			{
				if (esc)
				{
					var id = this.MyGrid.GetId();
					if (id.HasValue)
					{
						this.MyGrid.Objekt = this.MyGrid.MyDataGrid.GetRow(this.MyGrid.MyDataGrid.SelectedIndex).Item as T;
						this.MyGrid.OnSetObject(true);
						this.add.SetPlus();
						this.MyGrid.Visibility = System.Windows.Visibility.Collapsed;
					}
					else
					{
						this.MyGrid.ShowTextBoxes();
						this.MyGrid.EmptyTextBoxes();
						this.add.SetMinus();
						this.MyGrid.Visibility = System.Windows.Visibility.Collapsed;				
						this.MyGrid.MyTextBox.Focus();
						if (this.MyGrid.MyTextBox01 != null)
							this.MyGrid.MyTextBox01.Focus();
					}
				}
				else
				{
					this.MyGrid.Objekt = this.MyGrid.MyDataGrid.GetRow(this.MyGrid.MyDataGrid.SelectedIndex).Item as T;
					this.MyGrid.OnSetObject(true);
				}
			}
			else
			{
				this.MyGrid.Visibility = System.Windows.Visibility.Collapsed;
				this.MyGrid.ShowTextBoxes();
				this.MyGrid.EmptyTextBoxes();
				this.add.SetMinus();
				this.MyGrid.MyTextBox.Focus();

			}
		}

		private void myTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Down on an empty box with the list closed loads all items first.
			if (e.Key == Key.Down)
			{
				if (string.IsNullOrWhiteSpace(Text) && MyGrid.Visibility == Visibility.Collapsed)
				{
					this.MyGrid.BindAll();
				}

				if (MyGrid.Objekti != null && MyGrid.Objekti.Count > 0)
				{
					this.MyGrid.Visibility = System.Windows.Visibility.Visible;
					var index = this.MyGrid.MyDataGrid.SelectedIndex;
					// From SelectedIndex -1 this selects row 0 with false; from 2 it selects row 3
					// with true.
					this.MyGrid.MyDataGrid.SelectRowByIndex(index + 1, index + 1 > 0);
					e.Handled = true;
				}
				else
				{
					// With no items, switch to new-entry mode. If there is no first extra box,
					// Down stays unhandled.
					this.MyGrid.Visibility = System.Windows.Visibility.Collapsed;
					this.MyGrid.ShowTextBoxes();
					this.MyGrid.EmptyTextBoxes();
					this.add.SetMinus();
					if (this.MyGrid.MyTextBox01 != null)
					{
						this.MyGrid.MyTextBox01.Focus();
						e.Handled = true;
					}
				}
				return;
			}

			if (e.Key == Key.Escape)
			{
				this.MyEscape(true);
				return;
			}

			// With empty text, Tab on an optional field clears everything and moves on. Otherwise
			// the first press opens the full list with row 0 selected, and the next press picks
			// that row. With text, a visible list picks its row, a closed list with items moves
			// on, and an empty list shows the extra fields.
			if (e.Key == Key.Enter || e.Key == Key.Return || e.Key == Key.Tab)
			{
				if (string.IsNullOrWhiteSpace(Text))
				{
					if (!this.Obavezno && e.Key == Key.Tab)
					{
						this.MyGrid.Visibility = Visibility.Collapsed;
						this.MyGrid.HideTextBoxes();
						this.MyGrid.EmptyTextBoxes();
						this.add.SetPlus();
						this.MyGrid.MyNextTextBox.Focus();
						e.Handled = true;
						return;
					}

					// Rebuild only while the list is closed, so an open list keeps its selection.
					if (MyGrid.Visibility == Visibility.Collapsed)
					{
						this.MyGrid.BindAll();
					}

					if (MyGrid.Objekti != null && MyGrid.Objekti.Count > 0)
					{
						if (MyGrid.Visibility == Visibility.Visible)
						{
							this.MyGrid.Objekt = this.MyGrid.MyDataGrid.GetRow(this.MyGrid.MyDataGrid.SelectedIndex).Item as T;
							this.MyGrid.OnSetObject(true);
							e.Handled = true;
						}
						else
						{
							this.MyGrid.Visibility = System.Windows.Visibility.Visible;
							this.MyGrid.MyDataGrid.SelectRowByIndex(0, false);
							e.Handled = true;
						}
					}
					else
					{
						this.MyGrid.Visibility = System.Windows.Visibility.Collapsed;
						this.MyGrid.ShowTextBoxes();
						this.MyGrid.EmptyTextBoxes();
						this.add.SetMinus();
						if (MyGrid.MyTextBox01 != null)
						{
							this.MyGrid.MyTextBox01.Focus();
							e.Handled = true;
						}
					}
				}
				else
				{
					if (MyGrid.Objekti != null && MyGrid.Objekti.Count > 0)
					{
						if (MyGrid.Visibility == Visibility.Visible)
						{
							this.MyGrid.Objekt = this.MyGrid.MyDataGrid.GetRow(this.MyGrid.MyDataGrid.SelectedIndex).Item as T;
							this.MyGrid.OnSetObject(true);
							e.Handled = true;
						}
						else
						{
							if (MyGrid.MyNextTextBox != null)
							{
								this.MyGrid.MyNextTextBox.Focus();
								e.Handled = true;
							}
						}
					}
					else
					{
						this.MyGrid.ShowTextBoxes();
						if (MyGrid.MyTextBox01 != null)
						{
							this.MyGrid.MyTextBox01.Focus();
							e.Handled = true;
						}
					}
				}
			}
		}

		public bool TextFocus { get; set; }
		public bool NoAction { get; set; }

		/// <summary>
		/// NoAction skips exactly one change and then resets. Otherwise a change refilters only
		/// while the box has mouse capture or keyboard focus, or right after TextFocus was set.
		/// </summary>
		private void myTextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (NoAction)
			{
				NoAction = false;
				return;
			}

			if (!this.IsMouseCaptureWithin && !this.IsKeyboardFocusWithin && !this.TextFocus)
				return;

			// TextFocus covers just this one change.
			this.TextFocus = false;

			// Empty text empties Objekti, which hides the panel, and returns the add button to
			// plus.
			if (string.IsNullOrWhiteSpace(this.Text))
			{
				this.MyGrid.Objekti = new List<T>();
				this.MyGrid.SetVisibility();
				MyGrid.HideTextBoxes();
				this.add.SetPlus();
				MyGrid.EmptyTextBoxes();
				return;
			}

			var text = this.Text.ToUpper();
			this.MyGrid.MyBind01(text);

			// Matches hide the extra fields and select row 0 if no row is selected. No matches
			// show the fields for a new entry.
			if (this.MyGrid.Objekti != null && this.MyGrid.Objekti.Count > 0)
			{
				MyGrid.HideTextBoxes();
				MyGrid.EmptyTextBoxes();
				if (this.MyGrid.MyDataGrid.SelectedIndex < 0)
				{
					this.MyGrid.MyDataGrid.SelectRowByIndex(0, false);
				}
				this.add.SetPlus();
			}
			else
			{
				MyGrid.ShowTextBoxes();
				MyGrid.EmptyTextBoxes();
				this.add.SetMinus();
			}
			this.MyGrid.SetVisibility();
		}
	}

}
