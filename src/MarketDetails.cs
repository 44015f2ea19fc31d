/*
 * Holds one started sale: its number, price and term in days, all stored as text. The int
 * properties hidden by Browsable(false) convert on every read and write. The string DGV twins
 * expose the raw text under the names Number, PriceDay and TermDays, so both views share one
 * field.
 */
using System;
using System.ComponentModel;

namespace ReBot_helper
{
    class MarketDetails
    {
        string _number;//Номер начатой продажи
        string _sum;//Цена продажи
        string _days;//Сроки продажи ставки


        public MarketDetails()
        {

        }

        public MarketDetails(string number, string sum, string days)
        {
            _number = number;
            _sum = sum;
            _days = days;
        }

        [Browsable(false)]
        public int Number
        {
            get
            {
                // Convert.ToInt32 gives 0 when the field is null and throws on text such as "5
                // days"; the Sum and Days getters behave the same way.
                return Convert.ToInt32(_number);
            }

            set
            {
                _number = Convert.ToString(value);
            }
        }

        [Browsable(false)]
        public int Sum
        {
            get
            {
                return Convert.ToInt32(_sum);
            }

            set
            {
                _sum = Convert.ToString(value);
            }
        }

        [Browsable(false)]
        public int Days
        {
            get
            {
                return Convert.ToInt32(_days);
            }

            set
            {
                _days = Convert.ToString(value);
            }
        }

        [DisplayName("Number")]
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

        /// <summary>
        /// The price is shown under the name PriceDay, yet it is the same _sum field that Sum
        /// parses.
        /// </summary>
        [DisplayName("PriceDay")]
        public string PriceDayDGV
        {
            get
            {
                return _sum;
            }

            set
            {
                _sum = value;
            }
        }

        [DisplayName("TermDays")]
        public string TermDaysDGV
        {
            get
            {
                return _days;
            }

            set
            {
                _days = value;
            }
        }
    }
}
