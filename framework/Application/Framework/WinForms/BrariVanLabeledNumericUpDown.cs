namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>A number box with a caption; bind <see cref="Value"/>.</summary>
	public class BrariVanLabeledNumericUpDown : BrariVanLabeledControl
	{
		/// <summary>Raised when <see cref="Value"/> changes.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Creates the control.</summary>
		public BrariVanLabeledNumericUpDown()
			: base(new ShownNumericUpDown())
		{
			NumericUpDown.ValueChanged += delegate(object sender, EventArgs e) { if (ValueChanged != null) ValueChanged(this, e); };
		}

		private NumericUpDown NumericUpDown
		{
			get { return (NumericUpDown)Control; }
		}

		/// <summary>The number.</summary>
		[Bindable(true)]
		public decimal Value
		{
			get { return NumericUpDown.Value; }
			set { NumericUpDown.Value = Math.Max(NumericUpDown.Minimum, Math.Min(NumericUpDown.Maximum, value)); }
		}

		/// <summary>The smallest number.</summary>
		public decimal Minimum
		{
			get { return NumericUpDown.Minimum; }
			set { NumericUpDown.Minimum = value; }
		}

		/// <summary>The largest number.</summary>
		public decimal Maximum
		{
			get { return NumericUpDown.Maximum; }
			set { NumericUpDown.Maximum = value; }
		}

		/// <summary>The step of the arrows.</summary>
		public decimal Increment
		{
			get { return NumericUpDown.Increment; }
			set { NumericUpDown.Increment = value; }
		}

		/// <summary>
		/// A number box whose text, as the product's own one does, reports a change when it is first
		/// shown, once the panel holding it has bound its value.
		/// </summary>
		private sealed class ShownNumericUpDown : NumericUpDown
		{
			protected override void OnHandleCreated(EventArgs e)
			{
				base.OnHandleCreated(e);
				BeginInvoke((MethodInvoker)delegate { OnTextChanged(EventArgs.Empty); });
			}

			/// <summary>
			/// As WinForms does, ends the own text change even when the text stays the same (Mono
			/// then keeps it open and takes the next typed key for its own, so Value misses it).
			/// </summary>
			protected override void UpdateEditText()
			{
				base.UpdateEditText();
				ChangingText = false;
			}
		}
	}
}
