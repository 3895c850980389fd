using System.Windows;

namespace DragAndDrop
{
  /// <summary>
  /// Interaction logic for App.xaml
  /// </summary>
  public partial class App : Application
  {

  }
}
