/*
 * Exercises TextWork's cleaning and replacing, and ViewText's word splitting, on a single a.htm in
 * a temporary folder. Each test writes raw text, runs one operation and compares the whole
 * rewritten file, so tab indentation and CRLF line endings are part of every expectation.
 */
using System;
using System.IO;
using System.Text;
using TextMaster;
using View;
using Xunit;

public class TextWorkTests : IDisposable
{
    readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";
    readonly ViewText Viewer = new ViewText();

    public TextWorkTests()
    {
        Directory.CreateDirectory(Folder);
    }

    public void Dispose()
    {
        Directory.Delete(Folder, true);
    }

    // Sets up TextWork the way Editor.CleanAllFiles does.
    TextWork Work(bool emptyAttributes, bool emptyTags, string listLetter, bool stylize)
    {
        TextWork work = new TextWork(Folder);
        // Only the first three cleaning switches vary; the third is on exactly when a replacement
        // list is given.
        work.RubbishSettings = new bool[] { emptyAttributes, emptyTags, listLetter != "", false, false, false, false, false, false, false };
        // ByWord("") returns 100 nulls, which act as an empty list.
        work.ListProperty = Viewer.ByWord("");
        work.ListTeg = Viewer.ByWord("");
        work.ListLetter = listLetter;
        work.UserProperty = false;
        work.UserTeg = false;
        // img is the only listed tag; the test data expects a td holding only an img to survive.
        work.AllSufficientTeg = Viewer.ByWord("img");
        work.Stylize = stylize;
        return work;
    }

    string Write(string text)
    {
        // Written without a byte order mark, so the file holds exactly the given text.
        File.WriteAllText(Folder + "a.htm", text, new UTF8Encoding(false));
        return Folder + "a.htm";
    }

    [Fact]
    public void CleanIndentsByDepthWhereUnclosedTagsOpenNothing()
    {
        string file = Write("<!DOCTYPE html>\n<HTML><div class=\"\"><br><p>Hi</p></div></html>");
        // <!DOCTYPE> and <br> add no depth, while <HTML> opens a level that the lowercase </html>
        // closes.
        Work(true, false, "", true).DeleteRubbish(file);
        Assert.Equal("<!DOCTYPE html>\r\n<HTML>\r\n\t<div>\r\n\t\t<br>\r\n\t\t<p>Hi</p>\r\n\t</div>\r\n</html>\r\n", File.ReadAllText(file));
    }

    /// <summary>
    /// Cases: the img keeps its td while the empty b goes; an empty b inside text is removed and
    /// its neighbours joined; the pairs &amp;nbsp; to space and cat to dog apply, and a paragraph
    /// holding only &amp;nbsp; is dropped; a line break inside text becomes a space.
    /// </summary>
    [Theory]
    [InlineData("<td><img src=\"a.png\"></td><b></b>", "", "<td><img src=\"a.png\"></td>\r\n")]
    [InlineData("<p>Hi<b></b>after</p><p>next</p>", "", "<p>Hiafter</p>\r\n<p>next</p>\r\n")]
    [InlineData("<p>&nbsp;</p><p>a&nbsp;b cat</p>", "\"&nbsp;\" \" \" cat dog", "<p>a b dog</p>\r\n")]
    [InlineData("<p>two\nlines</p>", "", "<p>two lines</p>\r\n")]
    public void CleanEmptyTagsKeepsContent(string text, string listLetter, string expected)
    {
        string file = Write(text);
        Work(false, true, listLetter, false).DeleteRubbish(file);
        Assert.Equal(expected, File.ReadAllText(file));
    }

    [Fact]
    public void ReplaceStructureKeepsTheTextAfterIt()
    {
        string file = Write("<body><div class=\"ad\">x</div>tail<div class=\"ad\">z</div><p>y</p></body>");
        TextWork work = Work(false, false, "", false);
        // Each div matching the pattern's opening tag is replaced together with its content, and
        // the text between the matches stays in place.
        work.RemoveStruct(file, "<div class=\"ad\">pattern</div>", "<p>new</p>");
        Assert.Equal("<body>\r\n\t<p>new</p>\r\ntail\t<p>new</p>\r\n<p>y</p>\r\n</body>\r\n", File.ReadAllText(file));
        Assert.True(work.ChangeFile);
    }

    [Fact]
    public void ReplaceAttributesOfMatchingTags()
    {
        string file = Write("<p><a href=\"old\">x</a><a href=\"other\">y</a></p>");
        // The unquoted href=old still matches href="old"; the quoted title value keeps its space
        // as part of one word.
        Work(false, false, "", false).RemoveProperty(file, "<a href=old>", "<a href=\"new\" title=\"a b\">");
        Assert.Equal("<p>\r\n\t<a href=\"new\" title=\"a b\">x</a>\r\n\t<a href=\"other\">y</a>\r\n</p>\r\n", File.ReadAllText(file));
    }

    [Fact]
    public void ChosenFileGivesItsFolderAndLastWordWithoutPairIsLeftOut()
    {
        Assert.Equal("/tmp/site/", Viewer.GetFolder("/tmp/site/a.htm"));
        // Quotes are stripped, leaving x and an empty string; odd has no partner, so pair[0, 1]
        // stays null.
        string[,] pair = Viewer.TwoWord("\"x\" \"\" odd");
        Assert.Equal(new string[] { "x", "", null }, new string[] { pair[0, 0], pair[1, 0], pair[0, 1] });
    }
}
