// Stands in for MonoGame's effect compiler (mgfxc), which needs Wine and Windows here. It packs an effect
// written in GLSL into the MGFX (version 10, OpenGL) effect that MonoGame's DesktopGL runtime reads, in an XNB.
// Source (.glfx): "#param <float|float2|float3|float4|float4x4|texture> <Name>" lines, then for each technique
// "#technique <Name>" with a "#vertex" and a "#pixel" part of GLSL 1.10 (a technique without "#vertex" uses the
// one before it). Each parameter is a uniform of its own; its name reads as its value in the GLSL. Vertex inputs
// are "attribute" lines named by usage and index (position0, normal0, texcoord0, color0); the vertex shader
// applies MonoGame's posFixup itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;

public class PackGlslEffect : Task
{
    [Required] public ITaskItem[] Sources { get; set; }
    [Required] public string OutputDir { get; set; }

    static readonly string[] Types = { "float", "float2", "float3", "float4", "float4x4", "texture" };
    static readonly string[] Swizzles = { ".x", ".xy", ".xyz", "" };
    static readonly string[] Usages = { "position", "color", "texcoord", "normal" };

    public override bool Execute()
    {
        foreach (var item in Sources)
        {
            var dir = item.GetMetadata("RecursiveDir");
            var output = Path.Combine(OutputDir, dir, item.GetMetadata("Filename") + ".xnb");
            Directory.CreateDirectory(Path.GetDirectoryName(output));
            File.WriteAllBytes(output, Xnb(Mgfx(File.ReadAllLines(item.ItemSpec))));
            Log.LogMessage(MessageImportance.Normal, "Packed effect " + output);
        }
        return !Log.HasLoggedErrors;
    }

    static byte[] Mgfx(string[] lines)
    {
        var param = new List<KeyValuePair<int, string>>();   // type index, name
        var shaders = new List<KeyValuePair<bool, StringBuilder>>();
        var techniques = new List<Tuple<string, int, int>>();
        StringBuilder current = null;
        int vs = -1;
        foreach (var line in lines)
        {
            var words = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 3 && words[0] == "#param")
                param.Add(new KeyValuePair<int, string>(Array.IndexOf(Types, words[1]), words[2]));
            else if (words.Length == 2 && words[0] == "#technique")
                techniques.Add(Tuple.Create(words[1], vs, -1));
            else if (words.Length == 1 && (words[0] == "#vertex" || words[0] == "#pixel"))
            {
                current = new StringBuilder();
                shaders.Add(new KeyValuePair<bool, StringBuilder>(words[0] == "#vertex", current));
                var t = techniques[techniques.Count - 1];
                vs = words[0] == "#vertex" ? shaders.Count - 1 : t.Item2;
                techniques[techniques.Count - 1] = Tuple.Create(t.Item1, vs, words[0] == "#pixel" ? shaders.Count - 1 : -1);
            }
            else if (current != null)
                current.AppendLine(line);
        }
        if (param.Any(p => p.Key < 0))
            throw new InvalidDataException("unknown #param type");

        var ms = new MemoryStream();
        var w = new BinaryWriter(ms);
        w.Write(Encoding.ASCII.GetBytes("MGFX"));
        w.Write((byte)10);
        w.Write((byte)0);
        int key = 17;
        foreach (var c in string.Join("\n", lines))
            key = key * 31 + c;
        w.Write(key);

        // One constant buffer for each number parameter, named cb_<Name>.
        var numbers = param.Where(p => p.Key < 5).ToList();
        w.Write(numbers.Count);
        foreach (var p in numbers)
        {
            w.Write("cb_" + p.Value);
            w.Write((short)(p.Key == 4 ? 64 : 16));
            w.Write(1);
            w.Write(param.IndexOf(p));
            w.Write((ushort)0);
        }

        w.Write(shaders.Count);
        foreach (var s in shaders)
        {
            var body = s.Value.ToString();
            var used = param.Where(p => Regex.IsMatch(body, "\\b" + p.Value + "\\b")).ToList();
            var head = new StringBuilder();
            foreach (var p in used)
            {
                if (p.Key == 5)
                    head.AppendLine("uniform sampler2D " + p.Value + ";");
                else if (p.Key == 4)
                    head.AppendLine("uniform vec4 cb_" + p.Value + "[4];\n#define " + p.Value + " mat4(cb_" + p.Value + "[0], cb_" + p.Value + "[1], cb_" + p.Value + "[2], cb_" + p.Value + "[3])");
                else
                    head.AppendLine("uniform vec4 cb_" + p.Value + "[1];\n#define " + p.Value + " cb_" + p.Value + "[0]" + Swizzles[p.Key]);
            }
            var glsl = Encoding.ASCII.GetBytes(head + body);
            w.Write(s.Key);
            w.Write(glsl.Length);
            w.Write(glsl);
            var samplers = used.Where(p => p.Key == 5).ToList();
            w.Write((byte)samplers.Count);
            for (int i = 0; i < samplers.Count; i++)
            {
                w.Write((byte)0);
                w.Write((byte)i);
                w.Write((byte)i);
                w.Write(false);
                w.Write(samplers[i].Value);
                w.Write((byte)param.IndexOf(samplers[i]));
            }
            var buffers = used.Where(p => p.Key < 5).ToList();
            w.Write((byte)buffers.Count);
            foreach (var p in buffers)
                w.Write((byte)numbers.IndexOf(p));
            var attributes = s.Key ? Regex.Matches(body, @"attribute\s+\w+\s+([a-z]+)(\d+)\s*;").Cast<Match>().ToList() : new List<Match>();
            w.Write((byte)attributes.Count);
            foreach (var a in attributes)
            {
                w.Write(a.Groups[1].Value + a.Groups[2].Value);
                w.Write((byte)Array.IndexOf(Usages, a.Groups[1].Value));
                w.Write(byte.Parse(a.Groups[2].Value));
                w.Write((short)0);
            }
        }

        w.Write(param.Count);
        foreach (var p in param)
        {
            w.Write((byte)(p.Key == 5 ? 3 : p.Key == 4 ? 2 : p.Key == 0 ? 0 : 1));
            w.Write((byte)(p.Key == 5 ? 7 : 3));
            w.Write(p.Value);
            w.Write("");
            w.Write(0);
            w.Write((byte)(p.Key == 4 ? 4 : 1));
            w.Write((byte)(p.Key == 4 ? 4 : p.Key == 5 ? 0 : p.Key + 1));
            w.Write(0);
            w.Write(0);
            if (p.Key < 5)
                for (int i = 0; i < (p.Key == 4 ? 16 : p.Key + 1); i++)
                    w.Write(0f);
        }

        w.Write(techniques.Count);
        foreach (var t in techniques)
        {
            w.Write(t.Item1);
            w.Write(0);
            w.Write(1);
            w.Write("P0");
            w.Write(0);
            w.Write(t.Item2);
            w.Write(t.Item3);
            w.Write(false);
            w.Write(false);
            w.Write(false);
        }
        w.Write(Encoding.ASCII.GetBytes("MGFX"));
        return ms.ToArray();
    }

    static byte[] Xnb(byte[] mgfx)
    {
        var ms = new MemoryStream();
        var w = new BinaryWriter(ms);
        w.Write(Encoding.ASCII.GetBytes("XNBd"));
        w.Write((byte)5);
        w.Write((byte)1);
        w.Write(0);
        w.Write((byte)1);
        w.Write("Microsoft.Xna.Framework.Content.EffectReader");
        w.Write(0);
        w.Write((byte)0);
        w.Write((byte)1);
        w.Write(mgfx.Length);
        w.Write(mgfx);
        w.Seek(6, SeekOrigin.Begin);
        w.Write((int)ms.Length);
        return ms.ToArray();
    }
}
