/*
 * A picker window for partners with a group filter. MyBind runs only while Binded is false. It
 * shows every partner in Source and builds the group list from the partners' GrupaPartneraId and
 * Grupa. Picking a group in the combo box refilters the grid.
 */
using Data01;
using Service01;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Norlero
{
    public partial class myKompanijaWindow : myWindow01<vw_Partner>
    {
        public myKompanijaWindow()
        {
            InitializeComponent();

            myWindow001(grid001, btnSave, btnCancel, btnSearch);

            this.cmbGrupaPartnera.SelectionChanged += cmbGrupaPartnera_SelectionChanged;
            this.Loaded += myPartnerWindow_Loaded;
        }

        void myPartnerWindow_Loaded(object sender, RoutedEventArgs e)
        {

        }

        void cmbGrupaPartnera_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reacts only when the combo box has keyboard focus or mouse capture. The
            // SelectedIndex = 0 set in MyBind therefore leaves the grid showing all of Source.
            if (cmbGrupaPartnera.IsKeyboardFocusWithin || cmbGrupaPartnera.IsMouseCaptureWithin)
            {
                List<vw_Partner> lpPartneri = new List<vw_Partner>();

                lpPartneri.AddRange(Source);

                if (e.AddedItems != null && e.AddedItems.Count > 0)
                {


                    GrupaPartnera gp = e.AddedItems[0] as GrupaPartnera;

                    // Id 0 belongs to the "Sve grupe" entry. It keeps every partner in Source
                    // order, while a real group is filtered and sorted by Naziv.
                    if (gp.GrupaPartneraId > 0)
                    {
                        lpPartneri = lpPartneri.Where(n => n.GrupaPartneraId == gp.GrupaPartneraId).OrderBy(n => n.Naziv).ToList();
                    }

                    grid001.ItemsSource = null;
                    grid001.ItemsSource = lpPartneri;
                }
            }
        }

        public override void MyBind()
        {
            if (!Binded)
            {
                grid001.ItemsSource = Source;

                // Partners without a group are left out, and one entry is made per id and name
                // pair. Partners in groups 3 "A", 3 "A" and 5 "B" yield A(3) and B(5), sorted by
                // name.
                List<GrupaPartnera> lpGrupa = Source.Where(p => p.GrupaPartneraId.HasValue).GroupBy(p => new { GrupaPartneraId = p.GrupaPartneraId.Value, Naziv = p.Grupa }).Select(g => new GrupaPartnera { GrupaPartneraId = g.Key.GrupaPartneraId, Naziv = g.Key.Naziv, Oznaka = "" }).Distinct().OrderBy(n => n.Naziv).ToList();

                // The "Sve grupe" entry with id 0 is added only when there are two or more groups.
                // With a single group, that group itself is selected at index 0.
                if (lpGrupa != null && lpGrupa.Count > 1)
                {
                    lpGrupa.Insert(0, new GrupaPartnera { GrupaPartneraId = 0, Naziv = "Sve grupe", Oznaka = "" });
                }

                cmbGrupaPartnera.ItemsSource = lpGrupa;
                cmbGrupaPartnera.DisplayMemberPath = "Naziv";
                cmbGrupaPartnera.SelectedValuePath = "GrupaPartneraId";

                // With no grouped partners the list is empty, so no selection is made.
                if (lpGrupa.Count > 0)
                {
                    cmbGrupaPartnera.SelectedIndex = 0;
                }
            }
        }
    }
}
