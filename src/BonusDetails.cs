/*
 * Plain holder for a bet's number, its ID and its list of bonuses, kept as strings with no parsing
 * or checks.
 */
namespace ReBot_helper
{
    class BonusDetails
    {
        string _number;//Номер ставки
        string _id;//ID ставки
        string[] _bonuses;//Список бонусов

        public BonusDetails()
        {

        }

        public string Number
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

        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Returns and stores the array itself, so element changes made through either side are
        /// shared.
        /// </summary>
        public string[] Bonuses
        {
            get
            {
                return _bonuses;
            }
            set
            {
                _bonuses = value;
            }
        }

    }
}
