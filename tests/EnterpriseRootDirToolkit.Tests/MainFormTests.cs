/*
 * Tests that the main window reports whether the stored enterprise root folder holds the chart
 * script, and that its Change button stores a new folder. Each test instance makes two temporary
 * folders, writes one into the registry value and reads the window's label and picture back.
 * Change answers the window's modal dialogs from a timer, and Dispose removes the folders and
 * restores the value found at construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EnterpriseRootDirToolkit;
using EnterpriseRootDirToolkit.My;
using EnterpriseRootDirToolkit.My.Resources;
using Microsoft.Win32;
using Xunit;

// Drives the window as My.MyProject.Forms creates it, against the real (Mono file store) registry;
// the stored root folder is put back afterwards.
public class MainFormTests : IDisposable
{
    private const string Key = @"HKEY_CURRENT_USER\SOFTWARE\Attribute\DataPA\FormData";
    /// <summary>
    /// Read when the instance is built, before any test writes; null means the value was absent, so
    /// Dispose deletes it rather than writing it.
    /// </summary>
    private readonly object saved = Registry.GetValue(Key, "EnterpriseRoot", null);
    /// <summary>
    /// Only the first folder gets the script file; both get the ChartCommon\Charts folders.
    /// </summary>
    private readonly string good = NewFolder(true);
    private readonly string bad = NewFolder(false);

    private static string NewFolder(bool withChartScript)
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(dir, "ChartCommon", "Charts"));
        if (withChartScript)
        {
            // The file is left empty; the tests rely only on its presence.
            File.WriteAllText(Path.Combine(dir, "ChartCommon", "Charts", "FusionCharts.js"), "");
        }
        return dir;
    }

    public void Dispose()
    {
        // Clearing the default instance means the next access builds a new form that reads the
        // registry again.
        MyProject.Forms.MainForm = null;
        Directory.Delete(good, true);
        Directory.Delete(bad, true);
        if (saved != null)
        {
            Registry.SetValue(Key, "EnterpriseRoot", saved);
        }
        else
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Attribute\DataPA\FormData", true))
            {
                // The null check covers a missing subkey, and false stops DeleteValue throwing
                // when the value is already gone.
                key?.DeleteValue("EnterpriseRoot", false);
            }
        }
    }

    private static MainForm ShownForm()
    {
        MainForm form = MyProject.Forms.MainForm;
        form.Show();
        return form;
    }

    private static void AssertShows(MainForm form, string dir, bool correct)
    {
        Assert.Equal("Current enterprise root dir is set to " + dir + (correct ? ". This is configured correctly." : ". This not correct configured correctly."), form.lblCurrentStatus.Text);
        Bitmap expected = correct ? Resources.ConnectionOK : Resources.ConnectionError;
        // Comparing just the top-left pixel is enough to tell the two status images apart.
        Assert.Equal(expected.GetPixel(0, 0), ((Bitmap)form.PictureBox1.Image).GetPixel(0, 0));
    }

    private static IEnumerable<Control> AllControls(Control parent)
    {
        // Flattens the tree depth first so buttons and text boxes nested in panels are found too.
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
    }

    private static void Press(Form dialog, string caption)
    {
        // Strips the ampersand mnemonic markers before comparing; First throws if no button
        // matches.
        AllControls(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == caption).PerformClick();
    }

    // Clicks Change, types the answer into the InputBox and answers a warning, if one comes, with
    // warningAnswer; returns whether the warning came.
    private static bool Change(MainForm form, string answer, string warningAnswer)
    {
        bool warned = false;
        // PerformClick does not return while a modal dialog is open, but the dialog's message loop
        // still fires this timer, which answers it.
        using (Timer timer = new Timer { Interval = 100 })
        {
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                if (dialog == null)
                {
                    return;
                }
                // The input box has a text box and the warning has none, which is how the two are
                // told apart.
                TextBox box = AllControls(dialog).OfType<TextBox>().FirstOrDefault();
                if (box != null)
                {
                    box.Text = answer;
                    Press(dialog, "OK");
                }
                else
                {
                    warned = true;
                    // A null warningAnswer falls back to "No".
                    Press(dialog, warningAnswer ?? "No");
                }
            };
            timer.Start();
            form.btnChange.PerformClick();
        }
        return warned;
    }

    [Fact]
    public void ShowsWhetherStoredFolderIsConfiguredCorrectly()
    {
        Registry.SetValue(Key, "EnterpriseRoot", good);
        AssertShows(ShownForm(), good, true);
        MyProject.Forms.MainForm = null;

        Registry.SetValue(Key, "EnterpriseRoot", bad);
        AssertShows(ShownForm(), bad, false);
    }

    [Fact]
    public void ChangeStoresNewFolderAfterWarningWhenItFailsCheck()
    {
        MainForm form = ShownForm();

        Assert.False(Change(form, good, null));
        Assert.Equal(good, Registry.GetValue(Key, "EnterpriseRoot", null));
        AssertShows(form, good, true);

        // Answering "No" to the warning leaves both the stored value and the display on the
        // previous folder.
        Assert.True(Change(form, bad, "No"));
        Assert.Equal(good, Registry.GetValue(Key, "EnterpriseRoot", null));
        AssertShows(form, good, true);

        Assert.True(Change(form, bad, "Yes"));
        Assert.Equal(bad, Registry.GetValue(Key, "EnterpriseRoot", null));
        AssertShows(form, bad, false);
    }
}
