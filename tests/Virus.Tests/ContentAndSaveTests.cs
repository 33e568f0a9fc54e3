/*
 * Checks that every content asset named in the game's source loads with the type the source asks
 * for. Source walks up from the test binaries to the Virus project and joins all of its .cs files.
 * Regexes then collect each Load<T>("name") pair, each quoted Music path (loaded as a Song), and
 * each uvMap parameter the code reads. Check is an iterator, so its loads run inside the live
 * game's Update once TestGame steps the script.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace Virus.Tests
{
    public class ContentAndSaveTests
    {
        static string Source()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "001_Astral", "src", "Virus")))
                dir = dir.Parent;
            return string.Join("\n", Directory.GetFiles(Path.Combine(dir.FullName, "001_Astral", "src", "Virus"), "*.cs", SearchOption.AllDirectories).Select(File.ReadAllText));
        }

        [Fact]
        public void EveryAssetTheCodeNamesLoads()
        {
            string code = Source();
            // Matches the source text as written, so names keep their doubled backslashes.
            var assets = Regex.Matches(code, @"Load<(\w+)>\(""([^""]+)""\)").Select(m => (m.Groups[1].Value, m.Groups[2].Value))
                .Concat(Regex.Matches(code, @"""(Music\\\\\w+)""").Select(m => ("Song", m.Groups[1].Value)))
                .Distinct().ToList();
            var types = new[] { typeof(Texture2D), typeof(SpriteFont), typeof(Effect), typeof(Model), typeof(Song) }.ToDictionary(t => t.Name);
            var planetParameters = Regex.Matches(code, @"uvMap\.Parameters\[""(\w+)""\]").Select(m => m.Groups[1].Value).Distinct().ToList();
            Assert.NotEmpty(planetParameters);

            TestGame.Play(game => new object[] { Check(game) });

            System.Collections.IEnumerable Check(TestGame game)
            {
                foreach (var (type, name) in assets)
                {
                    // Calls the generic ContentManager.Load for the named type, after collapsing
                    // each doubled backslash to one.
                    var asset = typeof(Microsoft.Xna.Framework.Content.ContentManager).GetMethod("Load").MakeGenericMethod(types[type]).Invoke(game.Content, new object[] { name.Replace("\\\\", "\\") });
                    Assert.IsType(types[type], asset);
                }
                var uvMap = game.Content.Load<Effect>("Effects\\uvMap");
                Assert.All(planetParameters, p => Assert.NotNull(uvMap.Parameters[p]));
                Assert.NotEmpty(game.Content.Load<Model>("Models\\Sun").Meshes);
                // yield break makes Check an iterator, so none of its checks run until the game
                // steps it.
                yield break;
            }
        }
    }
}
