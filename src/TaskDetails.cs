using System;
using System.ComponentModel;

namespace ReBot_helper
{
    /// <summary>
    /// Enabled and EnabledDGV share one field, as do URL and URLAddressDGV; the grid columns in
    /// ReadControls bind the DGV names by DataPropertyName, so renaming them breaks that binding.
    /// </summary>
    class TaskDetails
    {
        bool _enabled;//Включено
        string _url;//Адрес задания
        string _seconds;//Задержка перед заданием, сек

        public TaskDetails()
        {

        }

        public TaskDetails(string enabled, string url, string seconds)
        {
            _enabled = enabled.ToBoolean();
            _url = url;
            _seconds = seconds;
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
        public bool EnabledDGV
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
        public string URL
        {
            get
            {
                return _url;
            }

            set
            {
                _url = value;
            }
        }

        [DisplayName("URL")]
        public string URLAddressDGV
        {
            get
            {
                return _url;
            }

            set
            {
                _url = value;
            }
        }

        [DisplayName("Seconds")]
        public string SecUpdateDGV
        {
            get
            {
                return _seconds;
            }

            set
            {
                _seconds = value;
            }
        }
    }
}
