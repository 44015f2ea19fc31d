// Stand-in for the browser football-manager game site that ReBot_helper plays, written for this
// project's tests and tries (the real site can't be had here). It keeps the state (login, players,
// matches and bets), renders every page from it, and its POST forms
// change it. GET /state prints the state as text lines. Listens on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace GameSite
{
    public class Player
    {
        public int Number, Id, Age, Skill, Hits, Talent;
        public string Name, Position, Bonus;  // Name "First Last"; Bonus the five values, "55555" = all set
        public decimal Power, Morale;
        public bool SelfTaught;               // unavailable: his name cell shows "Самоучка"
        public decimal? Transfer;             // percent 0..1 while on the transfer list
        public int Price, Days;               // Days > 0 while on the market
    }

    public class Match
    {
        public int Id;
        public string Teams, Result;          // Result stays null until a bet is placed
        public int Sum;
    }

    public class Site
    {
        public const string Login = "manager", Password = "secret";
        static readonly string[] Results = { "1", "X", "2", "1X", "12", "X2" };
        static readonly string[] BonusFields = { "sa_up", "ocm_up", "ocm_down", "reg_up", "reg_down" };
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        readonly int premium = 3, guild = 12, level = 5;
        readonly List<Player> players = new List<Player>();
        readonly List<Match> matches = new List<Match>();
        readonly string session = Guid.NewGuid().ToString("N");
        bool loggedIn;
        readonly HttpListener listener = new HttpListener();
        readonly object sync = new object();

        public Site(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            AddPlayer(1, 1001, "Ivan Petrov", "GK", 24, 60, 12, 85.5m, 90.0m, 3, "55555");
            AddPlayer(4, 1004, "Oleg Sidorov", "DF", 27, 55, 20, 78.5m, 80.0m, 2, "12345").Transfer = 0.3m;
            AddPlayer(7, 1007, "Pavel Smirnov", "MF FW", 22, 58, 35, 91.0m, 88.5m, 4, "12345");
            var p = AddPlayer(9, 1009, "Sergey Volkov", "FW", 29, 62, 41, 70.5m, 75.0m, 3, "00000");
            p.Price = 1500; p.Days = 3;
            AddPlayer(10, 1010, "Anton Kozlov", "MF", 19, 45, 8, 95.5m, 99.0m, 5, "11111");
            AddPlayer(11, 1011, "Petr Lebedev", "DF MF", 18, 30, 2, 60.0m, 50.5m, 2, "00000").SelfTaught = true;
            string[] teams = { "Team A - Team B", "Team C - Team D", "Team E - Team F" };
            for (int i = 0; i < teams.Length; i++)
                matches.Add(new Match { Id = i + 1, Teams = teams[i] });
        }

        Player AddPlayer(int number, int id, string name, string pos, int age, int skill, int hits,
            decimal power, decimal morale, int talent, string bonus)
        {
            var p = new Player { Number = number, Id = id, Name = name, Position = pos, Age = age, Skill = skill,
                Hits = hits, Power = power, Morale = morale, Talent = talent, Bonus = bonus };
            players.Add(p);
            return p;
        }

        public void Start()
        {
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            listener.Close();
        }

        /// <summary>The state as text lines, the same text GET /state prints.</summary>
        public string State()
        {
            lock (sync)
            {
                var s = new StringBuilder();
                s.Append("login=" + (loggedIn ? "yes" : "no") + "\n");
                s.Append($"manager name={Login} premium={premium} guild={guild} level={level}\n");
                foreach (var p in players)
                    s.Append($"player {p.Number} id={p.Id} name={p.Name} pos={p.Position} " +
                        $"transfer={(p.Transfer == null ? "no" : p.Transfer.Value.ToString(Inv))} " +
                        $"market={(p.Days > 0 ? p.Price + "/" + p.Days : "no")} bonus={p.Bonus} " +
                        $"available={(p.SelfTaught ? "no" : "yes")}\n");
                foreach (var m in matches)
                    s.Append($"match {m.Id} {m.Teams}\n");
                foreach (var m in matches.Where(m => m.Result != null))
                    s.Append($"bet match={m.Id} {m.Teams} result={m.Result} sum={m.Sum}\n");
                return s.ToString();
            }
        }

        void Loop()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch { return; }  // stopped
                try { Handle(ctx); }
                catch (Exception e) { try { Send(ctx, 500, "text/plain", e.ToString()); } catch { } }
            }
        }

        // Routes on the w query parameter whatever the path ("/index.php", "//index.php", "/").
        void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            string raw = req.RawUrl ?? "/";
            int q = raw.IndexOf('?');
            string path = (q < 0 ? raw : raw.Substring(0, q)).Trim('/');
            var query = ParseForm(q < 0 ? "" : raw.Substring(q + 1));
            bool post = req.HttpMethod == "POST";
            var form = ParseForm(post ? new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd() : "");
            string w = Get(query, "w");

            if (path == "state") { Send(ctx, 200, "text/plain", State()); return; }
            if (path != "" && path != "index.php") { Send(ctx, 404, "text/plain", "not found"); return; }
            lock (sync)
            {
                if (w == "login" && post)
                {
                    if (Get(form, "login") != Login || Get(form, "password") != Password)
                    {
                        Send(ctx, 200, "text/html", LoginPage("wrong login or password"));
                        return;
                    }
                    loggedIn = true;
                    ctx.Response.AppendHeader("Set-Cookie", "sid=" + session + "; Path=/");
                    ctx.Response.RedirectLocation = "/";
                    Send(ctx, 302, "text/html", "");
                    return;
                }
                if (!HasSession(req)) { Send(ctx, 200, "text/html", LoginPage(null)); return; }
                string page;
                if (w == "team_players")
                    page = TeamPage();
                else if (w == "profile")
                {
                    int.TryParse(Get(query, "id"), out int id);
                    var p = players.FirstOrDefault(x => x.Id == id);
                    if (p == null) { Send(ctx, 404, "text/html", Page("Ошибка", Error("no player with id " + id))); return; }
                    page = ProfilePage(p, post ? PlayerAction(p, form) : "");
                }
                else if (w == "pari")
                    page = PariPage(post ? PlaceBet(form) : "");
                else
                    page = MainPage();
                Send(ctx, 200, "text/html", page);
            }
        }

        bool HasSession(HttpListenerRequest req) =>
            (req.Headers["Cookie"] ?? "").Split(';').Any(c => c.Trim() == "sid=" + session);

        // ---- actions: each returns the message shown on the page; bad values change nothing ----

        string PlayerAction(Player p, Dictionary<string, string> f)
        {
            if (f.ContainsKey("transfer"))
            {
                if (!decimal.TryParse(Get(f, "percent").Trim().Replace(',', '.'), NumberStyles.AllowDecimalPoint, Inv, out decimal pc) || pc > 1)
                    return Error("percent must be a number from 0 to 1");
                p.Transfer = pc;
                return Ok("put on the transfer list at " + pc.ToString(Inv));
            }
            if (f.ContainsKey("market"))
            {
                int price = PositiveInt(Get(f, "price")), days = PositiveInt(Get(f, "days"));
                if (price == 0 || days == 0)
                    return Error("price and days must be positive whole numbers");
                p.Price = price;
                p.Days = days;
                return Ok("put on the market for " + price + ", " + days + " days");
            }
            if (f.ContainsKey("bonus"))
            {
                var values = BonusFields.Select(n => Get(f, n).Trim()).ToArray();
                if (values.Any(v => !int.TryParse(v, NumberStyles.None, Inv, out int b) || b < 1 || b > 5))
                    return Error("every bonus (sa_up, ocm_up, ocm_down, reg_up, reg_down) must be a number from 1 to 5");
                p.Bonus = string.Concat(values.Select(v => int.Parse(v, Inv).ToString(Inv)));
                return Ok("bonuses set: " + p.Bonus);
            }
            return Error("unknown action");
        }

        string PlaceBet(Dictionary<string, string> f)
        {
            int.TryParse(Get(f, "match"), out int id);
            var m = matches.FirstOrDefault(x => x.Id == id);
            if (m == null) return Error("no match " + Html(Get(f, "match")));
            if (m.Result != null) return Error("a bet on " + Html(m.Teams) + " is already placed");
            string result = Get(f, "result").Trim();
            int sum = PositiveInt(Get(f, "sum"));
            if (!Results.Contains(result)) return Error("result must be one of 1, X, 2, 1X, 12, X2");
            if (sum == 0) return Error("sum must be a positive whole number");
            m.Result = result;
            m.Sum = sum;
            return Ok("bet placed on " + Html(m.Teams));
        }

        static int PositiveInt(string s) =>
            int.TryParse(s.Trim(), NumberStyles.None, Inv, out int n) && n > 0 ? n : 0;

        // ---- pages ----

        static string LoginPage(string error) => Page("Вход",
            (error == null ? "" : Error(error)) +
            "<form method=\"post\" action=\"index.php?w=login\">\n" +
            "Логин: <textarea id=\"gamelogin\" name=\"login\"></textarea>\n" +
            "Пароль: <textarea id=\"clpassw\" name=\"password\"></textarea>\n" +
            "<input type=\"submit\" id=\"loginbtn\" value=\"Войти\">\n" +
            "<div id=\"template1\"><input type=\"submit\" name=\"template\" value=\"1\"> Новый интерфейс</div>\n" +
            "</form>\n");

        // Divs 0-3 hold no divs; div 4's first child's second child's first child is the info block.
        string MainPage() => Page("Главная",
            "<div id=\"head\">Football manager</div>\n" +
            "<div id=\"menu\">" + Menu() + "</div>\n" +
            "<div id=\"team\">Игроков: " + players.Count + "</div>\n" +
            "<div id=\"bets\">Ставок: " + matches.Count(m => m.Result != null) + " из " + matches.Count + "</div>\n" +
            "<div id=\"top\"><div class=\"bar\"><div class=\"logo\">FM</div><div class=\"user\"><div class=\"info\">" +
            $"<span>{Login}</span><span>premium {premium}</span><span>guild {guild}</span><span>(Уровень: {level})</span>" +
            "</div></div></div></div>\n");

        static string Menu() =>
            "<a href=\"index.php\">Главная</a> <a href=\"index.php?w=team_players\">Команда</a> <a href=\"index.php?w=pari\">Ставки</a>";

        // 18 tables, none nested: 0-9 boxes, 10-11 empty, 12 the marker, 13 the players (tbody: header, players, footer), 14-17 boxes.
        string TeamPage()
        {
            var boxes = new List<string> {
                Menu(), "Менеджер: " + Login, "premium " + premium, "guild " + guild, "Уровень: " + level,
                "Игроков: " + players.Count, "На трансфере: " + players.Count(p => p.Transfer != null),
                "На рынке: " + players.Count(p => p.Days > 0), "Без всех бонусов: " + players.Count(p => p.Bonus != "55555"),
                "Самоучек: " + players.Count(p => p.SelfTaught), "", "", "НЕТ ИГРОВОГО ИМЕНИ",
                null, "Матчей: " + matches.Count, "Ставок: " + matches.Count(m => m.Result != null), Menu(), "Football manager" };
            var s = new StringBuilder();
            foreach (string box in boxes)
            {
                if (box != null) { s.Append("<table class=\"box\"><tr><td>" + box + "</td></tr></table>\n"); continue; }
                s.Append("<table class=\"players\"><tbody>\n<tr><th>№</th><th>Игрок</th><th></th><th>Поз.</th><th>Возр.</th>" +
                    "<th>Мас.</th><th>Удары</th><th>Сила</th><th>Мораль</th><th>Талант</th><th>Бонусы</th></tr>\n");
                foreach (var p in players)
                {
                    s.Append($"<tr><td>{p.Number}</td><td><div><a href=\"index.php?w=profile&id={p.Id}\">{Html(p.Name)}</a>");
                    if (p.Transfer != null) s.Append(" работа на трансферном рынке");
                    if (p.Days > 0) s.Append($" <a href=\"index.php?w=profile&id={p.Id}\">ставки</a>");
                    if (p.SelfTaught) s.Append(" <span>Самоучка</span>");
                    s.Append($"</div></td><td></td><td>{p.Position}</td><td>{p.Age}</td><td>{p.Skill}</td><td>{p.Hits}</td>" +
                        $"<td>{p.Power.ToString(Inv)}</td><td>{p.Morale.ToString(Inv)}</td><td>{p.Talent}</td><td>{p.Bonus}</td></tr>\n");
                }
                s.Append("<tr><td colspan=\"11\">Всего игроков: " + players.Count + "</td></tr>\n</tbody></table>\n");
            }
            return Page("Команда", s.ToString());
        }

        static string ProfilePage(Player p, string message)
        {
            string url = "index.php?w=profile&id=" + p.Id;
            string Row(string k, object v) => "<tr><td>" + k + "</td><td>" + v + "</td></tr>\n";
            string Input(string name) => name + ": <input type=\"text\" name=\"" + name + "\" value=\"\">\n";
            return Page(Html(p.Name),
                "<h1>" + Html(p.Name) + (p.SelfTaught ? " (Самоучка)" : "") + "</h1>\n" + message +
                "<table class=\"profile\">\n" + Row("Номер", p.Number) + Row("Позиция", p.Position) + Row("Возраст", p.Age) +
                Row("Мастерство", p.Skill) + Row("Удары", p.Hits) + Row("Сила", p.Power.ToString(Inv)) +
                Row("Мораль", p.Morale.ToString(Inv)) + Row("Талант", p.Talent) + Row("Бонусы", p.Bonus) +
                Row("Трансфер", p.Transfer == null ? "нет" : p.Transfer.Value.ToString(Inv)) +
                Row("Рынок", p.Days > 0 ? p.Price + " / " + p.Days + " дн." : "нет") + "</table>\n" +
                $"<form method=\"post\" action=\"{url}\">\n" + Input("percent") +
                "<input type=\"submit\" name=\"transfer\" value=\"На трансфер\">\n</form>\n" +
                $"<form method=\"post\" action=\"{url}\">\n" + Input("price") + Input("days") +
                "<input type=\"submit\" name=\"market\" value=\"На рынок\">\n</form>\n" +
                $"<form method=\"post\" action=\"{url}\">\n" + string.Concat(BonusFields.Select(Input)) +
                "<input type=\"submit\" name=\"bonus\" value=\"Бонусы\">\n</form>\n" +
                "<p>" + Menu() + "</p>\n");
        }

        // One table per match, its first cell the teams; the form gives way to the bet once placed.
        string PariPage(string message)
        {
            var s = new StringBuilder("<h1>Ставки</h1>\n" + message);
            foreach (var m in matches)
            {
                s.Append("<table class=\"match\"><tr><td>" + Html(m.Teams) + "</td><td>");
                if (m.Result != null)
                    s.Append("Ставка: " + m.Result + ", сумма " + m.Sum);
                else
                    s.Append("<form method=\"post\" action=\"index.php?w=pari\">" +
                        $"<input type=\"hidden\" name=\"match\" value=\"{m.Id}\">" +
                        "Исход: <input type=\"text\" name=\"result\" value=\"\"> " +
                        "Сумма: <input type=\"text\" name=\"sum\" value=\"\"> " +
                        "<input type=\"submit\" name=\"bet\" value=\"Ставка\"></form>");
                s.Append("</td></tr></table>\n");
            }
            return Page("Ставки", s + "<p>" + Menu() + "</p>\n");
        }

        static string Page(string title, string body) =>
            "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body>\n" +
            "<img src=\"logo.png\" alt=\"logo\">\n" + body + "</body></html>\n";

        static string Ok(string text) => "<p class=\"ok\">" + text + "</p>\n";
        static string Error(string text) => "<p class=\"error\">Error: " + text + "</p>\n";
        static string Html(string text) => WebUtility.HtmlEncode(text);

        // ---- plumbing ----

        static Dictionary<string, string> ParseForm(string text)
        {
            var d = new Dictionary<string, string>();
            foreach (string pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
                if (!d.ContainsKey(key)) d[key] = WebUtility.UrlDecode(eq < 0 ? "" : pair.Substring(eq + 1));
            }
            return d;
        }

        static string Get(Dictionary<string, string> d, string key) => d.TryGetValue(key, out string v) ? v : "";

        static void Send(HttpListenerContext ctx, int status, string type, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type + "; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }
}
