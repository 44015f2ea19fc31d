/*
 * Declares the shared types of the ReBot form. Thin static wrappers take an untyped object, cast
 * it to a Windows Forms type and set or call one member on it. A PlayerInfo record carries
 * comparers that fit Comparison<PlayerInfo>, and there is a reflection workaround for the
 * NotifyIcon tooltip length, plus small enums, delegates and key/value holders. The directional
 * comparers read the static order field, so a caller sets order before sorting, and every
 * comparison in that sort then uses one direction.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ReBot_helper
{
    public partial class ReBot : Form {
        /// <summary>
        /// Each wrapper casts its object argument to the needed type; an argument of any other type
        /// throws InvalidCastException instead of being skipped.
        /// </summary>
        internal static void SetFileDialogFileName(object dialog, object fileName) {
            ((FileDialog)dialog).FileName = (string)fileName;
        }
        internal static void SetAutoScaleMode(object control, AutoScaleMode mode) {
            ((ContainerControl)control).AutoScaleMode = mode;
        }
        internal static void SetClientSize(object form, Size size) {
            ((Form)form).ClientSize = size;
        }
        /// <summary>
        /// Returns the child control collection typed only as object, so a caller must cast it back
        /// before adding or enumerating controls.
        /// </summary>
        internal static object GetControls(object control) {
            return ((Control)control).Controls;
        }
        internal static void AddFormClosingHandler(object form, object handler) {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }
        /// <summary>
        /// With performLayout true, pending layout requests are applied at once; with false, they
        /// wait for a later layout pass such as PerformControlLayout.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout) {
            ((Control)control).ResumeLayout(performLayout);
        }
        internal static void PerformControlLayout(object control) {
            ((Control)control).PerformLayout();
        }
        /// <summary>
        /// The component must implement ISupportInitialize; EndInit closes a BeginInit on the same
        /// component.
        /// </summary>
        internal static void EndComponentInit(object component) {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }
        /// <summary>
        /// A value type, so a PlayerInfo taken from a list or passed to a comparer is a copy, and
        /// changing a field on that copy leaves the stored element unchanged.
        /// </summary>
        internal struct PlayerInfo : IComparable<PlayerInfo>
        {
            /// <summary>
            /// Static, so one sort direction is shared by every PlayerInfo comparer and every sort
            /// that uses them; it is read on each comparison.
            /// </summary>
            public static SortOrder order;

            public int Number;
            public string Surname;
            public string ID;
            public bool NotAvailable;
            public bool OnTransfer;
            public bool OnMarket;
            public bool WithoutBonuses;
            public string Position;
            public string Combination;
            public int Age;
            public int Skill;
            public int Hits;
            public int Power;
            public int Morale;
            public int Talent;
            public string Pos;
            public int BuilderLine;

            public bool IsMainTeam;
            public bool IsReserve;
            /// <summary>
            /// Scaled by a per-comparer weight and folded into the sort key, so a larger Prioritet
            /// moves a player toward the front in both directions.
            /// </summary>
            public sbyte Prioritet;

            public int CompareTo(PlayerInfo other)
            {
                // Orders by Surname alone with string.CompareTo, which is culture-sensitive; the
                // Surname of the instance being compared must not be null.
                return this.Surname.CompareTo(other.Surname);
            }

            /// <summary>
            /// Always ascending by Number, ignoring both order and Prioritet.
            /// </summary>
            public static int ByNumberAll(PlayerInfo player1, PlayerInfo player2)
            {
                return player1.Number.CompareTo(player2.Number);
            }

            /// <summary>
            /// Example: Power 50 with Prioritet 1 against Power 200 with Prioritet 0. Ascending
            /// gives 50-300=-250 versus 200, descending gives 350 versus 200, so the prioritised
            /// player comes first either way.
            /// </summary>
            public static int ByPower(PlayerInfo player1, PlayerInfo player2)
            {
                int player1Direction;
                int player1Power;
                int player2Power;

                if (order == SortOrder.Ascending)
                    player1Direction = -1;
                else
                    player1Direction = 1;

                // Direction is -1 for ascending and +1 otherwise. That sign makes the Prioritet
                // bonus push toward the front for whichever way the comparison below runs.
                player1Power = player1.Power + 300 * player1.Prioritet * player1Direction;

                player2Power = player2.Power + 300 * player2.Prioritet * player1Direction;

                // Any order other than Ascending, including None, sorts descending.
                if (order == SortOrder.Ascending)
                    return player1Power.CompareTo(player2Power);
                else
                    return player2Power.CompareTo(player1Power);
            }


            /// <summary>
            /// Uses the same scheme as ByPower with weight 300, so Prioritet overrides Skill only
            /// when the Skill gap is below 300 per priority step.
            /// </summary>
            public static int BySkill(PlayerInfo player1, PlayerInfo player2)
            {
                int player1Direction;
                int player1Skill;
                int player2Skill;

                if (order == SortOrder.Ascending)
                    player1Direction = -1;
                else
                    player1Direction = 1;

                player1Skill = player1.Skill + 300 * player1.Prioritet * player1Direction;

                player2Skill = player2.Skill + 300 * player2.Prioritet * player1Direction;

                if (order == SortOrder.Ascending)
                    return player1Skill.CompareTo(player2Skill);
                else
                    return player2Skill.CompareTo(player1Skill);
            }


            /// <summary>
            /// Weight 200: one Prioritet step outranks any Hits gap smaller than 200.
            /// </summary>
            public static int ByHits(PlayerInfo player1, PlayerInfo player2)
            {
                int player1Direction;
                int player1Hits;
                int player2Hits;

                if (order == SortOrder.Ascending)
                    player1Direction = -1;
                else
                    player1Direction = 1;

                player1Hits = player1.Hits + 200 * player1.Prioritet * player1Direction;

                player2Hits = player2.Hits + 200 * player2.Prioritet * player1Direction;

                if (order == SortOrder.Ascending)
                    return player1Hits.CompareTo(player2Hits);
                else
                    return player2Hits.CompareTo(player1Hits);
            }


            /// <summary>
            /// Weight 100 on Age. Example, ascending: ages 30 and 20 with Prioritet 1 and 0 become
            /// -70 and 20, so the older prioritised player is first.
            /// </summary>
            public static int ByAge(PlayerInfo player1, PlayerInfo player2)
            {
                int player1Direction;
                int player1Age;
                int player2Age;

                if (order == SortOrder.Ascending)
                    player1Direction = -1;
                else
                    player1Direction = 1;

                player1Age = player1.Age + 100 * player1.Prioritet * player1Direction;

                player2Age = player2.Age + 100 * player2.Prioritet * player1Direction;

                if (order == SortOrder.Ascending)
                    return player1Age.CompareTo(player2Age);
                else
                    return player2Age.CompareTo(player1Age);
            }


            /// <summary>
            /// Weight 30: Morale gaps of 30 or more still override a single Prioritet step.
            /// </summary>
            public static int ByMorale(PlayerInfo player1, PlayerInfo player2)
            {
                int player1Direction;
                int player1Morale;
                int player2Morale;

                if (order == SortOrder.Ascending)
                    player1Direction = -1;
                else
                    player1Direction = 1;

                player1Morale = player1.Morale + 30 * player1.Prioritet * player1Direction;

                player2Morale = player2.Morale + 30 * player2.Prioritet * player1Direction;

                if (order == SortOrder.Ascending)
                    return player1Morale.CompareTo(player2Morale);
                else
                    return player2Morale.CompareTo(player1Morale);
            }


            /// <summary>
            /// Smallest weight, 10. A Talent gap of 10 or more outranks one Prioritet step.
            /// </summary>
            public static int ByTalent(PlayerInfo player1, PlayerInfo player2)
            {
                int player1Direction;
                int player1Talent;
                int player2Talent;

                if (order == SortOrder.Ascending)
                    player1Direction = -1;
                else
                    player1Direction = 1;

                player1Talent = player1.Talent + 10 * player1.Prioritet * player1Direction;

                player2Talent = player2.Talent + 10 * player2.Prioritet * player1Direction;

                if (order == SortOrder.Ascending)
                    return player1Talent.CompareTo(player2Talent);
                else
                    return player2Talent.CompareTo(player1Talent);
            }


            /// <summary>
            /// Weight 100, unlike ByNumberAll, which ignores Prioritet and order.
            /// </summary>
            public static int ByNumber(PlayerInfo player1, PlayerInfo player2)
            {
                int player1Direction;
                int player1Number;
                int player2Number;

                if (order == SortOrder.Ascending)
                    player1Direction = -1;
                else
                    player1Direction = 1;

                player1Number = player1.Number + 100 * player1.Prioritet * player1Direction;

                player2Number = player2.Number + 100 * player2.Prioritet * player1Direction;

                if (order == SortOrder.Ascending)
                    return player1Number.CompareTo(player2Number);
                else
                    return player2Number.CompareTo(player1Number);
            }

            /// <summary>
            /// Highest Skill first regardless of order or Prioritet; players with equal Skill have
            /// no defined relative order.
            /// </summary>
            public static int ByRolesOrder(PlayerInfo player1, PlayerInfo player2)
            {
                return player2.Skill.CompareTo(player1.Skill);
            }

            /// <summary>
            /// Ascending by BuilderLine only, with no direction or Prioritet term.
            /// </summary>
            public static int ByBuilderLine(PlayerInfo player1, PlayerInfo player2)
            {
                return player1.BuilderLine.CompareTo(player2.BuilderLine);
            }

        }

        public class Fixes
        {
            //SetText function in some versions of .NET truncate notifyIcon text to 63 chars...
            public static void SetNotifyIconText(NotifyIcon ni, string text)
            {
                // Caps the text at 127 characters; shorter text is stored unchanged.
                if (text.Length >= 128) text = text.Substring(0, 127);
                Type t = typeof(NotifyIcon);
                BindingFlags nonPublic = BindingFlags.NonPublic | BindingFlags.Instance;
                // Writes the private field directly, bypassing the Text setter's length check.
                // Mono's NotifyIcon has the text field but no added or UpdateIcon, so there the
                // refresh is skipped.
                t.GetField("text", nonPublic).SetValue(ni, text);
                // The refresh runs only while the icon is already shown; otherwise the new text
                // takes effect when the icon is next displayed.
                if (t.GetField("added", nonPublic) != null && (bool)t.GetField("added", nonPublic).GetValue(ni))
                    t.GetMethod("UpdateIcon", nonPublic).Invoke(ni, new object[] { true });
            }
        }

        /// <summary>
        /// Plain enum with None as the default value, so an unset Actions field reads as None.
        /// </summary>
        enum Actions
        {
            None,
            Transfer,
            Bonus,
            Market
        }

        public delegate void AddLogDelegate(string Action);

        /// <summary>
        /// Its fields are a type code followed by two native string pointers, the same order as
        /// WinINet's INTERNET_PROXY_INFO; reordering them would change the layout seen by native
        /// code.
        /// </summary>
        internal struct InternetSetOptionStruct
        {
            public int INTERNET_OPEN_TYPE_PROXY;
            public IntPtr lpszProxy;
            public IntPtr lpszProxyBypass;
        }


        /// <summary>
        /// A plain string pair; as a struct its default has both Key and Value null.
        /// </summary>
        struct Stage
        {
            public string Key;
            public string Value;
        }



        /// <summary>
        /// Signatures of a bool-returning check and a button click handler, so calls matching them
        /// can be wrapped as delegates.
        /// </summary>
        private delegate bool CheckActivation_Delegate();
        private delegate void StopBtn_Click_Delegate(object sender, EventArgs e);
    }

    public class KeyValuePair
    {
        public object m_objKey;
        public string m_strValue;
        /// <summary>
        /// Returning m_strValue makes list controls that show items through ToString display the
        /// text while m_objKey stays attached to the item.
        /// </summary>
        public override string ToString() { return m_strValue; }
    }

    /// <summary>
    /// A Name and Value string pair exposed as properties, so binding by member name, for example
    /// DisplayMember or ValueMember, can find them; fields alone would not bind.
    /// </summary>
    public class ComboboxValue
    {
        private string nameValue;
        private string sValue;
        public string Name
        {
            get { return nameValue; }
            set { nameValue = value; }
        }
        public string Value
        {
            get { return sValue; }
            set { sValue = value; }
        }
    }
}
