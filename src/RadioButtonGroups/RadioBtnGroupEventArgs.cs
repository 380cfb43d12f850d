using System;
using System.Windows.Forms;


namespace TELRATEC.RadioButtonGroups
{
	/// <summary>
	/// Represents the event arguments of RadioBtnGroupHandler.
	/// </summary>
	public class RadioBtnGroupEventArgs : EventArgs
	{
		/// <summary>
		/// These defaults are the "none selected" state that CreateForNoneSelected returns
		/// unchanged.
		/// </summary>
		private RadioButton button = null;
		private int index = 0;
		private bool isOptionSelected = false;


		#region Ctor, factories
		
		// factories instead of ctors
		
		private RadioBtnGroupEventArgs()
		{
			// do nothing, its a factory type
		}// RadioBtnGroupEventArgs  ctor

		
		/// <summary>
		/// Initializes a new instance of the RadioBtnGroupEventArgs class,
		/// setting the properties to represent the fact that no option is selected.
		/// </summary>
		public static RadioBtnGroupEventArgs CreateForNoneSelected()
		{
			return new RadioBtnGroupEventArgs();
		}// CreateForNoneSelected factory
		
		
		/// <summary>
		/// Initializes a new instance of the RadioBtnGroupEventArgs class,
		/// setting the properties to represent the current state of a group.
		/// </summary>
		public static RadioBtnGroupEventArgs CreateFromGroup(RadioButtonGroup group)
		{
			RadioBtnGroupEventArgs ret = new RadioBtnGroupEventArgs();
			
			// When nothing is selected, index stays 0 and IsOptionSelected stays false, so Index
			// throws instead of reporting the first button.
			ret.button = group.Current;
			
			// we's to be careful, oh yeah!
			if(ret.button != null)
			{
				// This is read only inside the null check, since CurrentIndex throws when Current
				// is null.
				ret.index = group.CurrentIndex;
				ret.isOptionSelected = true;
			}

			return ret;
		}// CreateFromGroup factory

		#endregion


		#region Properties

		/// <summary>
		/// Gets the radio button that is currently selected.
		/// </summary>
		/// <remarks>
		/// When this property is null, it means that the user
		/// has deselected all the radio buttons in the group.
		/// </remarks>
		public RadioButton Button
		{
			get{ return button; }
		}// Button prop
		
		
		/// <summary>
		/// Gets whether any radio button is selected or not.
		/// </summary>
		public bool IsOptionSelected
		{
			get{ return isOptionSelected; }
		}// IsOptionSelected prop


		/// <summary>
		/// Gets the zero-based index of the button that is currently selected.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// When none of the radio buttons is selected.
		/// </exception>
		public int Index
		{
			get
			{
				// Index 0 alone cannot tell "first button" from "none", hence the guard.
				if(this.isOptionSelected == false)
					throw new InvalidOperationException(
						"None of the radio buttons is selected!" +
						" Always check if IsOptionSelected==false" +
						" or if Button==null.");

				return index;
			}
		}// Index prop
		
		#endregion

	}// RadioBtnGroupEventArgs
}// TELRATEC.RadioButtonGroups
