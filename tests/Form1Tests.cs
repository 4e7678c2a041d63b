/*
 * Exercises Form1 end to end through its real controls as xUnit tests that share one pattern.
 * Start shows a fresh form, and controls are looked up by name. Private fields and protected On
 * methods are reached by reflection. Answer clicks through any window that a step opens. Each test
 * begins and ends with the settings file deleted, so no test sees settings saved by another. The
 * tests cover password generation, clipboard copying, file writing on a background thread, saved
 * settings, the about box and window opacity.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using moverator;
using Xunit;

public class Form1Tests : IDisposable
{
    // Form1 keeps its settings beside the program that runs it, here the test host.
    static readonly string Cfg = Path.Combine(Application.StartupPath, "moverator.cfg");
    /// <summary>
    /// Every form Start creates, kept so Dispose can release them even when a test fails midway.
    /// </summary>
    readonly List<Form> forms = new List<Form>();

    /// <summary>
    /// xUnit builds a new instance for each test, so this delete runs before every test.
    /// </summary>
    public Form1Tests() { File.Delete(Cfg); }

    public void Dispose()
    {
        forms.ForEach(f => f.Dispose());
        // Deleted again after the forms, so the next test starts without this test's settings.
        File.Delete(Cfg);
    }

    // Creates and shows Form1 as Program does, which runs Form1_Load.
    Form1 Start()
    {
        var form = new Form1();
        forms.Add(form);
        form.Show();
        return form;
    }

    static T Field<T>(Form1 form, string name)
    {
        // Reads a private instance field by name; a misspelt name makes GetField return null and
        // this line throw, rather than yield a default.
        return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    // Raises a control's event as Windows Forms does when the user acts, through its On method.
    static void Raise(Control control, string method, EventArgs e = null)
    {
        // The parameter type comes from e, so OnKeyPress is found by its KeyPressEventArgs
        // overload; with no e, the plain EventArgs overload such as OnDeactivate is used.
        control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e == null ? typeof(EventArgs) : e.GetType() }, null)
            .Invoke(control, new object[] { e ?? EventArgs.Empty });
    }

    static void Press(Control control, char key)
    {
        // The tests pass '\r' to send Enter.
        Raise(control, "OnKeyPress", new KeyPressEventArgs(key));
    }

    // Runs action and answers each window that opens, in turn, with its accept (true) or cancel
    // (false) button, and any window beyond those with cancel. Returns each window's title and
    // the texts of its controls.
    static List<string> Answer(Action action, params bool[] accept)
    {
        // Forms already open, such as Form1 itself, are marked seen, so only windows opened by
        // action get answered.
        var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        var shown = new List<string>();
        // A timer is used because action may block inside a modal loop; ticks still run there, so
        // they can click that window closed.
        using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Hidden forms are skipped before Add, so they can be answered once visible;
                    // seen.Add returns false for a repeat, so each window is answered once.
                    if (!f.Visible || !seen.Add(f))
                        continue;
                    // shown.Count - 1 is this window's position; ElementAtOrDefault gives false
                    // past the end of accept, so extra windows get CancelButton. With accept
                    // {true, false}, the first window is accepted and the second cancelled.
                    shown.Add(f.Text + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                    ((Button)(accept.ElementAtOrDefault(shown.Count - 1) ? f.AcceptButton : f.CancelButton)).PerformClick();
                }
            };
            timer.Start();
            action();
            // Pumps messages for up to 3000 × 10 ms, about 30 s, until as many windows as accept
            // has entries were answered, including ones opening after action returns.
            for (int i = 0; i < 3000 && shown.Count < accept.Length; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }
        return shown;
    }

    /// <summary>
    /// Ticks exactly the named boxes; Tick(form) with no names clears them all.
    /// </summary>
    void Tick(Form1 form, params string[] names)
    {
        foreach (var box in form.Controls.OfType<CheckBox>())
            box.Checked = names.Contains(box.Name);
    }

    [Fact]
    public void StartShowsTitleAndPassword()
    {
        var form = Start();
        Assert.Equal("Moverator 3.0", form.Text);
        string password = form.Controls["textBoxPassword"].Text;
        Assert.Equal(8, password.Length);
        Assert.All(password, c => Assert.Contains(c, "1234567890abcdefghijklmnopqrstuvwxyz"));
    }

    [Fact]
    public void EnterInLengthFieldGeneratesWithEachRequiredSetAndCopies()
    {
        var form = Start();
        Tick(form, "checkBoxDigits", "checkBoxLatinSmall", "checkBoxLatinBig");
        ((NumericUpDown)form.Controls["numericUpDownLength"]).Value = 4;
        // Twenty runs at length 4 with three ticked sets give many chances for a missing set to
        // show; the lookaheads require a digit, a lowercase and an uppercase letter every time.
        for (int i = 0; i < 20; i++)
        {
            Press(form.Controls["numericUpDownLength"], '\r');
            string password = form.Controls["textBoxPassword"].Text;
            Assert.Matches("^(?=.*[0-9])(?=.*[a-z])(?=.*[A-Z])[0-9a-zA-Z]{4}$", password);
            // Enter is expected to copy the result as well.
            Assert.Equal(password, Clipboard.GetText());
        }
    }

    [Fact]
    public void EveryCharacterOfTheTickedSetsCanAppear()
    {
        var form = Start();
        form.Controls.OfType<CheckBox>().ToList().ForEach(b => b.Checked = true);
        // Every box is ticked, the custom one included, and its text adds the single character №.
        form.Controls["textBoxCustom"].Text = "№";
        ((NumericUpDown)form.Controls["numericUpDownLength"]).Value = 2500;
        ((Button)form.Controls["buttonGenerate"]).PerformClick();
        // The union of all sets is 147 distinct characters (10 + 26 + 26 + 18 + 33 + 33 + 1); at
        // 2500 characters, any that can appear very likely does.
        var expected = "1234567890abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ!@#$%^&*()-_=+[]~\"" +
            "абвгдеёжзийклмнопрстуфхцчшщъыьэюяАБВГДЕЁЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯ№";
        // Distinct and sorted on both sides, so this is set equality, regardless of order and
        // repeats.
        Assert.Equal(expected.OrderBy(c => c), form.Controls["textBoxPassword"].Text.Distinct().OrderBy(c => c));
    }

    [Fact]
    public void EmptyAlphabetAndEmptyLengthAreReported()
    {
        var form = Start();
        var generate = (Button)form.Controls["buttonGenerate"];
        // With no box ticked the alphabet is empty; the error window is accepted and the password
        // box is expected to be empty.
        Tick(form);
        Assert.StartsWith("Ошибка:", Answer(generate.PerformClick, true).Single());
        Assert.Equal("", form.Controls["textBoxPassword"].Text);

        Tick(form, "checkBoxDigits");
        var length = (NumericUpDown)form.Controls["numericUpDownLength"];
        length.Value = 20;
        // Clearing the inner TextBox empties the visible text without going through Value; after
        // the error, the field is expected to read 8 and a password of that length to be made.
        length.Controls.OfType<TextBox>().Single().Text = "";
        Assert.StartsWith("Ошибка:", Answer(() => Press(length, '\r'), true).Single());
        Assert.Equal("8", length.Text);
        Assert.Equal(8, form.Controls["textBoxPassword"].Text.Length);
    }

    [Fact]
    public void ClipboardButtonCopiesPassword()
    {
        var form = Start();
        // Other text goes on the clipboard first, so equality can only come from the button's
        // copy.
        Clipboard.SetDataObject("другое", true);
        ((Button)form.Controls["buttonClipboard"]).PerformClick();
        Assert.Equal(form.Controls["textBoxPassword"].Text, Clipboard.GetText());
    }

    [Fact]
    public void EnterInCountFieldWritesPasswordFile()
    {
        var form = Start();
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        Field<SaveFileDialog>(form, "saveFileDialog1").FileName = file;
        ((NumericUpDown)form.Controls["numericUpDownLength"]).Value = 12;
        var count = (NumericUpDown)form.Controls["numericUpDownCountToFile"];
        count.Value = 5;

        Answer(() => Press(count, '\r'), false);
        // thread is expected to be null whenever no file is being written.
        Assert.Null(Field<Thread>(form, "thread"));
        Assert.False(File.Exists(file));

        Tick(form);
        Assert.StartsWith("Ошибка:", Answer(() => Press(count, '\r'), true).Single());
        Assert.Null(Field<Thread>(form, "thread"));
        Assert.False(File.Exists(file));
        Tick(form, "checkBoxDigits");

        // file was never created, so this path sits in a directory that does not exist; the second
        // window is expected to report the failure.
        Field<SaveFileDialog>(form, "saveFileDialog1").FileName = Path.Combine(file, "нет.txt");
        Assert.StartsWith("Ошибка доступа:", Answer(() => Press(count, '\r'), true, true)[1]);
        Assert.Null(Field<Thread>(form, "thread"));
        Field<SaveFileDialog>(form, "saveFileDialog1").FileName = file;

        // Accepts the first window and dismisses the second, which reports the finished file; by
        // then thread is cleared and the progress bar is full.
        var shown = Answer(() => Press(count, '\r'), true, false);
        Assert.StartsWith("Генерация файла с паролями:", shown[1]);
        Assert.Null(Field<Thread>(form, "thread"));
        Assert.Equal(100, ((ProgressBar)form.Controls["progressBar1"]).Value);
        var lines = File.ReadAllLines(file);
        File.Delete(file);
        // Count 5 and length 12 give five lines of twelve characters.
        Assert.Equal(5, lines.Length);
        Assert.All(lines, l => Assert.Equal(12, l.Length));
    }

    [Fact]
    public void SettingsAreKeptBetweenRunsAndABadFileLeavesDefaults()
    {
        var form = Start();
        ((NumericUpDown)form.Controls["numericUpDownLength"]).Value = 17;
        ((NumericUpDown)form.Controls["numericUpDownCountToFile"]).Value = 3;
        Tick(form, "checkBoxPunction", "checkBoxCyrillicBig", "checkBoxCustom");
        form.Controls["textBoxCustom"].Text = "xyz";
        // Closing is expected to save these values to Cfg for the next Start to read.
        form.Close();

        var again = Start();
        Assert.Equal(17, ((NumericUpDown)again.Controls["numericUpDownLength"]).Value);
        Assert.Equal(3, ((NumericUpDown)again.Controls["numericUpDownCountToFile"]).Value);
        Assert.Equal(new[] { "checkBoxCustom", "checkBoxCyrillicBig", "checkBoxPunction" },
            again.Controls.OfType<CheckBox>().Where(b => b.Checked).Select(b => b.Name).OrderBy(n => n));
        Assert.Equal("xyz", again.Controls["textBoxCustom"].Text);
        // The saved length of 17 also sets the start-up password's length.
        Assert.Equal(17, again.Controls["textBoxPassword"].Text.Length);

        // Unparsable content is expected to leave the defaults: length 8 and custom text aloha.
        File.WriteAllText(Cfg, "не XML");
        var defaults = Start();
        Assert.Equal(8, ((NumericUpDown)defaults.Controls["numericUpDownLength"]).Value);
        Assert.Equal("aloha", defaults.Controls["textBoxCustom"].Text);
    }

    [Fact]
    public void WhileAFileIsWrittenASecondClickWaitsAndClosingAsks()
    {
        var form = Start();
        // 1000 characters × 65535 lines is about 65 million characters, so the write lasts through
        // the checks below.
        Field<SaveFileDialog>(form, "saveFileDialog1").FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        ((NumericUpDown)form.Controls["numericUpDownLength"]).Value = 1000;
        ((NumericUpDown)form.Controls["numericUpDownCountToFile"]).Value = 65535;
        var create = (Button)form.Controls["buttonCreateFile"];
        Answer(create.PerformClick, true);
        // Captured while writing, because the field is cleared once writing stops.
        var writer = Field<Thread>(form, "thread");

        // A second click while writing is expected to show an error window, not start another
        // writer.
        Assert.StartsWith("Ошибка!:", Answer(create.PerformClick, true).Single());

        // Declining the abort question keeps the form open, and since it did not close, no
        // settings are saved.
        Assert.StartsWith("Прервать процесс?:", Answer(form.Close, false).Single());
        Assert.True(form.Visible);
        Assert.False(File.Exists(Cfg));

        // Accepting ends the writer within five seconds and closes the form.
        Answer(form.Close, true);
        Assert.True(writer.Join(5000));
        Assert.False(form.Visible);
        // Removes the partial output.
        File.Delete(Field<SaveFileDialog>(form, "saveFileDialog1").FileName);
    }

    [Fact]
    public void QuestionButtonShowsAboutBox()
    {
        var form = Start();
        var shown = Answer(((Button)form.Controls["buttonAbout"]).PerformClick, true);
        // The recorded text holds both the window title and the label with name and version.
        Assert.Contains("Moverator 3.0", shown.Single());
        Assert.StartsWith("О программе:", shown.Single());
    }

    [Fact]
    public void InactiveWindowIsTranslucent()
    {
        var form = Start();
        // Deactivation is expected to set opacity to 0.7 and activation to restore 1, compared to
        // two decimal places.
        Raise(form, "OnDeactivate");
        Assert.Equal(0.7, form.Opacity, 2);
        Raise(form, "OnActivated");
        Assert.Equal(1, form.Opacity, 2);
    }
}
