/*
 * GTK window that stops the whole application's main loop when closed.
 */
using Gtk;


namespace ScoreKeeper
{
	public class Windu : Window
	{

		public Windu(string title) : base(title)
		{
			DeleteEvent += Delete_event;
		}

		static private void Delete_event(object obj, DeleteEventArgs args)
		{
			Application.Quit();
		}
	}
}
