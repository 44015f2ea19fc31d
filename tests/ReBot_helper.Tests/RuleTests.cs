/*
 * Checks logic that needs no form: parsing grid rows from their stored text, the hex form and
 * length of MyCrypt output, reading and writing a Settings file, number parsing, and translation
 * lookup.
 */
using System;
using System.IO;
using Xunit;

namespace ReBot_helper.Tests
{
    public class RuleTests
    {
        [Fact]
        public void GridRowsAreReadFromTheirText()
        {
            // Rows are built from strings as stored: the switch as "True", the result by its enum
            // name, and the stake with a comma, giving 12.5m.
            var bet = new BettingDetails("True", "Team A - Team B", "HomeOrDraw", "12,5");
            Assert.Equal(12.5m, bet.Bet);
            Assert.Equal(BettingDetails.Type.HomeOrDraw, bet.Result);
            // Percent accepts both a comma and a dot, so "0,25" and "0.25" both give 0.25m.
            Assert.Equal(0.25m, new TransferDetails("7", "0,25").Percent);
            Assert.Equal(0.25m, new TransferDetails("7", "0.25").Percent);
            Assert.True(new TaskDetails("Yes", "http://127.0.0.1/", "5").Enabled);
            // an unknown result reads as none; a bad switch or number is refused
            Assert.Equal(BettingDetails.Type.None, new BettingDetails("False", "x", "Win", "1").Result);
            Assert.Throws<InvalidCastException>(() => new BettingDetails("maybe", "x", "Home", "1"));
            // Empty text is refused as a switch, just like any other unknown word.
            Assert.Throws<InvalidCastException>(() => new TaskDetails("", "http://127.0.0.1/", "5"));
            Assert.Throws<FormatException>(() => new MarketDetails("seven", "1000", "5").Number);
        }

        [Fact]
        public void TextIsEncodedInWholeTripleDesBlocks()
        {
            // The output is uppercase hex, 16 characters per 8-byte block. Seven characters fill
            // one block, and fourteen fill two, giving 32.
            Assert.Matches("^[0-9A-F]{16}$", MyCrypt.Encode("manager"));
            Assert.Equal(32, MyCrypt.Encode("manager:secret").Length);
            Assert.NotEqual(MyCrypt.Encode("manager"), MyCrypt.Encode("managers"));
        }

        [Fact]
        public void SettingsKeepValuesWithEqualsSigns()
        {
            string path = Path.GetTempFileName();
            // The file mixes a plain line, a line with no '=' and a value that itself holds '='.
            File.WriteAllText(path, "a=1\nno line\nb = x=y\n");
            var settings = new Settings(path);
            Assert.Equal("1", settings.rs("a"));
            // The key matches with its surrounding space dropped, but the value keeps its leading
            // space and its second '='.
            Assert.Equal(" x=y", settings.rs("b"));
            // A missing key reads as null, and the line with no '=' does not stop the load.
            Assert.Null(settings.rs("c"));
            // ws takes a section (here empty), a key and a value. SaveSettings writes them, so a
            // new Settings on the same path reads them back.
            settings.ws("", "c", "u=v");
            settings.SaveSettings();
            Assert.Equal("u=v", new Settings(path).rs("c"));
            Assert.Equal("1", new Settings(path).get("a"));
            File.Delete(path);
        }

        [Fact]
        public void NumbersFromThePageTakeACommaOrADot()
        {
            // Values are rounded to whole numbers: "85,5" gives 86 and "85.4" gives 85.
            Assert.Equal(86, ReBot.DecimalParse("85,5"));
            Assert.Equal(85, ReBot.DecimalParse("85.4"));
            Assert.Throws<FormatException>(() => ReBot.DecimalParse("n/a"));
        }

        [Fact]
        public void TranslationFallsBackToTheTextAndToEnglish()
        {
            Assert.Equal(Languages.English, Lib.GetLanguage("Klingon"));
            Assert.Equal("Task in 5 s: x", Lib.Translate("back_page_in_x_sec", new[] { "5", "x" }));
            Assert.Equal("no such text", Lib.Translate("no such text"));
            Assert.Equal(Languages.Russian, Lib.GetLanguage("Russian"));
            Assert.Equal("Стоп", Lib.Translate(W.MAIN_STOP));
            // The language is global, so English is selected again to leave later tests with
            // English texts.
            Lib.GetLanguage("English");
        }
    }
}
