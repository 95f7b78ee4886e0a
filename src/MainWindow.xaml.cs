using System.Windows;

namespace Angry_B_1_0
{
    /// <summary>
    /// Logica di interazione per MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            gr_contenuto.Children.Clear(); // elimino tutto il contenuto dalla mainwindow
            gr_contenuto.Children.Add(new Menù()); //aggiungo il menù alla mainwindow
        }
    }
}
