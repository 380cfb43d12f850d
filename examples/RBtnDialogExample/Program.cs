using System;


namespace TELRATEC.RadioButtonGroups
{
	/// <summary>
	/// Shows the RBtnDialog and writes what the caller reads from it.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment; dialogs and their controls can fail on
		/// an MTA thread.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			using(RBtnDialog dialog = new RBtnDialog())
			{
				dialog.ShowDialog();

				if(dialog.IsCanceled)
					Console.WriteLine("Canceled");
				else
					Console.WriteLine("Color: " + dialog.SelectedColor
						+ ", Size: " + dialog.SelectedSize);
			}
		}// Main
	}// Program
}// TELRATEC.RadioButtonGroups
