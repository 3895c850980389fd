/*
 * Lets the user drag an image across a canvas with the left button and resize it with the mouse
 * wheel, while a button opens a second window. Pressing captures the mouse so move events keep
 * reaching the image even when the pointer leaves it. The last pointer position in canvas
 * coordinates is shared between press and move, and each move shifts the image by the difference.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DragAndDrop
{
  public partial class MainWindow : Window
  {
    public MainWindow()
    {
      InitializeComponent();
    }
    Point polozenieObrazu;
    private void obraz_MouseDown(object sender, MouseButtonEventArgs e)
    {
      obraz.CaptureMouse();
      polozenieObrazu = e.GetPosition(płótno);
    }

    private void obraz_MouseUp(object sender, MouseButtonEventArgs e)
    {
      obraz.ReleaseMouseCapture();
    }

    private void obraz_MouseMove(object sender, MouseEventArgs e)
    {
      Point positionNowy = e.GetPosition(płótno);
      if (e.LeftButton == MouseButtonState.Pressed)
      {
		 Canvas.SetLeft(obraz, Canvas.GetLeft(obraz)+(positionNowy.X - polozenieObrazu.X));
		 Canvas.SetTop(obraz, Canvas.GetTop(obraz)+(positionNowy.Y - polozenieObrazu.Y));
      }
      // This runs even without a pressed button, so the reference point stays current and a later
      // drag starts without a jump.
      polozenieObrazu = positionNowy;
    }

    private void obraz_MouseWheel(object sender, MouseWheelEventArgs e)
    {
	  double wheelDivisor = 50; 
      // A wheel Delta of 120 gives 120 / 50 = 2.4, so a width of 100 becomes 102.4.
      double scaleNewWidth = obraz.Width+(e.Delta/wheelDivisor);
      double scaleNewHeight = obraz.Height+(e.Delta / wheelDivisor);
      // The new size is kept only if both sides stay positive, so scrolling down can't shrink the
      // image away.
      if ((scaleNewWidth > 0) & (scaleNewHeight > 0))
      {
		 obraz.Width = scaleNewWidth;
		 obraz.Height = scaleNewHeight;
      }
    }

    private void button1_Click(object sender, RoutedEventArgs e)
    {
	Window1 win1 = new Window1();
		win1.Show();
    }
  }
}
