/*
 * Holds the interface text tables and small helpers for the form. GetLanguage sets the shared
 * current language that every Translate call reads, so until it runs, texts come out in English,
 * the enum's default value. The specialisation lists are index/name pairs for combo boxes, and the
 * remaining helpers are one-line operations on strings and controls.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ReBot_helper
{
    static class Lib
    {
        static Languages _language;//Текущий язык интерфейса

        //Тексты программы по языкам, ключ - текст из кода
        static readonly Dictionary<Languages, Dictionary<string, string>> Tables = new Dictionary<Languages, Dictionary<string, string>>
        {
            { Languages.English, new Dictionary<string, string>
                {
                    { "Actions", "Actions" },
                    { "Activé", "Enabled" },
                    { "Arrêt", "Stop" },
                    { "Démarrage", "Start" },
                    { "Clé d'activation incorrecte. Contactez le fournisseur pour l'obtenir.", "Wrong activation key. Contact the supplier to get one." },
                    { "Connexion au site", "Connecting to the site" },
                    { "Effacement du cache de navigation", "Clearing the browser cache" },
                    { "Error in 'LoginGame'", "Error in 'LoginGame'" },
                    { "Le solde dépasse", "Player number" },
                    { "Transférer", "Percent" },
                    { "Nom", "Player number" },
                    { "Rechercher", "Price per day" },
                    { "URL", "Days" },
                    { "Nom du jeu", "Match" },
                    { "Position", "Result" },
                    { "Hist. G/P", "Bet" },
                    { "Nom de la tâche", "Task URL" },
                    { "Durée de la tâche", "Delay, s" },
                    { "Number", "Number" },
                    { "ReBot", "ReBot" },
                    { "Rien", "Nothing" },
                    { "Transferwork 错误", "Wrong value in the transfer list" },
                    { "another_app_window", "Returning to the players list" },
                    { "back_page_in_x_sec", "Task in {0} s: {1}" },
                    { "fatal_error_x_x", "Error {0}: {1}" },
                    { "login_game", "Logging in to the game" },
                    { "players_x", "Players list read: {0} players" },
                    { "Пробуждение бота", "Waking the bot up" },
                    { "解压{0}配置文件失败！\r\n", "Could not write the settings file {0}!\r\n" }
                }
            },
            { Languages.Russian, new Dictionary<string, string>
                {
                    { "Actions", "Действия" },
                    { "Activé", "Вкл." },
                    { "Arrêt", "Стоп" },
                    { "Démarrage", "Старт" },
                    { "Clé d'activation incorrecte. Contactez le fournisseur pour l'obtenir.", "Неверный ключ активации. Получите его у поставщика." },
                    { "Connexion au site", "Подключение к сайту" },
                    { "Effacement du cache de navigation", "Очистка кэша браузера" },
                    { "Error in 'LoginGame'", "Ошибка в 'LoginGame'" },
                    { "Le solde dépasse", "Номер игрока" },
                    { "Transférer", "Процент" },
                    { "Nom", "Номер игрока" },
                    { "Rechercher", "Цена за день" },
                    { "URL", "Дней" },
                    { "Nom du jeu", "Матч" },
                    { "Position", "Исход" },
                    { "Hist. G/P", "Ставка" },
                    { "Nom de la tâche", "Адрес задания" },
                    { "Durée de la tâche", "Задержка, сек" },
                    { "Number", "Номер" },
                    { "ReBot", "ReBot" },
                    { "Rien", "Ничего" },
                    { "Transferwork 错误", "Неверное значение в списке трансферов" },
                    { "another_app_window", "Возврат к списку игроков" },
                    { "back_page_in_x_sec", "Задание через {0} сек: {1}" },
                    { "fatal_error_x_x", "Ошибка {0}: {1}" },
                    { "login_game", "Вход в игру" },
                    { "players_x", "Прочитан список игроков: {0}" },
                    { "Пробуждение бота", "Пробуждение бота" },
                    { "解压{0}配置文件失败！\r\n", "Не удалось записать файл настроек {0}!\r\n" }
                }
            }
        };

        /// <summary>
        /// The text in the current language; a text the table lacks comes back as it is.
        /// </summary>
        public static string Translate(string text)
        {
            string translated;
            // A null text skips the lookup, because TryGetValue throws on a null key, and comes
            // back as null. Keys match exactly, case included.
            if (text != null && Tables[_language].TryGetValue(text, out translated))
                return translated;
            return text;
        }

        public static string Translate(string text, string[] args)
        {
            // The translated text is the format string, so each language's entry must carry the
            // same placeholders. For example, 'fatal_error_x_x' with args {"5", "timeout"} gives
            // 'Error 5: timeout' in English. A text missing from the table is used as the format
            // itself. Fewer args than placeholders throws FormatException, and a null text makes
            // string.Format throw.
            return string.Format(Translate(text), args);
        }

        /// <summary>
        /// Makes the language named by code current; an unknown or missing name gives English.
        /// </summary>
        public static Languages GetLanguage(string code)
        {
            // A null code becomes an empty string before ToEnum. The result is also stored as the
            // current language.
            _language = (code ?? "").ToEnum<Languages>();
            return _language;
        }

        public static void BindComboboxList(ComboBox comboBox, List<KeyValuePair> list)
        {
            // Binding replaces any items the box had. With no DisplayMember set here, the box
            // shows what each item's ToString gives.
            comboBox.DataSource = list;
        }

        //Специализации полевых игроков, названия как на сайте игры
        public static List<KeyValuePair> GetSpecList()
        {
            // Each entry's key is its position: the dash gets 0 and the last name 7, so the order
            // of this array fixes the keys.
            return MakeList(new string[] { "—", "Скорость", "Дриблинг", "Пас", "Удар", "Отбор", "Выбор позиции", "Игра головой" });
        }

        //Специализации вратарей
        public static List<KeyValuePair> GetSpecListGk()
        {
            // Same scheme as GetSpecList with keys 0 to 4, so a goalkeeper key above 4 has no
            // entry here.
            return MakeList(new string[] { "—", "Реакция", "Прыгучесть", "Игра на выходе", "Ввод мяча" });
        }

        static List<KeyValuePair> MakeList(string[] names)
        {
            List<KeyValuePair> list = new List<KeyValuePair>();
            for (int i = 0; i < names.Length; i++)
                list.Add(new KeyValuePair { m_objKey = i, m_strValue = names[i] });
            return list;
        }

        /// <summary>
        /// The message hidden in text starts after its first n characters of cover; url is the page
        /// the text is read for.
        /// </summary>
        public static string ReadSteganoString(string text, int n, string url)
        {
            // Only the prefix length matters. For example, text 'abcdef' with n 2 gives 'cdef',
            // and an n equal to or above the length gives an empty string. A negative n makes
            // Substring throw, and a null text throws on Length.
            return text.Length > n ? text.Substring(n) : string.Empty;
        }

        public static void RenameControls(Control source, Control target)
        {
            // Only Name is copied; the target's text, position and children stay as they were, and
            // both controls then carry the same name.
            target.Name = source.Name;
        }
    }
}
