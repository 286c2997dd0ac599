/*
 * Builds an in-memory table of sample movie rows and binds it to a XamDataGrid when the window
 * loads. Two buttons switch the grid's enabled state, and the second also adds a new ContentPane
 * tab. Each added pane gets a handler that replaces its options menu with four commands and a
 * separator, all aimed at the pane whose menu is opening.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.DockManager.Events;
using Infragistics.Windows.DataPresenter;

namespace WpfMDI
{
    public partial class Window1 : Window
    {
        public Window1()
        {
            this.InitializeComponent();
        }

        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the first table is read; GenerateData adds exactly one, so index 0 is always
            // "TopMovies".
            DataTable dt = this.GenerateData().Tables[0];
            // The grid is bound to the table's DataView rather than the table itself, so the data
            // reaches it through the view.
            this.xamDataGrid1.DataSource = dt.DefaultView;
        }

        public DataSet GenerateData()
        {
            DataSet ds = new DataSet();
            DataTable dt = ds.Tables.Add("TopMovies");
            dt.Columns.Add("Selected", typeof(bool));
            dt.Columns.Add("Title", typeof(string));
            dt.Columns.Add("Running", typeof(string));
            dt.Columns.Add("MPAA", typeof(string));
            dt.Columns.Add("Critics", typeof(string));
            dt.Columns.Add("Valid", typeof(bool));
            dt.Columns.Add("Load", typeof(decimal));
            dt.Columns.Add("Date", typeof(DateTime));

            // Rows.Add matches values to columns by position, so every row must give eight values
            // in the column order above. Numeric literals such as 4.7 or 676 are stored in the
            // decimal Load column. With no key column, repeated titles are accepted as separate
            // rows, and DateTime.Now is read once per row.
            dt.Rows.Add(false, "Open Season", "1 hr. 40 min.", "PG", "C", true, 4.7, DateTime.Now);
            dt.Rows.Add(false, "Gridiron Gang", "120 min.", "PG-13", "C+", true, 7.2, DateTime.Now);
            dt.Rows.Add(false, "The Illusionist", "1 hr. 49 min.", "PG-13", "B", false, 78.3, DateTime.Now);
            dt.Rows.Add(false, "Pirates of the Caribbean: Dead Man's Chest", "145 min.", "PG-13", "B-", true, 78, DateTime.Now);
            dt.Rows.Add(false, "Open Season", "1 hr. 40 min.", "PG", "C", true, 34, DateTime.Now);
            dt.Rows.Add(false, "Gridiron Gang", "120 min.", "PG-13", "C+", true, 676, DateTime.Now);
            dt.Rows.Add(true, "The Illusionist", "1 hr. 49 min.", "PG-13", "B", false, 46, DateTime.Now);
            dt.Rows.Add(false, "Pirates of the Caribbean: Dead Man's Chest", "145 min.", "PG-13", "B-", true, 345, DateTime.Now);
            dt.Rows.Add(false, "Open Season", "1 hr. 40 min.", "PG", "C", true, 23, DateTime.Now);
            dt.Rows.Add(false, "Gridiron Gang", "120 min.", "PG-13", "C+", true, 53, DateTime.Now);
            dt.Rows.Add(true, "The Illusionist", "1 hr. 49 min.", "PG-13", "B", false, 67, DateTime.Now);
            return ds;
        }

        void Button_Click(object sender, RoutedEventArgs e)
        {
            // Disabling the grid only blocks user interaction with it; its bound data is
            // untouched.
            this.xamDataGrid1.IsEnabled = false;
        }

        void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Re-enables the grid before adding a pane, so this button also reverses Button_Click.
            this.xamDataGrid1.IsEnabled = true;
            Infragistics.Windows.DockManager.ContentPane content = new Infragistics.Windows.DockManager.ContentPane();
            content.Content = new StackPanel();
            content.Header = "aaaaaaa";
            // Each new pane gets its own subscription, so the custom menu appears for every pane
            // created here.
            content.OptionsMenuOpening += new EventHandler<Infragistics.Windows.DockManager.Events.PaneOptionsMenuOpeningEventArgs>(pane_OptionsMenuOpening);
            tabControl.Items.Add(content);
            // The pane is activated only after it has been added to tabControl.
            content.Activate();

        }

        void pane_OptionsMenuOpening(object sender, PaneOptionsMenuOpeningEventArgs e)
        {
            // Uses OriginalSource rather than sender to find the pane each menu item should act
            // on.
            Infragistics.Windows.DockManager.ContentPane cp = e.OriginalSource as Infragistics.Windows.DockManager.ContentPane;

            // Only the Close header comes from the library's customizable strings; the other
            // headers below are fixed English text.
            Infragistics.Shared.ResourceCustomizer rc = Infragistics.Windows.Resources.Customizer;

            // remove the items we don't want
            e.Items.Clear();

            // add Close
            System.Windows.Controls.MenuItem menuItem = new System.Windows.Controls.MenuItem();
            menuItem.Command = Infragistics.Windows.DockManager.ContentPaneCommands.Close;
            // Setting both the parameter and the target sends the command to this pane, whatever
            // element has keyboard focus.
            menuItem.CommandParameter = cp;
            menuItem.CommandTarget = cp;
            menuItem.Header = rc.GetCustomizedString("ClosePaneMenuItem");
            e.Items.Add(menuItem);


            menuItem = new System.Windows.Controls.MenuItem();
            menuItem.Command = Infragistics.Windows.DockManager.ContentPaneCommands.CloseAllButThis;
            menuItem.CommandParameter = cp;
            menuItem.CommandTarget = cp;
            menuItem.Header = "Close all but this";
            e.Items.Add(menuItem);

            // The separator divides the close commands from the two commands that move the pane
            // into a new group.
            e.Items.Add(new Separator());

            menuItem = new System.Windows.Controls.MenuItem();
            menuItem.Command = Infragistics.Windows.DockManager.ContentPaneCommands.MoveToNewHorizontalGroup;
            menuItem.CommandParameter = cp;
            menuItem.CommandTarget = cp;
            menuItem.Header = "New Horizontal Group";
            e.Items.Add(menuItem);

            menuItem = new System.Windows.Controls.MenuItem();
            menuItem.Command = Infragistics.Windows.DockManager.ContentPaneCommands.MoveToNewVerticalGroup;
            menuItem.CommandParameter = cp;
            menuItem.CommandTarget = cp;
            menuItem.Header = "New Vertical Group";
            e.Items.Add(menuItem);
        }
    }
}
