// Stand-in for the third-party docking controls that Window1 uses: WPF's own panels and tab
// controls do the layout and the drawing.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Infragistics.Windows.DockManager.Events;

[assembly: XmlnsDefinition("http://infragistics.com/DockManager", "Infragistics.Windows.DockManager")]
[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]

namespace Infragistics.Windows.DockManager
{
    public enum InitialPaneLocation
    {
        DockedLeft = (int)Dock.Left,
    }

    /// <summary>
    /// Fills its space with its DocumentContentHost and docks each of its Panes at the side that
    /// its InitialLocation gives.
    /// </summary>
    public class XamDockManager : DockPanel
    {
        public static readonly DependencyProperty InitialLocationProperty = DependencyProperty.RegisterAttached(
            "InitialLocation", typeof(InitialPaneLocation), typeof(XamDockManager));

        public Collection<SplitPane> Panes { get; } = new Collection<SplitPane>();

        public static InitialPaneLocation GetInitialLocation(DependencyObject element)
        {
            return (InitialPaneLocation)element.GetValue(InitialLocationProperty);
        }

        public static void SetInitialLocation(DependencyObject element, InitialPaneLocation value)
        {
            element.SetValue(InitialLocationProperty, value);
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // Docked children go before the DocumentContentHost, which stays last to fill the rest.
            foreach (SplitPane pane in this.Panes)
            {
                DockPanel.SetDock(pane, (Dock)GetInitialLocation(pane));
                this.Children.Insert(this.Children.Count - 1, pane);
            }
        }
    }

    public class DocumentContentHost : Decorator
    {
    }

    /// <summary>
    /// Shares its space between its panes, side by side or one above another.
    /// </summary>
    public class SplitPane : UniformGrid
    {
        /// <summary>
        /// Places added below or beside existing. Where the panes here stand the other way, the
        /// two get a SplitPane of their own in existing's place.
        /// </summary>
        internal void Split(UIElement existing, UIElement added, bool below)
        {
            int index = this.Children.IndexOf(existing);
            if (this.Children.Count > 1 && (this.Columns == 1) != below)
            {
                SplitPane inner = new SplitPane();
                this.Children.RemoveAt(index);
                this.Children.Insert(index, inner);
                inner.Children.Add(existing);
                inner.Split(existing, added, below);
                return;
            }

            this.Rows = below ? 0 : 1;
            this.Columns = below ? 1 : 0;
            this.Children.Insert(index + 1, added);
        }
    }

    public class TabGroupPane : TabControl
    {
    }

    public static class ContentPaneCommands
    {
        public static readonly RoutedCommand Close = new RoutedCommand("Close", typeof(ContentPaneCommands));
        public static readonly RoutedCommand CloseAllButThis = new RoutedCommand("CloseAllButThis", typeof(ContentPaneCommands));
        public static readonly RoutedCommand MoveToNewHorizontalGroup = new RoutedCommand("MoveToNewHorizontalGroup", typeof(ContentPaneCommands));
        public static readonly RoutedCommand MoveToNewVerticalGroup = new RoutedCommand("MoveToNewVerticalGroup", typeof(ContentPaneCommands));
    }

    /// <summary>
    /// A tab in a TabGroupPane; standing elsewhere, its header above its content. A right click on
    /// its header opens its options menu.
    /// </summary>
    public class ContentPane : TabItem
    {
        public ContentPane()
        {
            this.ContextMenu = new ContextMenu();
            this.CommandBindings.Add(new CommandBinding(ContentPaneCommands.Close, (sender, e) => this.Close()));
            this.CommandBindings.Add(new CommandBinding(ContentPaneCommands.CloseAllButThis, (sender, e) => this.CloseAllButThis()));
            this.CommandBindings.Add(new CommandBinding(ContentPaneCommands.MoveToNewHorizontalGroup, (sender, e) => this.MoveToNewGroup(true)));
            this.CommandBindings.Add(new CommandBinding(ContentPaneCommands.MoveToNewVerticalGroup, (sender, e) => this.MoveToNewGroup(false)));
        }

        /// <summary>
        /// Raised each time the options menu opens, after its default items are in and before it shows.
        /// </summary>
        public event EventHandler<PaneOptionsMenuOpeningEventArgs> OptionsMenuOpening;

        /// <summary>
        /// Selects the pane in its tab group and gives it focus.
        /// </summary>
        public void Activate()
        {
            Selector group = (Selector)this.Parent;
            group.SelectedItem = this;
            // The tab can take focus only once the group's layout has drawn it.
            group.UpdateLayout();
            this.Focus();
        }

        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);
            this.DefaultStyleKey = this.VisualParent is TabPanel ? typeof(TabItem) : typeof(HeaderedContentControl);
        }

        protected override void OnContextMenuOpening(ContextMenuEventArgs e)
        {
            // A right click on the pane's content, which a tab group also routes here, is not on its header.
            Visual content = this.Content as Visual;
            Visual source = e.OriginalSource as Visual;
            if (content != null && source != null && content.IsAncestorOf(source))
            {
                e.Handled = true;
                return;
            }

            MenuItem close = new MenuItem();
            close.Command = ContentPaneCommands.Close;
            close.CommandTarget = this;
            close.Header = Infragistics.Windows.Resources.Customizer.GetCustomizedString("ClosePaneMenuItem");
            this.ContextMenu.Items.Clear();
            this.ContextMenu.Items.Add(close);
            this.OptionsMenuOpening?.Invoke(this, new PaneOptionsMenuOpeningEventArgs(this, this.ContextMenu.Items));
        }

        void Close()
        {
            ItemsControl group = this.Parent as ItemsControl;
            if (group != null)
            {
                group.Items.Remove(this);
            }
            else
            {
                ((Panel)this.Parent).Children.Remove(this);
            }
        }

        void CloseAllButThis()
        {
            ItemCollection items = ((ItemsControl)this.Parent).Items;
            for (int i = items.Count - 1; i >= 0; i--)
            {
                if (items[i] != this)
                {
                    items.RemoveAt(i);
                }
            }
        }

        void MoveToNewGroup(bool below)
        {
            TabGroupPane group = (TabGroupPane)this.Parent;
            group.Items.Remove(this);
            // Lets the old group's layout give up the content before the new group shows it.
            group.UpdateLayout();
            TabGroupPane newGroup = new TabGroupPane();
            newGroup.Items.Add(this);
            ((SplitPane)group.Parent).Split(group, newGroup, below);
            this.Activate();
        }
    }
}

namespace Infragistics.Windows.DockManager.Events
{
    /// <summary>
    /// OriginalSource is the pane whose options menu opens; Items are that menu's items.
    /// </summary>
    public class PaneOptionsMenuOpeningEventArgs : RoutedEventArgs
    {
        public PaneOptionsMenuOpeningEventArgs(ContentPane pane, ItemCollection items)
            : base(null, pane)
        {
            this.Items = items;
        }

        public ItemCollection Items { get; }
    }
}
