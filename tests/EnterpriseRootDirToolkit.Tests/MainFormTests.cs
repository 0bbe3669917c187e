using System;
using System.Drawing;
using System.IO;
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
    private readonly object saved = Registry.GetValue(Key, "EnterpriseRoot", null);
    private readonly string good = NewFolder(true);
    private readonly string bad = NewFolder(false);

    private static string NewFolder(bool withChartScript)
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(dir, "ChartCommon", "Charts"));
        if (withChartScript)
        {
            File.WriteAllText(Path.Combine(dir, "ChartCommon", "Charts", "FusionCharts.js"), "");
        }
        return dir;
    }

    public void Dispose()
    {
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
        Assert.Equal(expected.GetPixel(0, 0), ((Bitmap)form.PictureBox1.Image).GetPixel(0, 0));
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
}
