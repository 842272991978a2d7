/*
 * Shows the main window and makes sure the database exists at startup.
 */
using System.Windows;

namespace WpfApp
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            using FitnessContext context = new FitnessContext();

        }
    }
}
