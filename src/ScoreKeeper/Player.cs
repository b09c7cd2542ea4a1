using Gtk;

namespace ScoreKeeper
{
	public class Player
	{
		// score keeping variables
		private int score = 0;
		/// <summary>
		/// Shared across all players and never decremented, so removing a player leaves its row
		/// empty and new players go below it.
		/// </summary>
		public static int count;
		public Button btn0, btn1, btn2, btnX, btnC;
		public Label name;
		public Label scoreDis;
		public Windu win;

		private int col = 0;

		/// <summary>
		/// Must run after the table exists; row 0 holds the entry and Add button, so the first
		/// player lands on row 1.
		/// </summary>
		public Player(string playerName, Windu root)
		{
			// keeps the window the player is shown in
			win = root; 

			// increments next row
			count++; 

			// resizes the table to hold the new row
			MainClass.addition.Resize((uint)count + 1, 7);

			// creates the labels and buttons of the row
			name = new Label(playerName);
			scoreDis = new Label("score: 0");
			// Replaces the "score: 0" text with the "Score: " form used on every later update.
			updScore();
			btn0 = new Button("-1");
			btn1 = new Button("+1");
			btn2 = new Button("+2");
			btnX = new Button("X");
			btnC = new Button("Clear");

			// event to decrement score
			btn0.Clicked += (s, ev) => {
				chnScore(-1);
			};
			// event to increment score
			btn1.Clicked += (s, ev) =>
			{
				chnScore(1);
			};
			// event to Increment score
			btn2.Clicked += (s, ev) =>
			{
				chnScore(2);
			};
			// deletes buttons and labels
			btnX.Clicked += (s, ev) =>
			{
				del();
			};
			// resets the score
			btnC.Clicked += (s,ev) =>
			{
				clear();
			};
			
			// Column order left to right: -1, name, score, Clear, +1, +2, X; col goes 0 to 6,
			// filling the table's 7 columns.
			MainClass.addition.Attach(btn0, (uint)col, (uint)col + 1, (uint)count, (uint)count + 1, AttachOptions.Shrink, AttachOptions.Shrink, 0, 0);
			col++;
			MainClass.addition.Attach(name, (uint)col, (uint)col + 1, (uint)count, (uint)count + 1, AttachOptions.Fill, AttachOptions.Shrink, 4, 0);
			col++;
			MainClass.addition.Attach(scoreDis, (uint)col, (uint)col + 1, (uint)count, (uint)count + 1, AttachOptions.Fill, AttachOptions.Shrink, 10, 0);
			col++;
			MainClass.addition.Attach(btnC, (uint)col, (uint)col + 1, (uint)count, (uint)count + 1, AttachOptions.Shrink, AttachOptions.Shrink, 0, 0);
			col++;
			MainClass.addition.Attach(btn1, (uint)col, (uint)col + 1, (uint)count, (uint)count + 1, AttachOptions.Shrink, AttachOptions.Shrink, 0, 0);
			col++;
			MainClass.addition.Attach(btn2, (uint)col, (uint)col + 1, (uint)count, (uint)count + 1, AttachOptions.Shrink, AttachOptions.Shrink, 0, 0);
			col++;
			MainClass.addition.Attach(btnX, (uint)col, (uint)col + 1, (uint)count, (uint)count + 1, AttachOptions.Shrink, AttachOptions.Shrink, 0, 0);
		
			// Widgets added after ShowAll stay hidden until shown one by one.
			btn0.Show();
			btn1.Show();
			btn2.Show();
			btnX.Show();
			btnC.Show();
			name.Show();
			scoreDis.Show();
		}

		// changes score function
		private void chnScore(int points)
		{
			score = score + points;
			updScore();
		}

		// sets scores as a 0
		private void clear()
		{
			score = 0;
			updScore();
		}

		// updates the score label
		private void updScore()
		{
			scoreDis.Text = "Score: " + score;
		}

		// removes buttons and labels once X is pushed
		private void del()
		{
			MainClass.addition.Remove(btn0);
			MainClass.addition.Remove(btn1);
			MainClass.addition.Remove(btn2);
			MainClass.addition.Remove(btnX);
			MainClass.addition.Remove(btnC);
			MainClass.addition.Remove(name);
			MainClass.addition.Remove(scoreDis);
		}

	}
}
