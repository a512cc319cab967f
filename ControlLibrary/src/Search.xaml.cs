/*
 * A button control that, on click, invokes MyClick with null sender and arguments when a handler
 * is attached; with no handler, nothing happens.
 */
using System.Windows;
using System.Windows.Controls;

namespace ControlLibrary
{
	/// <summary>
	/// Interaction logic for Search.xaml
	/// </summary>
	public partial class Search : UserControl
	{
		public Search()
		{
			this.InitializeComponent();
			this.myButton.Click += myButton_Click;
		}
		public RoutedEventHandler MyClick;
		private void myButton_Click(object sender, RoutedEventArgs e)
		{
			if (MyClick != null)
				this.MyClick(null, null);
		}
	}
}
