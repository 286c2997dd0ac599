using System.Windows;

namespace WpfMDI
{
    public partial class App : Application
    {
    }
}
