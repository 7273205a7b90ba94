using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

public class ReShadeTests : IDisposable
{
    private readonly string root = Path.Combine(Path.GetTempPath(), "reshade-test-" + Guid.NewGuid().ToString("N"));
    private readonly string game;
    private readonly string preset;

    public ReShadeTests()
    {
        this.game = Directory.CreateDirectory(Path.Combine(this.root, "game")).FullName;
        this.preset = Directory.CreateDirectory(Path.Combine(this.root, "preset")).FullName;
        File.WriteAllText(Path.Combine(this.preset, "source.json"), StringTable.ht(-1425706576) + "=0");
        File.WriteAllText(Path.Combine(this.preset, "ReShadePreset.ini"), "Techniques=VR");
    }

    public void Dispose()
    {
        Directory.Delete(this.root, true);
    }

    // The replacements as WriteConfigAndLaunch keys them, applied to the shipped config template.
    private static Dictionary<string, string> Replacements()
    {
        Dictionary<string, string> replacements = new Dictionary<string, string>();
        foreach (int id in new[] { -1425706874, -1425706648, -1425706677, -1425706706, -1425706751, -1425706517, -1425706557 })
        {
            replacements.Add(StringTable.ht(id), "value" + id);
        }
        return replacements;
    }

    private ShaderCache Install(ShaderCache.RenderApi api, bool keepPresets)
    {
        List<string> ini = new List<string>(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.ht(-1425705838))));
        ShaderCache cache = new ShaderCache();
        cache.Initialize(api, this.game, ini, keepPresets, Replacements(), this.preset, true);
        return cache;
    }

    [Fact]
    public void InitializeWritesConfigWithReplacementsAndCopiesPreset()
    {
        ShaderCache cache = Install(ShaderCache.RenderApi.DX11, false);

        string config = File.ReadAllText(Path.Combine(this.game, ShaderCache.ConfigName));
        foreach (KeyValuePair<string, string> r in Replacements())
        {
            Assert.DoesNotContain(r.Key, config);
            Assert.Contains(r.Value, config);
        }
        Assert.Equal("Techniques=VR", File.ReadAllText(Path.Combine(this.game, "ReShadePreset.ini")));
        Assert.False(File.Exists(Path.Combine(this.game, "source.json")));
        Assert.True(File.Exists(Path.Combine(this.game, "dxgi.dll")));
        Assert.Equal(this.game, cache.GetValidCachePath());
    }

    [Fact]
    public void KeepPresetsLeavesTheGamesPresetInPlace()
    {
        File.WriteAllText(Path.Combine(this.game, "ReShadePreset.ini"), "Techniques=Mine");
        ShaderCache cache = Install(ShaderCache.RenderApi.DX9, true);
        Assert.Equal("Techniques=Mine", File.ReadAllText(Path.Combine(this.game, "ReShadePreset.ini")));

        cache.DeleteCacheFiles(true);
        Assert.True(File.Exists(Path.Combine(this.game, "ReShadePreset.ini")));
        Assert.False(File.Exists(Path.Combine(this.game, "d3d9.dll")));
    }

    [Fact]
    public void DeleteCacheFilesRemovesWhatWasWritten()
    {
        File.WriteAllText(Path.Combine(this.game, "game.exe"), "MZ");
        ShaderCache cache = Install(ShaderCache.RenderApi.OGL, false);
        Assert.True(File.Exists(Path.Combine(this.game, "opengl32.dll")));

        cache.DeleteCacheFiles(false);
        Assert.Equal(new[] { Path.Combine(this.game, "game.exe") }, Directory.GetFiles(this.game));
        Assert.Null(cache.GetValidCachePath());
        Assert.Equal(this.game, cache.GetGamePath());
    }

    // A 32-bit PE with one .idata section whose import descriptors name the given DLLs.
    private string MakeExe(string name, params string[] dlls)
    {
        byte[] pe = new byte[0x400];
        pe[0] = (byte)'M';
        pe[1] = (byte)'Z';
        BitConverter.GetBytes(0x40).CopyTo(pe, 0x3C);
        Encoding.ASCII.GetBytes("PE\0\0").CopyTo(pe, 0x40);
        BitConverter.GetBytes((ushort)0x14C).CopyTo(pe, 0x44);
        BitConverter.GetBytes((ushort)1).CopyTo(pe, 0x46);
        BitConverter.GetBytes((ushort)0xE0).CopyTo(pe, 0x54);
        BitConverter.GetBytes((ushort)0x10B).CopyTo(pe, 0x58);
        BitConverter.GetBytes(0x1000).CopyTo(pe, 0x58 + 104);
        int section = 0x58 + 0xE0;
        BitConverter.GetBytes(0x200).CopyTo(pe, section + 8);
        BitConverter.GetBytes(0x1000).CopyTo(pe, section + 12);
        BitConverter.GetBytes(0x200).CopyTo(pe, section + 16);
        BitConverter.GetBytes(0x200).CopyTo(pe, section + 20);
        for (int i = 0; i < dlls.Length; i++)
        {
            BitConverter.GetBytes(0x1100 + i * 0x20).CopyTo(pe, 0x200 + i * 20 + 12);
            Encoding.ASCII.GetBytes(dlls[i]).CopyTo(pe, 0x300 + i * 0x20);
        }
        string path = Path.Combine(this.root, name);
        File.WriteAllBytes(path, pe);
        return path;
    }

    [Fact]
    public void DetectRendererReadsTheImportTable()
    {
        ShaderCache cache = new ShaderCache();
        Assert.Equal(ShaderCache.RenderApi.DX9, cache.DetectRenderer(MakeExe("a.exe", "KERNEL32.dll", "d3d9.dll")));
        Assert.Equal(ShaderCache.RenderApi.DX11, cache.DetectRenderer(MakeExe("b.exe", "d3d9.dll", "D3D11.dll")));
        Assert.Equal(ShaderCache.RenderApi.DX11, cache.DetectRenderer(MakeExe("c.exe", "dxgi.dll")));
        Assert.Equal(ShaderCache.RenderApi.OGL, cache.DetectRenderer(MakeExe("d.exe", "user32.dll", "OPENGL32.dll")));
        File.WriteAllText(Path.Combine(this.root, "e.exe"), "not a program");
        Assert.Equal(ShaderCache.RenderApi.DX9, cache.DetectRenderer(Path.Combine(this.root, "e.exe")));
    }
}

[Collection("UI")]
public class ReShadeDialogTests
{
    [Fact]
    public void PresetComboListsTheShippedPresetsAndShowsTheirInfo()
    {
        MainForm.updateUrl = "http://127.0.0.1:9/";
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
            Assert.Equal("Generic preset" + Environment.NewLine + "For games without a preset of their own", name.Text);
        }
    }

    [Fact]
    public void ConfigEditorSavesTheEditedText()
    {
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
        using (GameOptionsDialog dialog = new GameOptionsDialog("game", -1, "Preset", ShaderCache.RenderApi.OGL))
        {
            Assert.Equal(DialogResult.No, ((Button)dialog.AcceptButton).DialogResult);
            Assert.Equal(0, dialog.GetSelectedEngineShaderModel());
        }
    }
}
