/*
 * Tests the radio-button group wrapper and the dialog built on it, using real WinForms controls.
 * The group tests build a GroupBox by hand, with out-of-order tab indexes and a plain Button mixed
 * in. The dialog tests show a live form, look up its controls by name, click them with
 * PerformClick, and then read back the dialog's public properties and label texts. Each dialog is
 * created in a helper and disposed by the caller's using block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;


namespace TELRATEC.RadioButtonGroups
{
	public class RadioButtonGroupsTests
	{
		#region RadioButtonGroup

		private static RadioButton AddRadioButton(GroupBox box, int tabIndex)
		{
			RadioButton button = new RadioButton();
			button.TabIndex = tabIndex;
			box.Controls.Add(button);
			return button;
		}// AddRadioButton


		/// <summary>
		/// Radio buttons are added with tab indexes 2, 0 and 1, with a plain Button between them,
		/// so the returned array is in tab order rather than add order. Tests compare this array
		/// against group.Buttons to check that sorting happens and the Button is left out.
		/// </summary>
		private static RadioButtonGroup CreateGroup(out RadioButton[] buttons)
		{
			GroupBox box = new GroupBox();
			RadioButton third = AddRadioButton(box, 2);
			box.Controls.Add(new Button());
			RadioButton first = AddRadioButton(box, 0);
			RadioButton second = AddRadioButton(box, 1);

			buttons = new RadioButton[]{ first, second, third };
			return new RadioButtonGroup(box);
		}// CreateGroup


		[Fact]
		public void Group_TakesRadioButtonsInTabIndexOrder_AndChecksTheFirst()
		{
			RadioButton[] buttons;
			RadioButtonGroup group = CreateGroup(out buttons);

			Assert.Equal(buttons, group.Buttons);
			Assert.True(buttons[0].Checked);
			Assert.Same(buttons[0], group.Current);
			Assert.Equal(0, group.CurrentIndex);
			Assert.Throws<ArgumentNullException>(() => new RadioButtonGroup(null));

			// Both buttons share tab index 0, and the expected order is the order they were added.
			// The pre-checked button must still be reported as Current.
			GroupBox box = new GroupBox();
			RadioButton checkedFirst = AddRadioButton(box, 0);
			checkedFirst.Checked = true;
			RadioButton sameTabIndex = AddRadioButton(box, 0);
			RadioButtonGroup group2 = new RadioButtonGroup(box);
			Assert.Equal(new RadioButton[]{ checkedFirst, sameTabIndex }, group2.Buttons);
			Assert.Same(checkedFirst, group2.Current);
		}


		[Fact]
		public void Group_ChoosingAnotherButton_RaisesStateChangedOnce()
		{
			RadioButton[] buttons;
			RadioButtonGroup group = CreateGroup(out buttons);
			List<RadioBtnGroupEventArgs> raised = new List<RadioBtnGroupEventArgs>();
			group.StateChanged += (sender, e) => raised.Add(e);

			// Checking the third button also unchecks the first one through WinForms radio
			// behaviour. The test expects exactly one StateChanged event, not one for the uncheck
			// and another for the check.
			buttons[2].Checked = true;

			RadioBtnGroupEventArgs args = Assert.Single(raised);
			Assert.Same(buttons[2], args.Button);
			Assert.True(args.IsOptionSelected);
			Assert.Equal(2, args.Index);
			Assert.Same(buttons[2], group.Current);
			Assert.Equal(2, group.CurrentIndex);
			Assert.False(buttons[0].Checked);
		}


		[Fact]
		public void Group_DeselectAll_RaisesNoneSelected_OnlyWhenOneWasSelected()
		{
			RadioButton[] buttons;
			RadioButtonGroup group = CreateGroup(out buttons);
			List<RadioBtnGroupEventArgs> raised = new List<RadioBtnGroupEventArgs>();
			group.StateChanged += (sender, e) => raised.Add(e);

			group.DeselectAll();

			RadioBtnGroupEventArgs args = Assert.Single(raised);
			Assert.Null(args.Button);
			Assert.False(args.IsOptionSelected);
			// With nothing selected, both Index and CurrentIndex throw InvalidOperationException
			// instead of returning a sentinel value.
			Assert.Throws<InvalidOperationException>(() => args.Index);
			Assert.Null(group.Current);
			Assert.Throws<InvalidOperationException>(() => group.CurrentIndex);
			Assert.DoesNotContain(buttons, button => button.Checked);

			// A second DeselectAll with nothing selected must raise no event, so the list still
			// holds just the one entry.
			group.DeselectAll();
			Assert.Single(raised);
		}

		#endregion


		#region RBtnDialog

		private static RBtnDialog ShowNewDialog()
		{
			RBtnDialog dialog = new RBtnDialog();
			// Show is used rather than ShowDialog, because ShowDialog would block the test until
			// the form closed.
			dialog.Show();
			return dialog;
		}// ShowNewDialog


		private static T Find<T>(RBtnDialog dialog, string name) where T : Control
		{
			// Passing true searches nested children, so buttons inside group boxes are found.
			// Indexing with [0] throws if no control has that name.
			return (T)dialog.Controls.Find(name, true)[0];
		}// Find


		private static void Click(RBtnDialog dialog, string name)
		{
			Control control = Find<Control>(dialog, name);
			// PerformClick is declared separately on RadioButton and Button, so the control is
			// cast to whichever type it is.
			if(control is RadioButton)
				((RadioButton)control).PerformClick();
			else
				((Button)control).PerformClick();
		}// Click


		private static bool[] SizesEnabled(RBtnDialog dialog)
		{
			return new bool[]{
				Find<RadioButton>(dialog, "rBtnSmall").Enabled,
				Find<RadioButton>(dialog, "rBtnMedium").Enabled,
				Find<RadioButton>(dialog, "rBtnLarge").Enabled };
		}// SizesEnabled


		[Fact]
		public void Dialog_SizesFollowTheColor_AndEachXClearsItsGroup()
		{
			using(RBtnDialog dialog = ShowNewDialog())
			{
				Assert.Equal(ColorOption.None, dialog.SelectedColor);
				Assert.Equal(SizeOption.None, dialog.SelectedSize);
				Assert.Equal(new bool[]{ false, false, false }, SizesEnabled(dialog));

				Click(dialog, "rBtnRed");
				Assert.Equal(ColorOption.Red, dialog.SelectedColor);
				Assert.Equal(new bool[]{ true, true, true }, SizesEnabled(dialog));

				// Trace of the size rules: Red enables all sizes, Green enables Medium and Large,
				// and Blue enables only Small. Switching to Green disables Small, which also
				// unchecks it and leaves SelectedSize at None. Switching from Large to Blue ends
				// with Small selected.
				Click(dialog, "rBtnSmall");
				Click(dialog, "rBtnGreen");
				Assert.Equal(new bool[]{ false, true, true }, SizesEnabled(dialog));
				Assert.False(Find<RadioButton>(dialog, "rBtnSmall").Checked);
				Assert.Equal(SizeOption.None, dialog.SelectedSize);

				Click(dialog, "rBtnLarge");
				Click(dialog, "rBtnBlue");
				Assert.Equal(new bool[]{ true, false, false }, SizesEnabled(dialog));
				Assert.Equal(SizeOption.Small, dialog.SelectedSize);

				// Clearing the color group also clears the sizes and disables them. Clearing the
				// size group leaves the color untouched.
				Click(dialog, "btnG1Clear");
				Assert.Equal(ColorOption.None, dialog.SelectedColor);
				Assert.Equal(SizeOption.None, dialog.SelectedSize);
				Assert.Equal(new bool[]{ false, false, false }, SizesEnabled(dialog));

				Click(dialog, "rBtnRed");
				Click(dialog, "rBtnMedium");
				Click(dialog, "btnG2Clear");
				Assert.Equal(ColorOption.Red, dialog.SelectedColor);
				Assert.Equal(SizeOption.None, dialog.SelectedSize);
			}
		}


		[Fact]
		public void Dialog_InfoPanel_ShowsSelection_AndWarnsOutsideTheNewStandard()
		{
			using(RBtnDialog dialog = ShowNewDialog())
			{
				Label selected = Find<Label>(dialog, "lblSelectedInfo");
				Label remarks = Find<Label>(dialog, "lblRemarksInfo");
				// Each line has the form "Group ==> index (name)", or "None" when nothing is
				// chosen, and the lines are joined with \n.
				Assert.Equal("Color Group ==> None\nSize Group ==> None", selected.Text);

				Click(dialog, "rBtnRed");
				Click(dialog, "rBtnSmall");
				Assert.Equal("Color Group ==> 0 (Red)\nSize Group ==> 0 (Small)", selected.Text);
				// Red with Small or Large, and Green with Medium, produce a warning. An allowed
				// combination shows "...".
				Assert.Equal("The \"Small\" option for Red color"
					+ " is not in accordance with the new standard.\n", remarks.Text);

				Click(dialog, "rBtnLarge");
				Assert.StartsWith("The \"Large\" option for Red", remarks.Text);

				Click(dialog, "rBtnMedium");
				Assert.Equal("...", remarks.Text);

				Click(dialog, "rBtnGreen");
				Assert.StartsWith("The \"Medium\" option for Green", remarks.Text);

				Click(dialog, "rBtnLarge");
				Assert.Equal("...", remarks.Text);
			}
		}


		/// <summary>
		/// The dialog is returned undisposed, so the caller's using block owns it.
		/// </summary>
		private static RBtnDialog CloseOnGreenLarge(string closeButton)
		{
			RBtnDialog dialog = ShowNewDialog();
			Click(dialog, "rBtnGreen");
			Click(dialog, "rBtnLarge");
			Click(dialog, closeButton);
			return dialog;
		}// CloseOnGreenLarge


		[Fact]
		public void Dialog_OkKeepsTheChoice_CancelClearsIt()
		{
			using(RBtnDialog dialog = CloseOnGreenLarge("btnOK"))
			{
				Assert.Equal(ColorOption.Green, dialog.SelectedColor);
				Assert.Equal(SizeOption.Large, dialog.SelectedSize);
				Assert.False(dialog.IsCanceled);
			}

			// Cancel resets both selections to None and sets IsCanceled, even though Green and
			// Large were chosen first.
			using(RBtnDialog dialog = CloseOnGreenLarge("btnCancel"))
			{
				Assert.Equal(ColorOption.None, dialog.SelectedColor);
				Assert.Equal(SizeOption.None, dialog.SelectedSize);
				Assert.True(dialog.IsCanceled);
			}
		}

		#endregion

	}// RadioButtonGroupsTests
}// TELRATEC.RadioButtonGroups
