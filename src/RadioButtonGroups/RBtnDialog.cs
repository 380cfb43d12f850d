/*
 * A form that lets the user pick a color and then a size, each from a group box of radio buttons
 * wrapped in a RadioButtonGroup. Each group raises StateChanged when its selection changes. The
 * color handler enables, disables or forces size buttons, and both handlers rebuild the info
 * labels through SetLabelText. The chosen values are kept in the color and size fields and read
 * through SelectedColor, SelectedSize and IsCanceled. The constructor builds the controls before
 * the groups, and subscribes each handler before clearing its group, so the first clear already
 * runs through the handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace TELRATEC.RadioButtonGroups
{
	/// <summary>
	/// Color and Size
	/// </summary>
	public enum ColorOption
	{
		/// <summary>
		/// The color handler casts a group button index straight to this enum, so Red, Green and
		/// Blue must match the TabIndex order of their buttons, 0 to 2.
		/// </summary>
		Red, Green, Blue, None
	}

	
	/// <summary>
	/// Color and Size
	/// </summary>
	public enum SizeOption
	{
		/// <summary>
		/// Small, Medium and Large are indices 0, 1 and 2 of the size group, and the color handler
		/// indexes Buttons with these values.
		/// </summary>
		Small, Medium, Large, None
	}


	/// <summary>
	/// Example of a dialog box with 2 radio button groups.
	/// </summary>
	public class RBtnDialog : Form
	{
		#region private defs

		private System.Windows.Forms.GroupBox groupBoxColors;
		private System.Windows.Forms.RadioButton rBtnBlue;
		private System.Windows.Forms.RadioButton rBtnGreen;
		private System.Windows.Forms.RadioButton rBtnRed;
		private System.Windows.Forms.GroupBox groupBoxSizes;
		private System.Windows.Forms.RadioButton rBtnLarge;
		private System.Windows.Forms.RadioButton rBtnMedium;
		private System.Windows.Forms.RadioButton rBtnSmall;
		private System.Windows.Forms.GroupBox groupBoxInfo;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnG1Clear;
        private System.Windows.Forms.Button btnG2Clear;
		private System.Windows.Forms.Label lblRemarksInfo;
		private System.Windows.Forms.Label lblRemarks;
		private System.Windows.Forms.Label lblSelectedInfo;
		private System.Windows.Forms.Label lblSelected;
		private System.Windows.Forms.ToolTip toolTip1;

		private RadioButtonGroup rBtnColorGroup = null;
        private RadioButtonGroup rBtnSizeGroup = null;

		/// <summary>
		/// These fields hold the result and change only in the StateChanged handlers and Cancel;
		/// each is None whenever its group has nothing checked.
		/// </summary>
		private ColorOption color = ColorOption.None;
		private SizeOption size = SizeOption.None;
		private bool isCanceled = false;

		private System.ComponentModel.IContainer components = null;

		#endregion


		#region ctor, properties

		public RBtnDialog()
		{
			InitializeComponent();

			rBtnColorGroup = new RadioButtonGroup(groupBoxColors);
			rBtnSizeGroup = new RadioButtonGroup(groupBoxSizes);

			rBtnColorGroup.StateChanged += new RadioBtnGroupHandler(rBtnColorGroup_StateChanged);
			// Each RadioButtonGroup checks its first button when built. This clear unchecks Red,
			// and through the handler sets color to None, disables every size button and clears
			// Small, so the form opens with nothing selected.
			rBtnColorGroup.DeselectAll();

			rBtnSizeGroup.StateChanged += new RadioBtnGroupHandler(rBtnSizeGroup_StateChanged);
            // The color handler has already cleared the size group, so this call finds no current
            // button and raises nothing.
            rBtnSizeGroup.DeselectAll();

			// Esc clicks btnCancel and Enter clicks btnOK, so both keys run the same Click
			// handlers.
			CancelButton = btnCancel;
			AcceptButton = btnOK;
		}// RBtnDialog  ctor


		public ColorOption SelectedColor
		{
			get{ return color; }
		}// SelectedColor prop


		public SizeOption SelectedSize
		{
			get{ return size; }
		}// SelectedSize prop


		public bool IsCanceled
		{
			get{ return isCanceled; }
		}// IsCanceled prop

		#endregion

		protected override void OnShown(EventArgs e)
		{
			base.OnShown (e);

			// The OK button gets the focus only *after*
			// base.OnShown has been called.

			btnOK.Focus();
		}// OnShown


		#region Group State Changed events

		private void rBtnColorGroup_StateChanged(
			RadioButtonGroup sender, RadioBtnGroupEventArgs e)
		{
			// Index throws when nothing is selected, so it is read only in the else branch.
			if(e.IsOptionSelected == false)
			{
				foreach(RadioButton button in rBtnSizeGroup.Buttons)
					button.Enabled = false;

				color = ColorOption.None;
				
				// reset the size group to none too
				rBtnSizeGroup.DeselectAll();
			}
			else
			{
				// Example: checking Green gives index 1, which casts to ColorOption.Green.
				color = (ColorOption)e.Index;

				foreach(RadioButton button in rBtnSizeGroup.Buttons)
					button.Enabled = true;
				
				// disable other options on the size button group
				if(e.Index == (int)ColorOption.Green)
				{
					// Green rules out Small; a checked Small is cleared so a disabled button is
					// never left selected.
					rBtnSizeGroup.Buttons[(int)SizeOption.Small].Enabled = false;
					if(rBtnSizeGroup.Buttons[(int)SizeOption.Small].Checked)
						rBtnSizeGroup.DeselectAll();
				}
				else if(e.Index == (int)ColorOption.Blue)
				{
					rBtnSizeGroup.Buttons[(int)SizeOption.Medium].Enabled = false;
					rBtnSizeGroup.Buttons[(int)SizeOption.Large].Enabled = false;
					// Blue allows only Small. Checking it fires the size group's CheckedChanged,
					// so the size handler sets size to Small.
					rBtnSizeGroup.Buttons[(int)SizeOption.Small].Checked = true;
				}
			}

			SetLabelText();
		}// rBtnColorGroup_StateChanged


		private void rBtnSizeGroup_StateChanged(
			RadioButtonGroup sender, RadioBtnGroupEventArgs e)
		{
			// SetLabelText reads the groups, not the size field, so calling it first still shows
			// the new state.
			SetLabelText();

			if(e.IsOptionSelected)
				size = (SizeOption)e.Index;
			else
				size = SizeOption.None;
		}// rBtnSizeGroup_StateChanged


		private void btnOK_Click(object sender, EventArgs e)
		{
			Close();
		}// btnOK_Click


		/// <summary>
		/// IsCanceled becomes true only here; OK closes with the fields as the handlers left them.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			color = ColorOption.None;
			size = SizeOption.None;
			isCanceled = true;
			Close();
		}// btnCancel_Click


		private void btnG1Clear_Click(object sender, EventArgs e)
		{
			rBtnColorGroup.DeselectAll();
		}// btnG1Clear_Click


		private void btnG2Clear_Click(object sender, EventArgs e)
		{
			rBtnSizeGroup.DeselectAll();
		}// btnG2Clear_Click

		#endregion


		#region private methods

		private void SetLabelText()
		{
			// "Selected:" info

			lblSelectedInfo.Text = "Color Group ==> ";

			// CurrentIndex throws when Current is null, so each index read sits behind a null
			// check.
			if(rBtnColorGroup.Current != null)
				lblSelectedInfo.Text += rBtnColorGroup.CurrentIndex
					+ " (" + rBtnColorGroup.Current.Text + ")\n";
			else
				lblSelectedInfo.Text += "None\n";

			
			lblSelectedInfo.Text += "Size Group ==> ";

			if(rBtnSizeGroup.Current != null)
				lblSelectedInfo.Text += rBtnSizeGroup.CurrentIndex
					+ " (" + rBtnSizeGroup.Current.Text + ")";
			else
				lblSelectedInfo.Text += "None";

			
			// "Remarks:" info
			
			lblRemarksInfo.Text = "...";

			// A size is checked only while a color is, because clearing the color also clears the
			// sizes, so the color reads below have a current button. Example: Red with Large, or
			// Green with Medium, yields the remark, and other pairs leave "...".
			if(rBtnSizeGroup.Current != null)
			{
				if(rBtnColorGroup.CurrentIndex == (int)ColorOption.Red
					&& (rBtnSizeGroup.CurrentIndex == (int)SizeOption.Small
					|| rBtnSizeGroup.CurrentIndex == (int)SizeOption.Large))
					lblRemarksInfo.Text = "The \"" + rBtnSizeGroup.Current.Text +
						"\" option for " + rBtnColorGroup.Current.Text +
						" color is not in accordance with the new standard.\n";

				if(rBtnColorGroup.CurrentIndex == (int)ColorOption.Green
					&& rBtnSizeGroup.CurrentIndex == (int)SizeOption.Medium)
					lblRemarksInfo.Text = "The \"" + rBtnSizeGroup.Current.Text +
						"\" option for " + rBtnColorGroup.Current.Text +
						" color is not in accordance with the new standard.\n";
			}
		}// SetLabelText
		
		#endregion


		#region IDisposable member

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}// Dispose

		#endregion


		#region Windows Form Designer generated code

		/// <summary>
		/// This must run before the RadioButtonGroup objects are made, since they scan each box's
		/// Controls for radio buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxColors = new System.Windows.Forms.GroupBox();
			this.btnG1Clear = new System.Windows.Forms.Button();
			this.rBtnBlue = new System.Windows.Forms.RadioButton();
			this.rBtnGreen = new System.Windows.Forms.RadioButton();
			this.rBtnRed = new System.Windows.Forms.RadioButton();
			this.groupBoxSizes = new System.Windows.Forms.GroupBox();
			this.btnG2Clear = new System.Windows.Forms.Button();
			this.rBtnLarge = new System.Windows.Forms.RadioButton();
			this.rBtnMedium = new System.Windows.Forms.RadioButton();
			this.rBtnSmall = new System.Windows.Forms.RadioButton();
			this.groupBoxInfo = new System.Windows.Forms.GroupBox();
			this.lblRemarksInfo = new System.Windows.Forms.Label();
			this.lblRemarks = new System.Windows.Forms.Label();
			this.lblSelectedInfo = new System.Windows.Forms.Label();
			this.lblSelected = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxColors.SuspendLayout();
			this.groupBoxSizes.SuspendLayout();
			this.groupBoxInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxColors
			// 
			this.groupBoxColors.Controls.Add(this.btnG1Clear);
			this.groupBoxColors.Controls.Add(this.rBtnBlue);
			this.groupBoxColors.Controls.Add(this.rBtnGreen);
			this.groupBoxColors.Controls.Add(this.rBtnRed);
			this.groupBoxColors.Location = new System.Drawing.Point(12, 12);
			this.groupBoxColors.Name = "groupBoxColors";
			this.groupBoxColors.Size = new System.Drawing.Size(198, 110);
			this.groupBoxColors.TabIndex = 0;
			this.groupBoxColors.TabStop = false;
			this.groupBoxColors.Text = "Color";
			// 
			// btnG1Clear
			// 
			this.btnG1Clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnG1Clear.Location = new System.Drawing.Point(169, 81);
			this.btnG1Clear.Name = "btnG1Clear";
			this.btnG1Clear.Size = new System.Drawing.Size(23, 23);
			this.btnG1Clear.TabIndex = 3;
			this.btnG1Clear.Text = "X";
			this.toolTip1.SetToolTip(this.btnG1Clear, "Clear Selection");
			this.btnG1Clear.UseVisualStyleBackColor = true;
			this.btnG1Clear.Click += new System.EventHandler(this.btnG1Clear_Click);
			// 
			// rBtnBlue
			// 
			this.rBtnBlue.AutoSize = true;
			this.rBtnBlue.Location = new System.Drawing.Point(6, 73);
			this.rBtnBlue.Name = "rBtnBlue";
			this.rBtnBlue.Size = new System.Drawing.Size(46, 17);
			this.rBtnBlue.TabIndex = 2;
			this.rBtnBlue.TabStop = true;
			this.rBtnBlue.Text = "Blue";
			this.rBtnBlue.UseVisualStyleBackColor = true;
			// 
			// rBtnGreen
			// 
			this.rBtnGreen.AutoSize = true;
			this.rBtnGreen.Location = new System.Drawing.Point(6, 49);
			this.rBtnGreen.Name = "rBtnGreen";
			this.rBtnGreen.Size = new System.Drawing.Size(54, 17);
			this.rBtnGreen.TabIndex = 1;
			this.rBtnGreen.TabStop = true;
			this.rBtnGreen.Text = "Green";
			this.rBtnGreen.UseVisualStyleBackColor = true;
			// 
			// rBtnRed
			// 
			this.rBtnRed.AutoSize = true;
			this.rBtnRed.Location = new System.Drawing.Point(6, 25);
			this.rBtnRed.Name = "rBtnRed";
			this.rBtnRed.Size = new System.Drawing.Size(45, 17);
			this.rBtnRed.TabIndex = 0;
			this.rBtnRed.TabStop = true;
			this.rBtnRed.Text = "Red";
			this.rBtnRed.UseVisualStyleBackColor = true;
			// 
			// groupBoxSizes
			// 
			this.groupBoxSizes.Controls.Add(this.btnG2Clear);
			this.groupBoxSizes.Controls.Add(this.rBtnLarge);
			this.groupBoxSizes.Controls.Add(this.rBtnMedium);
			this.groupBoxSizes.Controls.Add(this.rBtnSmall);
			this.groupBoxSizes.Location = new System.Drawing.Point(12, 137);
			this.groupBoxSizes.Name = "groupBoxSizes";
			this.groupBoxSizes.Size = new System.Drawing.Size(198, 110);
			this.groupBoxSizes.TabIndex = 1;
			this.groupBoxSizes.TabStop = false;
			this.groupBoxSizes.Text = "Size";
			// 
			// btnG2Clear
			// 
			this.btnG2Clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnG2Clear.Location = new System.Drawing.Point(169, 81);
			this.btnG2Clear.Name = "btnG2Clear";
			this.btnG2Clear.Size = new System.Drawing.Size(23, 23);
			this.btnG2Clear.TabIndex = 3;
			this.btnG2Clear.Text = "X";
			this.toolTip1.SetToolTip(this.btnG2Clear, "Clear Selection");
			this.btnG2Clear.UseVisualStyleBackColor = true;
			this.btnG2Clear.Click += new System.EventHandler(this.btnG2Clear_Click);
			// 
			// rBtnLarge
			// 
			this.rBtnLarge.AutoSize = true;
			this.rBtnLarge.Location = new System.Drawing.Point(6, 73);
			this.rBtnLarge.Name = "rBtnLarge";
			this.rBtnLarge.Size = new System.Drawing.Size(52, 17);
			this.rBtnLarge.TabIndex = 2;
			this.rBtnLarge.TabStop = true;
			this.rBtnLarge.Text = "Large";
			this.rBtnLarge.UseVisualStyleBackColor = true;
			// 
			// rBtnMedium
			// 
			this.rBtnMedium.AutoSize = true;
			this.rBtnMedium.Location = new System.Drawing.Point(6, 49);
			this.rBtnMedium.Name = "rBtnMedium";
			this.rBtnMedium.Size = new System.Drawing.Size(62, 17);
			this.rBtnMedium.TabIndex = 1;
			this.rBtnMedium.TabStop = true;
			this.rBtnMedium.Text = "Medium";
			this.rBtnMedium.UseVisualStyleBackColor = true;
			// 
			// rBtnSmall
			// 
			this.rBtnSmall.AutoSize = true;
			this.rBtnSmall.Location = new System.Drawing.Point(6, 25);
			this.rBtnSmall.Name = "rBtnSmall";
			this.rBtnSmall.Size = new System.Drawing.Size(50, 17);
			this.rBtnSmall.TabIndex = 0;
			this.rBtnSmall.TabStop = true;
			this.rBtnSmall.Text = "Small";
			this.rBtnSmall.UseVisualStyleBackColor = true;
			// 
			// groupBoxInfo
			// 
			this.groupBoxInfo.Controls.Add(this.lblRemarksInfo);
			this.groupBoxInfo.Controls.Add(this.lblRemarks);
			this.groupBoxInfo.Controls.Add(this.lblSelectedInfo);
			this.groupBoxInfo.Controls.Add(this.lblSelected);
			this.groupBoxInfo.Location = new System.Drawing.Point(216, 12);
			this.groupBoxInfo.Name = "groupBoxInfo";
			this.groupBoxInfo.Size = new System.Drawing.Size(280, 234);
			this.groupBoxInfo.TabIndex = 2;
			this.groupBoxInfo.TabStop = false;
			this.groupBoxInfo.Text = "Info";
			// 
			// lblRemarksInfo
			// 
			this.lblRemarksInfo.AutoSize = true;
			this.lblRemarksInfo.Location = new System.Drawing.Point(66, 150);
			this.lblRemarksInfo.MaximumSize = new System.Drawing.Size(208, 73);
			this.lblRemarksInfo.Name = "lblRemarksInfo";
			this.lblRemarksInfo.Size = new System.Drawing.Size(16, 13);
			this.lblRemarksInfo.TabIndex = 3;
			this.lblRemarksInfo.Text = "...";
			// 
			// lblRemarks
			// 
			this.lblRemarks.AutoSize = true;
			this.lblRemarks.Location = new System.Drawing.Point(7, 150);
			this.lblRemarks.Name = "lblRemarks";
			this.lblRemarks.Size = new System.Drawing.Size(52, 13);
			this.lblRemarks.TabIndex = 2;
			this.lblRemarks.Text = "Remarks:";
			// 
			// lblSelectedInfo
			// 
			this.lblSelectedInfo.AutoSize = true;
			this.lblSelectedInfo.Location = new System.Drawing.Point(66, 37);
			this.lblSelectedInfo.MaximumSize = new System.Drawing.Size(208, 73);
			this.lblSelectedInfo.Name = "lblSelectedInfo";
			this.lblSelectedInfo.Size = new System.Drawing.Size(33, 13);
			this.lblSelectedInfo.TabIndex = 1;
			this.lblSelectedInfo.Text = "None";
			// 
			// lblSelected
			// 
			this.lblSelected.AutoSize = true;
			this.lblSelected.Location = new System.Drawing.Point(7, 37);
			this.lblSelected.Name = "lblSelected";
			this.lblSelected.Size = new System.Drawing.Size(52, 13);
			this.lblSelected.TabIndex = 0;
			this.lblSelected.Text = "Selected:";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(365, 253);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(130, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(260, 253);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(99, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// RBtnDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(508, 289);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBoxInfo);
			this.Controls.Add(this.groupBoxSizes);
			this.Controls.Add(this.groupBoxColors);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "RBtnDialog";
			this.Text = "Form1";
			this.groupBoxColors.ResumeLayout(false);
			this.groupBoxColors.PerformLayout();
			this.groupBoxSizes.ResumeLayout(false);
			this.groupBoxSizes.PerformLayout();
			this.groupBoxInfo.ResumeLayout(false);
			this.groupBoxInfo.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

	}// RBtnDialog
}// TELRATEC.RadioButtonGroups
