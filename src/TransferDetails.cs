/*
 * Holds one transfer entry: a number and a percent given as a fraction, both kept as text. The
 * typed properties are hidden from binding, and the string twins are shown for editing.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace ReBot_helper
{
	class TransferDetails
	{
		string _number;//Номер отправления
		string _percent;//Процент (от 0.00 до 1.00)

		public TransferDetails()
		{
		
		}

		public TransferDetails(string number, string percent)
		{
			_number = number;
			_percent = percent;
		}
		
		[Browsable(false)]
		public int Number
		{
			get
			{
				return Convert.ToInt32(_number);
			}
			
			set
			{
				_number = Convert.ToString(value);
			}	
		}
		
		[Browsable(false)]
		public decimal Percent
		{
			get
			{
				// Accepts either a comma or a point as the decimal mark, so "0,25" reads as 0.25;
				// the culture-dependent text written by the setter therefore parses back.
				return decimal.Parse(_percent.Replace(",",NumberFormatInfo.InvariantInfo.NumberDecimalSeparator), CultureInfo.InvariantCulture);
			}
			
			set
			{
				_percent = Convert.ToString(value);
			}	
		}
		
		[LocalizedDisplayName("Number")]
		public string NumberDGV
		{
			get
			{
				return _number;
			}
			
			set
			{
				_number = value;
			}
		}
	
		[DisplayName("Percent")]
		public string PercentDGV
		{
			get
			{
				return _percent;
			}
			
			set
			{
				_percent = value;
			}
		}	
	}
}
