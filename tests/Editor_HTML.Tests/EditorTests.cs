/*
 * Drives the Editor main window end to end on a temporary folder: each test writes files, fills
 * the window's boxes and clicks its buttons, then checks the file contents and the report text. A
 * modal dialog blocks the click that opened it, so a WinForms timer, which keeps ticking inside
 * the dialog's message loop, passes each new dialog to the next queued answer, or reads and closes
 * the report dialog itself. Answers must be queued before the click that opens their dialog, in
 * the order the dialogs appear. Each test gets its own folder and starts and ends without
 * Option.txt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Editor_HTML;
using Xunit;

// The main window driven as a user would: its dialogs are answered by a timer while they are open.
public class EditorTests : IDisposable
{
    /// <summary>
    /// Unique for each test instance; the trailing slash lets tests append file names by plain
    /// string concatenation.
    /// </summary>
    readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";
    readonly string OptionFile = Path.Combine(Application.StartupPath, "Option.txt");
    readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
    readonly Timer Timer = new Timer();
    /// <summary>
    /// The dialog handled most recently, which keeps one dialog from being handled again on later
    /// ticks while it is still open.
    /// </summary>
    Form Last;
    /// <summary>
    /// Filled from the report dialog: its heading, then each list row's four columns separated by
    /// spaces, with rows joined by |.
    /// </summary>
    string Report;

    public EditorTests()
    {
        Directory.CreateDirectory(Folder + "sub");
        // Deleted so that options saved by an earlier run cannot affect this test.
        File.Delete(OptionFile);
        Timer.Interval = 50;
        Timer.Tick += Dialogs;
        Timer.Start();
    }

    public void Dispose()
    {
        Timer.Dispose();
        File.Delete(OptionFile);
        Directory.Delete(Folder, true);
    }

    /// <summary>
    /// Searches nested controls too and takes the first match; a missing name throws
    /// IndexOutOfRangeException and a control of another type throws InvalidCastException.
    /// </summary>
    static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    Editor Open()
    {
        Editor editor = new Editor();
        editor.Show();
        Find<TextBox>(editor, "textBox1").Text = Folder;
        return editor;
    }

    // Each dialog that opens takes the next answer; the report dialog is read and closed.
    void Answer(Action<Form> answer)
    {
        Answers.Enqueue(answer);
    }

    /// <summary>
    /// Runs on the UI thread, also inside a modal dialog's loop; it handles at most one dialog per
    /// tick and returns, so the next dialog is caught on a later tick. A dialog that appears while
    /// the queue is empty makes Dequeue throw InvalidOperationException.
    /// </summary>
    void Dialogs(object sender, EventArgs e)
    {
        foreach (Form form in Application.OpenForms)
            if (form.Modal && form.Visible && form != Last) {
                Last = form;
                if (form is ReportBox.Report) {
                    Report = Find<Label>(form, "label2").Text;
                    foreach (ListViewItem item in Find<ListView>(form, "listView1").Items)
                        Report += "|" + item.Text + " " + item.SubItems[1].Text + " " + item.SubItems[2].Text + " " + item.SubItems[3].Text;
                    form.Close();
                }
                else
                    Answers.Dequeue()(form);
                return;
            }
    }

    static void Click(Form form, string name)
    {
        Find<Button>(form, name).PerformClick();
    }

    [Fact]
    public void StartReplacesSubstringInFolderAndSubfolders()
    {
        File.WriteAllText(Folder + "a.htm", "<p>cat</p>");
        File.WriteAllText(Folder + "sub/b.htm", "<p>a cat</p>");
        File.WriteAllText(Folder + "c.txt", "cat");
        Editor editor = Open();
        // Queued before button2 opens the settings dialog; the sub/b.htm expectation below relies
        // on checkBox1 being ticked there.
        Answer(form => { Find<CheckBox>(form, "checkBox1").Checked = true; Click(form, "button2"); });
        Click(editor, "button2");
        Find<TextBox>(editor, "textBox2").Text = "cat";
        Find<TextBox>(editor, "textBox3").Text = "dog";
        Click(editor, "button4");
        Assert.Equal("<p>dog</p>\r\n", File.ReadAllText(Folder + "a.htm"));
        Assert.Equal("<p>a dog</p>\r\n", File.ReadAllText(Folder + "sub/b.htm"));
        Assert.Equal("cat", File.ReadAllText(Folder + "c.txt"));
        Assert.Equal("Готово", Find<StatusBar>(editor, "statusBar1").Text);
        // Saved bytes are the sum of before minus after: (10 - 15) + (12 - 17) = -10; c.txt is not
        // listed.
        Assert.Equal("Обработано 2 файла, изменено 2 файла, сэкономлено -10 байт|a.htm 10 15 да|sub\\b.htm 12 17 да", Report);
        editor.Dispose();
    }

    [Fact]
    public void StartGoesOnPastAThousandFilesAndRemovesAtTheStart()
    {
        for (int i = 0; i < 1000; i++)
            File.WriteAllText(Folder + i + ".htm", "cat");
        Editor editor = Open();
        Find<TextBox>(editor, "textBox2").Text = "cat";
        // No answer is queued, because the only dialog that appears is the report, which Dialogs
        // handles itself.
        Click(editor, "button4");
        Assert.Equal("\r\n", File.ReadAllText(Folder + "999.htm"));
        Assert.StartsWith("Обработано 1000 файлов, изменено 1000 файлов", Report);
        editor.Dispose();
    }

    [Fact]
    public void StartWithoutFindTextChangesNothing()
    {
        File.WriteAllText(Folder + "a.htm", "<p>cat</p>");
        Editor editor = Open();
        string message = null;
        // With no find text a message box titled Сообщение appears; the answer records its title
        // and closes it.
        Answer(form => { message = form.Text; form.Close(); });
        Click(editor, "button4");
        Assert.Equal("Сообщение", message);
        Assert.Equal("<p>cat</p>", File.ReadAllText(Folder + "a.htm"));
        editor.Dispose();
    }

    [Fact]
    public void SettingsChosenFilesAreTheOnlyOnesCleaned()
    {
        foreach (string name in new string[] { "a.htm", "b.htm", "c.html" })
            File.WriteAllText(Folder + name, "<p class=\"\">ы</p><div></div>");
        Editor editor = Open();
        Answer(form => { Find<TextBox>(form, "textBox2").Text = "php"; Click(form, "button1"); Click(form, "button3"); });
        Click(editor, "button2");
        Answer(form => {
            // On the second visit the php entry added during the first visit is still listed.
            Assert.Contains("php", Find<CheckedListBox>(form, "checkedListBox1").Items.Cast<string>());
            CheckedListBox files = Find<CheckedListBox>(form, "checkedListBox2");
            Find<RadioButton>(form, "radioButton2").Checked = true;
            files.SetItemChecked(files.Items.IndexOf("a.htm"), true);
            files.SetItemChecked(files.Items.IndexOf("c.html"), true);
            Click(form, "button2");
        });
        Click(editor, "button2");
        Answer(form => {
            Find<CheckBox>(form, "checkBox1").Checked = true;
            Find<CheckBox>(form, "checkBox2").Checked = true;
            Click(form, "button1");
        });
        Click(editor, "button3");
        Assert.Equal("<p>ы</p>\r\n", File.ReadAllText(Folder + "a.htm"));
        Assert.Equal("<p class=\"\">ы</p><div></div>", File.ReadAllText(Folder + "b.htm"));
        Assert.Equal("<p>ы</p>\r\n", File.ReadAllText(Folder + "c.html"));
        // 29 is the written text's UTF-8 size, with ы taking two bytes; saved is 2 × (29 - 14) =
        // 30, and the unchosen b.htm is not listed.
        Assert.Equal("Обработано 2 файла, изменено 2 файла, сэкономлено 30 байт|a.htm 29 14 да|c.html 29 14 да", Report);
        editor.Dispose();
    }

    [Fact]
    public void OptionsComeBackAfterRestart()
    {
        Editor editor = Open();
        Find<TextBox>(editor, "textBox2").Text = "<div class=\"ad\">\r\nx</div>";
        Find<TextBox>(editor, "textBox3").Text = "<p>new</p>";
        Find<RadioButton>(editor, "radioButton2").Checked = true;
        Answer(form => { Find<TextBox>(form, "textBox4").Text = "img video"; Click(form, "button2"); });
        Click(editor, "button3");
        // A fresh window is built after this one closes, so every value asserted below must come
        // from what the first window stored.
        editor.Close();
        editor = new Editor();
        editor.Show();
        Assert.Equal(Folder, Find<TextBox>(editor, "textBox1").Text);
        // The line break in the find text comes back as a space.
        Assert.Equal("<div class=\"ad\"> x</div>", Find<TextBox>(editor, "textBox2").Text);
        Assert.Equal("<p>new</p>", Find<TextBox>(editor, "textBox3").Text);
        Assert.True(Find<RadioButton>(editor, "radioButton2").Checked);
        string sufficient = null;
        Answer(form => { sufficient = Find<TextBox>(form, "textBox4").Text; Click(form, "button2"); });
        Click(editor, "button3");
        Assert.Equal("img video", sufficient);
        editor.Dispose();
    }
}
