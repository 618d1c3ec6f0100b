/*
 * Handlers for the main form's controls. Twenty-one key-press handlers share one digit filter, and
 * three owner-draw handlers share one routine that centres combo box items. Other handlers colour
 * the profit box, switch which token box and detail controls are shown, and wrap the minute and
 * hour spinners into each other. Most failures are sent through Invoke to a logger object; the
 * spinner and drawing handlers drop them silently.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Marks the key as handled, so the control drops it, unless it lies between '/' and ':'
		/// exclusive (the digits 0 to 9), is backspace or is a comma. For example 'a' is dropped,
		/// while '7' and ',' reach the text.
		/// </summary>
		private static void AllowDigitsOnly(KeyPressEventArgs e)
		{
			if ((e.KeyChar <= '/' || e.KeyChar >= ':') && e.KeyChar != '\b' && e.KeyChar != ',')
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Each Filter*KeyPress handler below only forwards to AllowDigitsOnly, so the same keys
		/// are accepted in every control wired to them.
		/// </summary>
		private void FilterEntryKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterSpinnerKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterPageKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterValueKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterCodeKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterAmountKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterRangeKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterTextKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterCountKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterIndexKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterOffsetKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterWidthKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterHeightKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterLimitKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterTotalKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterSizeKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterPriceKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterQuantityKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterRateKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterScoreKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterLevelKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterWeightKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void FilterDepthKeyPress(object sender, KeyPressEventArgs e)
		{
			AllowDigitsOnly(e);
		}

		private void UpdateProfitColor(object sender, EventArgs e)
		{
			try
			{
				// The box turns red when its text contains the string returned by
				// StringDecoder.Decode and green otherwise.
				if (MainProfitTextBox.Text.Contains(StringDecoder.Decode(",")))
				{
					MainProfitTextBox.BackColor = Color.Red;
				}
				else
				{
					MainProfitTextBox.BackColor = Color.Green;
				}
			}
			catch (Exception ex)
			{
				ParseErrorLogger logger = new ParseErrorLogger();
				logger.Error = ex;
				Invoke(new Action(logger.LogColorError));
			}
		}

		private void SwitchSourceInput(object sender, EventArgs e)
		{
			try
			{
				// PrimaryToken is copied from the chosen box only at the moment the selection
				// changes. Any index other than 0 or 1, such as -1 when nothing is selected,
				// leaves visibility and the token as they were.
				if (AccountComboBox.SelectedIndex == 0)
				{
					MainTokenTextBox.Visible = true;
					AlternateTokenTextBox.Visible = false;
					PrimaryToken = MainTokenTextBox.Text;
				}
				else if (AccountComboBox.SelectedIndex == 1)
				{
					MainTokenTextBox.Visible = false;
					AlternateTokenTextBox.Visible = true;
					PrimaryToken = AlternateTokenTextBox.Text;
				}
			}
			catch (Exception ex)
			{
				FormatErrorLogger logger = new FormatErrorLogger();
				logger.Error = ex;
				Invoke(new Action(logger.LogTokenInputError));
			}
		}

		private void SwitchDetailPanels(object sender, EventArgs e)
		{
			try
			{
				// Index 0 shows the detail spinner and combo and hides the hour and minute
				// spinners; index 1 does the reverse.
				if (ContractComboBox.SelectedIndex == 0)
				{
					HourSpinner.Visible = false;
					MinuteSpinner.Visible = false;
					DetailSpinner.Visible = true;
					DetailCombo.Visible = true;
				}
				else if (ContractComboBox.SelectedIndex == 1)
				{
					DetailSpinner.Visible = false;
					DetailCombo.Visible = false;
					HourSpinner.Visible = true;
					MinuteSpinner.Visible = true;
				}
			}
			catch (Exception ex)
			{
				ConvertErrorLogger logger = new ConvertErrorLogger();
				logger.Error = ex;
				Invoke(new Action(logger.LogDetailPanelsError));
			}
		}

		private void WrapMinuteSpinner(object sender, EventArgs e)
		{
			try
			{
				// Only the exact values -5 and 60 wrap. For example at 13:55 a step to 60 sets the
				// minutes to 0 and moves the hour to 14.
				if (MinuteSpinner.Value == -5m)
				{
					MinuteSpinner.Value = 55m;
					// DownButton and UpButton raise the hour spinner's own change event, so
					// WrapHourSpinner wraps the hour when it passes 0 or 23.
					HourSpinner.DownButton();
				}
				else if (MinuteSpinner.Value == 60m)
				{
					MinuteSpinner.Value = decimal.Zero;
					HourSpinner.UpButton();
				}
			}
			catch
			{
			}
		}

		private void WrapHourSpinner(object sender, EventArgs e)
		{
			try
			{
				// Only -1 and 24 are wrapped, to 23 and 0. The value written back matches neither
				// branch, so a change event raised by the assignment does nothing more.
				if (HourSpinner.Value == -1m)
				{
					HourSpinner.Value = 23m;
				}
				else if (HourSpinner.Value == 24m)
				{
					HourSpinner.Value = decimal.Zero;
				}
			}
			catch
			{
			}
		}

		private void RefreshOnUiThread(object sender, EventArgs e)
		{
			try
			{
				// Invoke runs ShowPrimaryDifference on the form's thread and waits; an exception
				// thrown there comes back through Invoke to the catch below.
				Invoke(new Action(ShowPrimaryDifference));
			}
			catch (Exception ex)
			{
				RefreshErrorContext context = new RefreshErrorContext();
				context.Error = ex;
				Invoke(new Action(context.LogRefreshError));
			}
		}

		private static void DrawCenteredItem(object sender, DrawItemEventArgs e)
		{
			try
			{
				ComboBox comboBox = sender as ComboBox;
				if (comboBox == null)
				{
					return;
				}
				// The background is drawn before the index check, so an item with index -1 still
				// gets its background cleared.
				e.DrawBackground();
				if (e.Index < 0)
				{
					return;
				}
				StringFormat format = new StringFormat
				{
					LineAlignment = StringAlignment.Center,
					Alignment = StringAlignment.Center
				};
				Brush brush = new SolidBrush(comboBox.ForeColor);
				// A selected item uses the system highlight text brush, so the brush made above is
				// disposed first.
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					brush.Dispose();
					brush = SystemBrushes.HighlightText;
				}
				e.Graphics.DrawString(comboBox.Items[e.Index].ToString(), comboBox.Font, brush, e.Bounds, format);
				format.Dispose();
				// The shared system brush must not be disposed; only the brush created here is
				// released.
				if (brush != SystemBrushes.HighlightText)
				{
					brush.Dispose();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// DrawComboItem, DrawComboEntry and DrawComboRow all forward to DrawCenteredItem, so every
		/// combo box wired to them draws its items the same centred way.
		/// </summary>
		private void DrawComboItem(object sender, DrawItemEventArgs e)
		{
			DrawCenteredItem(sender, e);
		}

		private void DrawComboEntry(object sender, DrawItemEventArgs e)
		{
			DrawCenteredItem(sender, e);
		}

		private void DrawComboRow(object sender, DrawItemEventArgs e)
		{
			DrawCenteredItem(sender, e);
		}
	}
}
