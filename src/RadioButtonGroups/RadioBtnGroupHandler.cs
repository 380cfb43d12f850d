namespace TELRATEC.RadioButtonGroups
{
	/// <summary>
	/// Represents a method that handles events on RadioButtonGroup objects.
	/// </summary>
	public delegate void RadioBtnGroupHandler(
		RadioButtonGroup sender, RadioBtnGroupEventArgs e);
}
