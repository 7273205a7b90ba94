/*
 * Tests the shader-injection side of the program. This covers ShaderCache installing and removing
 * its DLL, config and preset in a game folder, detecting the graphics API from a PE import table,
 * and the main form's conversion flow and dialogs built on it. Each ReShadeTests instance gets a
 * fresh temporary root with a game folder and a preset folder, which Dispose removes. MakeExe
 * writes minimal executables there; the only part of them that matters is the list of imported
 * DLLs. The form-level tests redirect the application base folder through reflection and answer
 * modal dialogs from a UI timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

// The form tests share the status bar and the driver folder: one at a time.
[Collection("UI")]
public class ReShadeTests : IDisposable
{
    /// <summary>
    /// Uses a new GUID per instance. xUnit builds one instance per test, so every test gets its own
    /// folders.
    /// </summary>
    private readonly string root = Path.Combine(Path.GetTempPath(), "reshade-test-" + Guid.NewGuid().ToString("N"));
    private readonly string game;
    private readonly string preset;

    public ReShadeTests()
    {
        this.game = Directory.CreateDirectory(Path.Combine(this.root, "game")).FullName;
        this.preset = Directory.CreateDirectory(Path.Combine(this.root, "preset")).FullName;
        // The preset folder gets a source.json with one entry keyed by a StringTable lookup. It
        // also gets a preset ini whose text differs from the game's own, so the two can be told
        // apart.
        File.WriteAllText(Path.Combine(this.preset, "source.json"), StringTable.ht(-1425706576) + "=0");
        File.WriteAllText(Path.Combine(this.preset, "ReShadePreset.ini"), "Techniques=VR");
    }

    public void Dispose()
    {
        Directory.Delete(this.root, true);
    }

    [Fact]
    public void KeepPresetsLeavesTheGamesPresetInPlace()
    {
        File.WriteAllText(Path.Combine(this.game, "ReShadePreset.ini"), "Techniques=Mine");
        ShaderCache cache = new ShaderCache();
        // With these arguments, d3d9.dll is written into the game folder while the game's own
        // preset ini keeps its text.
        cache.Initialize(ShaderCache.RenderApi.DX9, this.game, new List<string>(), true, new Dictionary<string, string>(), this.preset, false);
        Assert.Equal("Techniques=Mine", File.ReadAllText(Path.Combine(this.game, "ReShadePreset.ini")));
        Assert.True(File.Exists(Path.Combine(this.game, "d3d9.dll")));

        // DeleteCacheFiles(true) removes the DLL but leaves the preset file on disk.
        cache.DeleteCacheFiles(true);
        Assert.True(File.Exists(Path.Combine(this.game, "ReShadePreset.ini")));
        Assert.False(File.Exists(Path.Combine(this.game, "d3d9.dll")));
    }

    // A 32-bit PE with one .idata section whose import descriptors name the given DLLs.
    private string MakeExe(string name, params string[] dlls)
    {
        byte[] pe = new byte[0x400];
        pe[0] = (byte)'M';
        pe[1] = (byte)'Z';
        // e_lfanew at 0x3C points at the PE signature at 0x40. The file header follows at 0x44
        // with machine 0x14C (i386), one section, and an optional header size of 0xE0 at 0x54.
        BitConverter.GetBytes(0x40).CopyTo(pe, 0x3C);
        Encoding.ASCII.GetBytes("PE\0\0").CopyTo(pe, 0x40);
        BitConverter.GetBytes((ushort)0x14C).CopyTo(pe, 0x44);
        BitConverter.GetBytes((ushort)1).CopyTo(pe, 0x46);
        BitConverter.GetBytes((ushort)0xE0).CopyTo(pe, 0x54);
        // 0x10B marks a PE32 optional header at 0x58. Its data directories begin 96 bytes in, so
        // 0x58 + 104 holds the import directory's RVA, set to 0x1000.
        BitConverter.GetBytes((ushort)0x10B).CopyTo(pe, 0x58);
        BitConverter.GetBytes(0x1000).CopyTo(pe, 0x58 + 104);
        // The single section header sits at 0x138, right after the optional header. It declares a
        // virtual size of 0x200 at RVA 0x1000 and 0x200 raw bytes at file offset 0x200, so RVA
        // 0x1000 + n is file offset 0x200 + n.
        int section = 0x58 + 0xE0;
        BitConverter.GetBytes(0x200).CopyTo(pe, section + 8);
        BitConverter.GetBytes(0x1000).CopyTo(pe, section + 12);
        BitConverter.GetBytes(0x200).CopyTo(pe, section + 16);
        BitConverter.GetBytes(0x200).CopyTo(pe, section + 20);
        // Descriptors are 20 bytes each from 0x200, with the name RVA at offset 12, and the zero
        // bytes after the last one end the table. Name i sits at file offset 0x300 + i × 0x20.
        // That fits eight names before the buffer ends, each at most 31 characters so a zero byte
        // follows it.
        for (int i = 0; i < dlls.Length; i++)
        {
            BitConverter.GetBytes(0x1100 + i * 0x20).CopyTo(pe, 0x200 + i * 20 + 12);
            Encoding.ASCII.GetBytes(dlls[i]).CopyTo(pe, 0x300 + i * 0x20);
        }
        string path = Path.Combine(this.root, name);
        File.WriteAllBytes(path, pe);
        return path;
    }

    // VR Conversion as BrowseForGame runs it once a game and the options dialog's API are chosen:
    // config, preset and ReShade DLL written; the game watched while it runs; all removed on close.
    [Fact]
    public void ChosenGameIsConvertedWatchedAndCleanedUpOnClose()
    {
        // The game imports d3d9.dll, so DetectRenderer below yields the API passed to
        // WriteConfigAndLaunch.
        string exe = MakeExe(Path.Combine("game", "game.exe"), "KERNEL32.dll", "d3d9.dll");
        BelnoTro.Properties.Settings.Default.checkUpdate = false;
        BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
        // The program folder ends with a separator, as the exe's does (the test host's does not).
        AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", flags).GetValue(AppDomain.CurrentDomain);
        setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        MainForm f = new MainForm();
        f.Show();
        ShaderCache injector = (ShaderCache)typeof(MainForm).GetField("injector", flags).GetValue(f);
        BelnoTro.Properties.Settings.Default.reshadeLastGamePath = exe;
        // Receives the detected API, the preset name Generic and the game folder. The config it
        // writes is then checked against StringTable lookups.
        typeof(MainForm).GetMethod("WriteConfigAndLaunch", flags).Invoke(f, new object[] { injector.DetectRenderer(exe), "Generic", this.game });

        string config = File.ReadAllText(Path.Combine(this.game, ShaderCache.ConfigName));
        Assert.DoesNotContain("=" + StringTable.ht(-1425706874), config);
        Assert.Contains("KeyPage1=" + StringTable.ht(-1425706638), config);
        Assert.Contains(StringTable.ht(-1425706481) + "=Generic preset", config);
        Assert.True(File.Exists(Path.Combine(this.game, "ReShadePreset.ini")));
        Assert.True(File.Exists(Path.Combine(this.game, "d3d9.dll")));

        // A process started from the game folder is found; once it ends, moving its window fails.
        string program = Path.Combine(this.game, "sleep");
        File.Copy("/bin/sleep", program);
        System.Diagnostics.Process.Start("chmod", "+x " + program).WaitForExit();
        Label status = (Label)typeof(MainForm).GetField("statusBarLabel", flags).GetValue(f);
        Button cycle = (Button)typeof(MainForm).GetField("cycleScreenButton", flags).GetValue(f);
        // Control.OnClick is protected, so it is invoked by reflection to raise the button's
        // Click.
        MethodInfo click = typeof(Control).GetMethod("OnClick", flags);
        using (System.Diagnostics.Process game = System.Diagnostics.Process.Start(program, "30"))
        {
            status.Text = "";
            // While the process runs, the click leaves the status bar empty. After Kill and
            // WaitForExit, the same click reports a StringTable message followed by the game
            // folder.
            click.Invoke(cycle, new object[] { EventArgs.Empty });
            Assert.Equal("", status.Text);
            game.Kill();
            game.WaitForExit();
        }
        click.Invoke(cycle, new object[] { EventArgs.Empty });
        Assert.Equal(StringTable.ht(-1425705596) + this.game, status.Text);

        // Closing the form deletes the config and the DLL from the game folder.
        f.Close();
        Assert.False(File.Exists(Path.Combine(this.game, ShaderCache.ConfigName)));
        Assert.False(File.Exists(Path.Combine(this.game, "d3d9.dll")));
    }

    // BrowseForGame with no presets installed: the options dialog chooses none, so the game is
    // converted without one and named by its path.
    [Fact]
    public void GameBrowsedWithNoPresetsInstalledIsConvertedWithoutOne()
    {
        string exe = MakeExe(Path.Combine("game", "game.exe"), "d3d9.dll");
        BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
        string shipped = AppDomain.CurrentDomain.BaseDirectory;
        // A program folder like the shipped one but without the "injection" presets folder.
        string program = Directory.CreateDirectory(Path.Combine(this.root, "program", "reshade")).Parent.FullName + Path.DirectorySeparatorChar;
        // Only the DLL and one StringTable-named file are copied from the real program folder.
        File.Copy(Path.Combine(shipped, "reshade", "ReShade.dll"), Path.Combine(program, "reshade", "ReShade.dll"));
        File.Copy(Path.Combine(shipped, StringTable.ht(-1425705838)), program + StringTable.ht(-1425705838));
        AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", flags).GetValue(AppDomain.CurrentDomain);
        setup.ApplicationBase = program;
        BelnoTro.Properties.Settings.Default.checkUpdate = false;
        // Mono's file dialog opens in the folder it last used, and stops on one that is gone.
        typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", Path.GetDirectoryName(exe) });
        // Answers the dialogs as the user does: the game in Mono's file dialog, then DirectX 9.
        System.Windows.Forms.Timer user = new System.Windows.Forms.Timer();
        // WinForms timers tick on the UI thread, so this one keeps firing inside the modal loops
        // that BrowseForGame opens. Each tick inspects the newest open form.
        user.Tick += (sender, e) =>
        {
            Form open = Application.OpenForms[Application.OpenForms.Count - 1];
            FieldInfo owner = open.GetType().GetField("owner", flags);
            // The options dialog is accepted as it stands. The file dialog is recognised by an
            // owner field holding an OpenFileDialog; it is then given the exe path and its open
            // button is clicked.
            if (open is GameOptionsDialog)
            {
                open.DialogResult = DialogResult.OK;
            }
            else if (owner != null && owner.GetValue(open) is OpenFileDialog files)
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(files)).Text = exe;
                ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(files)).PerformClick();
            }
        };
        try
        {
            using (MainForm f = new MainForm())
            {
                typeof(MainForm).GetMethod("OnFormLoad", flags).Invoke(f, new object[] { f, EventArgs.Empty });
                user.Start();
                // Returns once both dialogs have been answered by the timer.
                typeof(MainForm).GetMethod("BrowseForGame", flags).Invoke(f, new object[] { null, EventArgs.Empty });
                Assert.True(File.Exists(Path.Combine(this.game, "d3d9.dll")));
                // With no preset chosen, the label shows the exe's full path.
                Assert.Equal(exe, ((Label)typeof(MainForm).GetField("gameNameLabel", flags).GetValue(f)).Text);
            }
        }
        finally
        {
            // The timer is disposed and the application base restored even when an assert fails.
            user.Dispose();
            setup.ApplicationBase = shipped;
        }
    }

    [Fact]
    public void DetectRendererReadsTheImportTable()
    {
        ShaderCache cache = new ShaderCache();
        // d3d9.dll gives DX9 and OPENGL32.dll gives OGL, whatever other imports are listed.
        Assert.Equal(ShaderCache.RenderApi.DX9, cache.DetectRenderer(MakeExe("a.exe", "KERNEL32.dll", "d3d9.dll")));
        Assert.Equal(ShaderCache.RenderApi.OGL, cache.DetectRenderer(MakeExe("d.exe", "user32.dll", "OPENGL32.dll")));
        File.WriteAllText(Path.Combine(this.root, "e.exe"), "not a program");
        // A file with no PE header falls back to DX9.
        Assert.Equal(ShaderCache.RenderApi.DX9, cache.DetectRenderer(Path.Combine(this.root, "e.exe")));
    }
}

/// <summary>
/// Shares the UI collection, so xUnit never runs these tests in parallel with the other form tests.
/// </summary>
[Collection("UI")]
public class ReShadeDialogTests
{
    [Fact]
    public void PresetComboListsTheShippedPresetsAndShowsTheirInfo()
    {
        // The same preparation LoadedForm does elsewhere: no update check and no stored controller
        // choices.
        BelnoTro.Properties.Settings.Default.checkUpdate = false;
        BelnoTro.Properties.Settings.Default.btControllerHead = BelnoTro.Properties.Settings.Default.btControllerLeft = BelnoTro.Properties.Settings.Default.btControllerRight = null;
        BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
        using (MainForm f = new MainForm())
        {
            typeof(MainForm).GetMethod("OnFormLoad", flags).Invoke(f, new object[] { f, EventArgs.Empty });
            ComboBox presets = (ComboBox)typeof(MainForm).GetField("presetCombo", flags).GetValue(f);
            Assert.Equal(new object[] { "Generic", "Other" }, presets.Items.Cast<object>());
            presets.SelectedIndex = 0;
            Label name = (Label)typeof(MainForm).GetField("gameNameLabel", flags).GetValue(f);
            // Selecting the first preset puts its name and description, on two lines, into the
            // game name label.
            Assert.Equal("Generic preset" + Environment.NewLine + "For games without a preset of their own", name.Text);
        }
    }

    [Fact]
    public void ConfigEditorSavesTheEditedText()
    {
        // GetTempFileName creates the file. The editor loads its text into its first control, and
        // Save writes the edited text back.
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "KeyEffects=1");
        using (ConfigEditorDialog editor = new ConfigEditorDialog(path))
        {
            TextBox text = (TextBox)editor.Controls[0];
            Assert.Equal("KeyEffects=1", text.Text);
            text.Text = "KeyEffects=2";
            editor.Save();
        }
        Assert.Equal("KeyEffects=2", File.ReadAllText(path));
        File.Delete(path);
    }

    [Fact]
    public void GameOptionsDefaultsToDetectedApiAndFirstPreset()
    {
        // Index -1 is passed, yet the first preset ends up selected, and the accept button's
        // result is No.
        using (GameOptionsDialog dialog = new GameOptionsDialog("game", -1, "Preset", ShaderCache.RenderApi.OGL))
        {
            Assert.Equal(DialogResult.No, ((Button)dialog.AcceptButton).DialogResult);
            Assert.Equal(0, dialog.GetSelectedPresetIndex());
        }
    }
}
