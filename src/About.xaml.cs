namespace PasStrength
{
    /// <summary>
    /// Interaction logic for About.xaml
    /// </summary>
    public partial class About : System.Windows.Window
    {
        public About()
        {
            InitializeComponent();
        }
    }
}
