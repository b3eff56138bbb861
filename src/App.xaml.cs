using System.Windows;

namespace unzipexe
{
    public partial class App : Application
    {
    }
}
