/*
 * A list window for Data01.GrupaPartnera built on myWindow01, which receives its grid and save,
 * cancel and search buttons.
 */
namespace Norlero
{
    /// <summary>
    /// Interaction logic for myKompanijaWindow001.xaml
    /// </summary>
    public partial class myKompanijaWindow001 : myWindow01<Data01.GrupaPartnera>
    {
        public myKompanijaWindow001()
        {
            InitializeComponent();
            myWindow001(grid001, btnSave, btnCancel, btnSearch);
        }
    }
}
