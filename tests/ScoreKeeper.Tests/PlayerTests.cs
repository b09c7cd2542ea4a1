/*
 * Checks a Player's score buttons and its removal from the shared table; xUnit builds a new
 * instance, and so a new window after Init, for each test, and each click's effect is read back
 * from the score label's text.
 */
using Gtk;
using Xunit;

namespace ScoreKeeper.Tests
{
	public class PlayerTests
	{
		readonly Windu win;

		public PlayerTests()
		{
			Application.Init();
			win = new Windu("test");
		}

		[Fact]
		public void ScoreButtonsChangeScoreBelowZeroToo()
		{
			Player p = new Player("Ann", win);
			p.btn0.Click();
			Assert.Equal("Score: -1", p.scoreDis.Text);
			p.btn1.Click();
			p.btn2.Click();
			p.btn2.Click();
			// From -1, adding one and then two twice gives 4.
			Assert.Equal("Score: 4", p.scoreDis.Text);
		}

		[Fact]
		public void ClearResetsScoreItself()
		{
			Player p = new Player("Ann", win);
			p.btn2.Click();
			p.btnC.Click();
			Assert.Equal("Score: 0", p.scoreDis.Text);
			// Reading 1 here shows the count restarted at zero rather than only the label being
			// reset.
			p.btn1.Click();
			Assert.Equal("Score: 1", p.scoreDis.Text);
		}

		[Fact]
		public void RemoveTakesOutOnlyThatRowAndNextPlayerStillGoesBelow()
		{
			Player p = new Player("Ann", win);
			Player q = new Player("Bob", win);
			p.btnX.Click();
			Widget[] left = MainClass.addition.Children;
			foreach (Widget w in new Widget[] { p.btn0, p.name, p.scoreDis, p.btnC, p.btn1, p.btn2, p.btnX })
			{
				Assert.Equal(-1, System.Array.IndexOf(left, w));
			}
			Assert.NotEqual(-1, System.Array.IndexOf(left, q.name));
			Player r = new Player("Cy", win);
			// Cy lands one row below Bob even though Ann's row was freed.
			Assert.Equal(MainRun.Place(q.name)[2] + 1, MainRun.Place(r.name)[2]);
		}
	}
}
