// Stand-in for the third-party grid control that Window1 uses: WPF's DataGrid does the work.
using System.Collections;
using System.Windows.Controls;

namespace Infragistics.Windows.DataPresenter
{
    public class XamDataGrid : DataGrid
    {
        public XamDataGrid()
        {
            // Shows the records alone, with no extra row for a new one.
            this.CanUserAddRows = false;
        }

        /// <summary>
        /// The records to show, one row each, with a column for each field.
        /// </summary>
        public IEnumerable DataSource
        {
            get { return this.ItemsSource; }
            set { this.ItemsSource = value; }
        }
    }
}
