using System;
using System.IO;
using System.Linq;
using Gtk;
using Xunit;

// GTK is not thread-safe: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScoreKeeper.Tests
{
	/// <summary>
	/// Runs MainClass.Main once, as its widgets go to the shared static table, and records from an
	/// idle callback what the window does; each test then asserts one job.
	/// </summary>
	public class MainRun
	{
		public string Title, EntryText, Echo;
		public bool Resizable, ResizableAfterAdd, TimedOut;
		public uint[] EntryAt, AddAt;
		public string[] NewRow;
		public int CountBefore, CountAfter;

		public MainRun()
		{
			uint timeout = 0;
			GLib.Idle.Add(() =>
			{
				Windu win = (Windu)MainClass.addition.Toplevel;
				Entry ent = MainClass.addition.Children.OfType<Entry>().Single();
				Button add = MainClass.addition.Children.OfType<Button>().Single(b => b.Label == "Add");
				Title = win.Title;
				Resizable = win.Resizable;
				EntryText = ent.Text;
				EntryAt = Place(ent);
				AddAt = Place(add);

				CountBefore = Player.count;
				ent.Text = "Ann";
				add.Click();
				CountAfter = Player.count;
				NewRow = MainClass.addition.Children
					.Where(w => Place(w)[2] == CountAfter)
					.OrderBy(w => Place(w)[0])
					.Select(w => Place(w)[0] + ":" + (w is Button ? ((Button)w).Label : ((Label)w).Text))
					.ToArray();
				ResizableAfterAdd = win.Resizable;

				TextWriter stdout = Console.Out;
				StringWriter captured = new StringWriter();
				Console.SetOut(captured);
				ent.ProcessEvent(Gdk.EventHelper.New(Gdk.EventType.KeyRelease));
				Console.SetOut(stdout);
				Echo = captured.ToString();

				// Main must return by itself; this only ends a loop that the close left running.
				timeout = GLib.Timeout.Add(5000, () =>
				{
					TimedOut = true;
					Application.Quit();
					return false;
				});
				win.ProcessEvent(Gdk.EventHelper.New(Gdk.EventType.Delete));
				return false;
			});
			MainClass.Main(new string[0]);
			GLib.Source.Remove(timeout);
		}

		/// <summary>Left, right and top attachment of a widget in the shared table.</summary>
		public static uint[] Place(Widget w)
		{
			Table.TableChild c = (Table.TableChild)MainClass.addition[w];
			return new[] { c.LeftAttach, c.RightAttach, c.TopAttach };
		}
	}

	public class MainTests : IClassFixture<MainRun>
	{
		readonly MainRun run;

		public MainTests(MainRun run)
		{
			this.run = run;
		}

		[Fact]
		public void StartShowsFixedWindowWithEntryAndAddOnRowZero()
		{
			Assert.Equal("ScoreKeeper2.0", run.Title);
			Assert.False(run.Resizable);
			Assert.Equal("New Player", run.EntryText);
			Assert.Equal(new uint[] { 1, 4, 0 }, run.EntryAt);
			Assert.Equal(new uint[] { 4, 6, 0 }, run.AddAt);
		}

		[Fact]
		public void AddPutsEntryNameOnNextRowAndKeepsWindowFixed()
		{
			Assert.Equal(run.CountBefore + 1, run.CountAfter);
			Assert.Equal(new[] { "0:-1", "1:Ann", "2:Score: 0", "3:Clear", "4:+1", "5:+2", "6:X" }, run.NewRow);
			Assert.False(run.ResizableAfterAdd);
		}

		[Fact]
		public void KeyReleasedInEntryWritesALine()
		{
			Assert.Single(run.Echo.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
			Assert.EndsWith(Environment.NewLine, run.Echo);
		}

		[Fact]
		public void ClosingTheWindowEndsMain()
		{
			Assert.False(run.TimedOut);
		}
	}
}
