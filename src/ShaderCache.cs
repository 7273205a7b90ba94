using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Installs ReShade into a game folder for the VR conversion and removes it again. It remembers
/// the game folder it last wrote to and which files it put there.
/// </summary>
public class ShaderCache
{
    public enum RenderApi
    {
        DX9,
        DX11,
        OGL
    }

    public const string ConfigName = "ReShade.ini";

    private string gamePath;
    private readonly List<string> writtenFiles = new List<string>();
    private readonly List<string> presetFiles = new List<string>();

    /// <summary>
    /// The preset names: the folders under the program's "injection" folder.
    /// </summary>
    public static string[] GetPresets()
    {
        string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "injection");
        if (!Directory.Exists(root))
        {
            return new string[0];
        }
        string[] names = Directory.GetDirectories(root);
        for (int i = 0; i < names.Length; i++)
        {
            names[i] = Path.GetFileName(names[i]);
        }
        Array.Sort(names, StringComparer.OrdinalIgnoreCase);
        return names;
    }

    /// <summary>
    /// The game folder of the last Initialize, or null if there was none.
    /// </summary>
    public string GetGamePath()
    {
        return this.gamePath;
    }

    /// <summary>
    /// The game folder while the config written there still exists, else null.
    /// </summary>
    public string GetValidCachePath()
    {
        if (this.gamePath != null && File.Exists(Path.Combine(this.gamePath, ConfigName)))
        {
            return this.gamePath;
        }
        return null;
    }

    /// <summary>
    /// Reads the DLL names in the exe's import table. Direct3D 11 (d3d11.dll or dxgi.dll) wins
    /// over OpenGL (opengl32.dll); anything else counts as Direct3D 9.
    /// </summary>
    public RenderApi DetectRenderer(string exePath)
    {
        List<string> imports = ReadImports(File.ReadAllBytes(exePath));
        if (imports.Contains("d3d11.dll") || imports.Contains("dxgi.dll"))
        {
            return RenderApi.DX11;
        }
        if (imports.Contains("opengl32.dll"))
        {
            return RenderApi.OGL;
        }
        return RenderApi.DX9;
    }

    private static List<string> ReadImports(byte[] pe)
    {
        List<string> names = new List<string>();
        if (pe.Length < 64 || pe[0] != 'M' || pe[1] != 'Z')
        {
            return names;
        }
        int header = BitConverter.ToInt32(pe, 0x3C);
        int sections = BitConverter.ToUInt16(pe, header + 6);
        int optional = header + 24;
        int sectionTable = optional + BitConverter.ToUInt16(pe, header + 20);
        // The import directory is data directory 1; its place depends on PE32 or PE32+.
        bool pe32Plus = BitConverter.ToUInt16(pe, optional) == 0x20B;
        int importRva = BitConverter.ToInt32(pe, optional + (pe32Plus ? 120 : 104));
        if (importRva == 0)
        {
            return names;
        }
        // Each import descriptor is 20 bytes, the DLL name's RVA at offset 12; a zero entry ends the list.
        for (int desc = RvaToOffset(pe, sectionTable, sections, importRva); ; desc += 20)
        {
            int nameRva = BitConverter.ToInt32(pe, desc + 12);
            if (nameRva == 0)
            {
                break;
            }
            int at = RvaToOffset(pe, sectionTable, sections, nameRva);
            int end = Array.IndexOf(pe, (byte)0, at);
            names.Add(Encoding.ASCII.GetString(pe, at, end - at).ToLowerInvariant());
        }
        return names;
    }

    private static int RvaToOffset(byte[] pe, int sectionTable, int sections, int rva)
    {
        for (int i = 0; i < sections; i++)
        {
            int s = sectionTable + i * 40;
            int va = BitConverter.ToInt32(pe, s + 12);
            int size = Math.Max(BitConverter.ToInt32(pe, s + 8), BitConverter.ToInt32(pe, s + 16));
            if (rva >= va && rva < va + size)
            {
                return rva - va + BitConverter.ToInt32(pe, s + 20);
            }
        }
        return rva;
    }

    /// <summary>
    /// The name ReShade must have in the game folder to be loaded for this API.
    /// </summary>
    public static string GetBinaryName(RenderApi api)
    {
        switch (api)
        {
            case RenderApi.DX11:
                return "dxgi.dll";
            case RenderApi.OGL:
                return "opengl32.dll";
            default:
                return "d3d9.dll";
        }
    }

    /// <summary>
    /// Writes the config into the game folder with every replacement applied to each line, copies
    /// the preset folder's files (all but source.json) there, and the ReShade binary under the
    /// API's DLL name. With keepPresets a preset file already in the game folder stays.
    /// </summary>
    public void Initialize(RenderApi api, string gameDir, List<string> iniLines, bool keepPresets, Dictionary<string, string> replacements, string presetFolder, bool hook)
    {
        this.gamePath = gameDir;
        this.writtenFiles.Clear();
        this.presetFiles.Clear();

        List<string> lines = new List<string>();
        foreach (string line in iniLines)
        {
            string text = line;
            foreach (KeyValuePair<string, string> replacement in replacements)
            {
                text = text.Replace(replacement.Key, replacement.Value);
            }
            lines.Add(text);
        }
        string config = Path.Combine(gameDir, ConfigName);
        File.WriteAllLines(config, lines);
        this.writtenFiles.Add(config);

        if (Directory.Exists(presetFolder))
        {
            foreach (string file in Directory.GetFiles(presetFolder))
            {
                if (Path.GetFileName(file) == "source.json")
                {
                    continue;
                }
                string target = Path.Combine(gameDir, Path.GetFileName(file));
                if (!keepPresets || !File.Exists(target))
                {
                    File.Copy(file, target, true);
                }
                this.presetFiles.Add(target);
            }
        }

        string binary = Path.Combine(gameDir, GetBinaryName(api));
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reshade", "ReShade.dll"), binary, true);
        this.writtenFiles.Add(binary);
    }

    /// <summary>
    /// Removes the config and binary written by Initialize, and the preset files unless keepPresets.
    /// </summary>
    public void DeleteCacheFiles(bool keepPresets)
    {
        List<string> files = new List<string>(this.writtenFiles);
        if (!keepPresets)
        {
            files.AddRange(this.presetFiles);
        }
        foreach (string file in files)
        {
            if (File.Exists(file))
            {
                File.Delete(file);
            }
        }
        this.writtenFiles.Clear();
    }

    /// <summary>
    /// On close: removes what is still installed.
    /// </summary>
    public void Shutdown(bool keepPresets)
    {
        if (this.GetValidCachePath() != null)
        {
            this.DeleteCacheFiles(keepPresets);
        }
    }
}
