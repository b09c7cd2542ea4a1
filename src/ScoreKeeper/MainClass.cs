using System;
using Gtk;

namespace ScoreKeeper
{
	public class MainClass
	{
		
		/// <summary>
		/// Shared by Main and Player; starts with one row and seven columns to match a player row.
		/// </summary>
		static public Table addition = new Table(1,7,false);

		public static void Main(string[] args)
		{
			Application.Init();
			Windu win = new Windu("ScoreKeeper2.0");
			Entry ent = new Entry("New Player");
			Button add = new Button("Add");

			//Not resizable so the window doesn't get crazy.
			win.Resizable = false;

			ent.KeyReleaseEvent += (s, ev) =>
			{
				Console.WriteLine(ev.Args.ToString());
			};

			// when triggered, will add new players with score 
			add.Clicked += (s, ev) =>
			{
				addNewPlayer(ent.Text, win);
			};

			// places the add button and the name entry
			addition.Attach(add, left_attach: 4, right_attach: 6, top_attach: 0, bottom_attach: 1, xoptions: AttachOptions.Expand, yoptions: AttachOptions.Shrink, xpadding: 0, ypadding: 0);
			addition.Attach(ent, left_attach: 1, right_attach: 4, top_attach: 0, bottom_attach: 1, xoptions: AttachOptions.Expand, yoptions: AttachOptions.Shrink, xpadding: 0, ypadding: 0);
			win.Add(addition);
			// Show new additions
			addition.Show();
			win.ShowAll();
			Application.Run();
		}

		// Add new player
		static void addNewPlayer(string name, Windu win)
		{
			new Player(name, win);
			// Resizing even though Resizable is false; the window is requested at full screen
			// size.
			Resize(win);
		}

		// resize the window to the screen size
		static void Resize(Windu win)
		{
			win.Resize(addition.Screen.Width, addition.Screen.Height);
		}

	}
}
