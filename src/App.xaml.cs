using System.Windows;

namespace Angry_B_1_0
{
    /// <summary>
    /// Logica di interazione per App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
    }
}
