/*
 * Gives a test a fresh product config directory under common application data: construction moves
 * any existing one to a ".saved" sibling and creates usercfg and logs, Write puts files in it, and
 * Dispose deletes it and restores the saved one.
 */
using System;
using System.IO;

namespace BackEnd.Tests
{
    /// <summary>The product's config root (Mono's CommonApplicationData), laid out fresh for a test and restored after it.</summary>
    public sealed class ConfigRoot : IDisposable
    {
        public static readonly string Path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
            + "/DortaTro Business Solutions/Dortatro Integration - Professional";
        private readonly string saved = Path + ".saved";

        public ConfigRoot()
        {
            // Clears a leftover backup first, since Directory.Move fails when its target already
            // exists.
            if (Directory.Exists(saved)) Directory.Delete(saved, true);
            if (Directory.Exists(Path)) Directory.Move(Path, saved);
            Directory.CreateDirectory(Path + "/usercfg");
            Directory.CreateDirectory(Path + "/logs");
        }

        public string Write(string relative, string text)
        {
            string file = Path + "/" + relative;
            File.WriteAllText(file, text);
            return file;
        }

        public void Dispose()
        {
            Directory.Delete(Path, true);
            if (Directory.Exists(saved)) Directory.Move(saved, Path);
        }
    }
}
