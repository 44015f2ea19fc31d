/*
 * Holds one bet row: whether it is on, the team names, the stake kept as text, the chosen outcome
 * and a payout. Each stored value except the payout is exposed twice: a property marked
 * Browsable(false) for code, and a DGV twin with a DisplayName that binding shows as a column.
 * Both read and write the same field, so an edit through either is seen by the other.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace ReBot_helper
{
    class BettingDetails
    {
        /// <summary>
        /// The trailing numbers are the underlying int values, and 1, X, 2 mark home, draw and
        /// away; the last three values each cover two outcomes at once.
        /// </summary>
        public enum Type
        {
            None,//0
            Home,//1 - 1
            Draw,//2 - X
            Away,//3 - 2
            HomeOrDraw,//4 - 1X
            HomeOrAway,//5 - 12
            DrawOrAway//6 - X2
        }

        bool _enabled;//Включено
        string _commands;//Названия команд
        string _bet;//Сумма ставки
        Type _result;//Результат (исход) ставки
        int _paid;//Выплата за ставку

        public BettingDetails()
        {

        }

        /// <summary>
        /// Every argument arrives as text: the flag and outcome go through ToBoolean and ToEnum
        /// here, while the stake stays unparsed until Bet is read.
        /// </summary>
        public BettingDetails(string enabled, string commands, string result, string bet)
        {
            _enabled = enabled.ToBoolean();
            _commands = commands;
            _result = result.ToEnum<Type>();
            _bet = bet;
        }

        [Browsable(false)]
        public bool Enabled
        {
            get
            {
                return _enabled;
            }

            set
            {
                _enabled = value;
            }
        }

        [DisplayName("Enabled")]
        public bool EnableDGV
        {
            get
            {
                return _enabled;
            }

            set
            {
                _enabled = value;
            }
        }

        [Browsable(false)]
        public string Commands
        {
            get
            {
                return _commands;
            }
            set
            {
                _commands = value;
            }
        }

        [DisplayName("Commands")]
        public string CommandsDGV
        {
            get
            {
                return _commands;
            }
            set
            {
                _commands = value;
            }
        }

        [Browsable(false)]
        public decimal Bet
        {
            get
            {
                // Commas become the invariant decimal separator before an invariant parse, so
                // "12,5" and "12.5" both give 12.5; text that is not a number throws.
                return decimal.Parse(_bet.Replace(",",NumberFormatInfo.InvariantInfo.NumberDecimalSeparator), CultureInfo.InvariantCulture);
            }
            set
            {
                // Writes with the current culture, which may produce a comma; the getter above
                // turns it back into a point.
                _bet = value.ToString();
            }
        }

        [DisplayName("Betting")]
        public string BetDGV
        {
            get
            {
                return _bet;
            }
            set
            {
                _bet = value;
            }
        }

        [Browsable(false)]
        public Type Result
        {
            get
            {
                return _result;
            }

            set
            {
                _result = value;
            }
        }

        [DisplayName("Result")]
        public Type ResultDGV
        {
            get
            {
                return _result;
            }

            set
            {
                _result = value;
            }
        }

        /// <summary>
        /// Neither constructor sets it, so it starts at 0, and with no attributes it shows under
        /// its own name.
        /// </summary>
        public int Paid
        {
            get
            {
                return _paid;
            }

            set
            {
                _paid = value;
            }
        }
    }
}
