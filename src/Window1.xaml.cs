/*
 * Moves ListBoxItems between lists by drag and drop. A press records the item under the pointer
 * and its source list in the two fields. A window mouse move then starts a drag carrying the
 * item's text. The target accepts the drag only while an item is held. On drop, the item is taken
 * from the source and placed before the item under the pointer, or appended to the end.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;

namespace DragAndDrop
{
	public partial class Window1 : Window
    {
		public Window1()
        {
            this.InitializeComponent();
        }
		private ListBoxItem przenoszonyElement = null;
		private ListBox listaZrodlo = null;

		// Rozpoczęcie przeciągania elementów na liście ListBox
		private void listBox1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// A new press is ignored while an item is still held.
			if (przenoszonyElement != null)
				return;
			var draggedSource = sender as ListBox;
			// The hit test returns the innermost element, such as text inside an item, so the loop
			// walks up parents until it reaches a ListBoxItem; over blank space nothing is
			// recorded.
			var item = draggedSource.InputHitTest(e.GetPosition(draggedSource)) as UIElement;
			while (item != null)
			{
				if (item is ListBoxItem)
				{
					przenoszonyElement = item as ListBoxItem;
					listaZrodlo = draggedSource;
					return;
				}
				item = VisualTreeHelper.GetParent(item) as UIElement;
			}
		}

		private void Window_MouseMove(object sender, MouseEventArgs e)
		{
			if (przenoszonyElement == null)
				return;
			if (e.LeftButton == MouseButtonState.Released)
			{
				// Releasing the button without dragging drops the held item.
				przenoszonyElement = null;
			}
			else
			{
				DataObject data = new DataObject(DataFormats.Text, przenoszonyElement.ToString());
				// This call returns only after the drop or cancel.
				DragDrop.DoDragDrop(przenoszonyElement, data, DragDropEffects.All);
			}
		}

		// Sprawdzenie, czy można wykonać operację
		// Jeżeli przenoszony element ma format tekstu, to akceptuj
		private void listBox2_DragEnter(object sender, DragEventArgs e)
		{
			if (przenoszonyElement == null || !e.Data.GetDataPresent(DataFormats.Text, true))
			{
				e.Effects = DragDropEffects.None;
			}
			else
			{
				e.Effects = DragDropEffects.All;
			}
		}

		// Przeciągnięcie zakończone, usuń z danych źródłowych i ustaw jako lewy element
		// w zbiorze danych docelowych
		private void listBox2_Drop(object sender, DragEventArgs e)
		{
			// The item is removed from its source before it is inserted into the target list.
			listaZrodlo.Items.Remove(przenoszonyElement);
			var listaDocelowa = sender as ListBox;
			var item = listaDocelowa.InputHitTest(e.GetPosition(listaDocelowa)) as UIElement;
			while (item != null)
			{
				if (item is ListBoxItem)
				{
					// Inserting at the hit item's index puts the dragged item just before it.
					int index = listaDocelowa.Items.IndexOf(item);
					if (index >= 0)
						listaDocelowa.Items.Insert(index, przenoszonyElement);
					else
						listaDocelowa.Items.Add(przenoszonyElement);
					break;
				}
				// Reaching the list itself without meeting an item means the pointer is over empty
				// space, so the item is appended.
				if (item is ListBox)
				{
					listaDocelowa.Items.Add(przenoszonyElement);
				}
				item = VisualTreeHelper.GetParent(item) as UIElement;
			}
		}
	}
}
