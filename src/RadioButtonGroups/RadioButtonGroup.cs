using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace TELRATEC.RadioButtonGroups
{
	/// <summary>
	/// Represents a group of radio buttons.
	/// </summary>
	public class RadioButtonGroup
	{
		#region Private fields

		private List<RadioButton> buttons = new List<RadioButton>();

		private RadioButton current = null;

		#endregion


		#region Ctor, properties

		/// <summary>
		/// Initializes a new instance of the RadioButtonGroup class.
		/// </summary>
		/// <param name="container">The container of radio buttons.</param>
		/// <exception cref="ArgumentNullException">
		/// If the container is null.
		/// </exception>
		public RadioButtonGroup(Control container)
		{
			if(container == null)
				throw new ArgumentNullException("container");
			
			// It is important to add the radio buttons by their TabIndex
			// (the order that they are displayed and tabbed will be OK).
			// We will sort them by TabIndex; equal ones keep their order:
			List<RadioButton> tempList
				= new List<RadioButton>();

			// Only direct children of the container are taken; radio buttons nested inside other
			// controls are skipped.
			for(int i = 0; i < container.Controls.Count; i++)
			{
				RadioButton curRadioButton
					= (container.Controls[i] as RadioButton);

				// Do not forget to use "as" instead of "is"!
				// It will automatically check and convert, and throw no exception.
				if(curRadioButton != null)
				{
					// You need to make sure that AutoCheck==true on input radio buttons:
					curRadioButton.AutoCheck = true;

					// We need to track the current state on the buttons:
					curRadioButton.CheckedChanged
						+= new EventHandler(Group_CheckedChanged);

					// while we're checking, we can also add them to the list
					tempList.Add(curRadioButton);
				}
			}
			// Now TABing will be OK, and we will use this.Buttons to get the new
			// radio buttons list (see the "Buttons" property):
			buttons.AddRange(tempList.OrderBy(rBtn => rBtn.TabIndex));

			// Select the button with TabIndex==Min(TabIndex)
			// (if it is already checked, no CheckedChanged sets "current"):
			if(buttons.Count > 0)
			{
				// No StateChanged handler can be attached yet, so this initial selection is never
				// reported.
				buttons[0].Checked = true;
				current = buttons[0];
			}
		}// RadioButtonGroup  ctor


		/// <summary>
		/// The radio button that is currently selected.
		/// </summary>
		/// <remarks>
		/// It is null when none of the radio buttons is selected.
		/// </remarks>
		public RadioButton Current
		{
			get{ return current; }
		}// Current prop


		/// <summary>
		/// The index of the current button.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// If none was selected when the getter of this property was called.
		/// </exception>
		/// <remarks>
		/// Always should return 0 or positive integer.
		/// </remarks>
		public int CurrentIndex
		{
			get
			{
				if(this.current == null)
					throw new InvalidOperationException(
						"None of the radio buttons is selected!" +
						" Always check if the Current property is null.");

				// current is always one of this group's buttons, so this never returns -1 here.
				return buttons.IndexOf(current);
			}
		}// CurrentIndex prop


		/// <summary>
		/// Gets the radio buttons array.
		/// </summary>
		public RadioButton[] Buttons
		{
			// Returns a new array on each call; reordering or replacing its entries does not
			// change the group.
			get{ return buttons.ToArray(); }
		}// Buttons prop

		#endregion


		#region Public methods

		/// <summary>
		/// Sets each radio button to unchecked.
		/// </summary>
		public void DeselectAll()
		{
			// Does nothing, and raises nothing, when no button is selected.
			if(this.current != null)
			{
				// The CheckedChanged this triggers clears current but raises nothing, so the
				// none-selected event is raised explicitly below.
				this.current.Checked = false;
				OnStateChanged(RadioBtnGroupEventArgs.CreateForNoneSelected());
			}
		}// DeselectAll

		#endregion


		#region Implementing "RadioButtonGroup.StateChanged"

		private RadioBtnGroupHandler stateChanged = null;

		/// <summary>
		/// Notifies that the current radio button has changed.
		/// </summary>
		public event RadioBtnGroupHandler StateChanged
		{
			add{ stateChanged += value; }
			remove{ stateChanged -= value; } 
		}// StateChanged event

		private void OnStateChanged(RadioBtnGroupEventArgs e)
		{
			// With no subscribers, the event is simply not raised.
			if(stateChanged != null)
				stateChanged(this, e);
		}// OnStateChanged

		#endregion


		#region Set "current" and raise "StateChanged" when a button is checked

		private void Group_CheckedChanged(object sender, EventArgs e)
		{
			// Every change, including the uncheck of the previously selected button, clears
			// current first. Only a newly checked sender sets it and raises StateChanged.
			current = null;
			RadioButton rBtn = (RadioButton)sender;
			
			// get and set 'current'
			if(rBtn.Checked)
			{
				current = rBtn;
				
				OnStateChanged(
					RadioBtnGroupEventArgs.CreateFromGroup(this));
			}
		}// Group_CheckedChanged

		#endregion

	}// RadioButtonGroup
}// TELRATEC.RadioButtonGroups
