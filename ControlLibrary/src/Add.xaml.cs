/*
 * A button control that toggles between a plus state, with line02 shown, and a minus state, with
 * it collapsed. A click changes state only when a MyClick handler is attached, and that handler is
 * invoked first.
 */
using System.Windows;
using System.Windows.Controls;

namespace ControlLibrary
{
	/// <summary>
	/// Interaction logic for Add.xaml
	/// </summary>
	public partial class Add : UserControl
	{
		public Add()
		{
			this.InitializeComponent();
			this.myButton.Click += myButton_Click;
			this.Plus = true;
		}

		public void SetPlus()
		{
			this.line02.Visibility = Visibility.Visible;
			this.Plus = true;
			this.Minus = false;
		}

		public void SetMinus()
		{
			this.line02.Visibility = Visibility.Collapsed;
			this.Plus = false;
			this.Minus = true;
		}

		public RoutedEventHandler MyClick;
		private void myButton_Click(object sender, RoutedEventArgs e)
		{
			if (MyClick != null)
			{
				// The handler runs before the flip, so it reads the old Plus value. Minus is
				// derived from the new Plus, which keeps the two opposite.
				this.MyClick(null, null);
				this.Plus = !this.Plus;
				this.Minus = !this.Plus;
				if (this.Plus)
					this.line02.Visibility = Visibility.Visible;
				else
					this.line02.Visibility = Visibility.Collapsed;
			}
		}

		public bool Plus {get; set;}
		public bool Minus { get; set; }
	}
}
