/*
 * Helpers shared by the tests: reflection access to private members, throwaway temp folders, and a
 * guard that restores the real last-path record. Parallel test runs are switched off for the whole
 * assembly.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

// SetupUi.Current, the last-path file and the registry are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WireCamSetup.Tests
{
    /// <summary>Reaches the forms' and SetupUi's private members.</summary>
    static class Priv
    {
        /// <summary>
        /// Finds instance or static members of any visibility.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string name, params object[] args)
        {
            // Passing a Type targets a static member, invoked with a null target; any other object
            // is the instance.
            Type type = target as Type ?? target.GetType();
            try { return type.GetMethod(name, Any).Invoke(target is Type ? null : target, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        public static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            return (T)type.GetField(name, Any).GetValue(target is Type ? null : target);
        }
    }

    /// <summary>A fresh folder under the temp path, removed on Dispose.</summary>
    sealed class TempDir : IDisposable
    {
        /// <summary>
        /// The N format gives 32 hex digits without dashes, so each folder name is unique.
        /// </summary>
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "wcs-" + Guid.NewGuid().ToString("N"));

        public TempDir() { Directory.CreateDirectory(Path); }

        /// <summary>
        /// Writes text, "x" by default, creating parent folders, and returns the full path.
        /// </summary>
        public string File(string rel, string text = "x")
        {
            string full = System.IO.Path.Combine(Path, rel);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(full));
            System.IO.File.WriteAllText(full, text);
            return full;
        }

        /// <summary>
        /// Only builds a path; nothing is created on disk.
        /// </summary>
        public string this[string rel] => System.IO.Path.Combine(Path, rel);

        public void Dispose()
        {
            // Errors are swallowed so a leftover that can't be removed does not fail the test.
            try { Directory.Delete(Path, true); } catch { }
        }
    }

    /// <summary>Puts the user's last-path record, and its folder, back as they were.</summary>
    sealed class LastPathGuard : IDisposable
    {
        /// <summary>
        /// Both fields are read at construction, before the constructor body deletes the record.
        /// </summary>
        readonly string _saved = File.Exists(InstallPaths.LastPathFile) ? File.ReadAllText(InstallPaths.LastPathFile) : null;
        readonly bool _hadFolder = Directory.Exists(Path.GetDirectoryName(InstallPaths.LastPathFile));

        /// <summary>
        /// Tests start with no saved record.
        /// </summary>
        public LastPathGuard() { if (_saved != null) File.Delete(InstallPaths.LastPathFile); }

        public void Dispose()
        {
            if (_saved != null) File.WriteAllText(InstallPaths.LastPathFile, _saved);
            else if (File.Exists(InstallPaths.LastPathFile)) File.Delete(InstallPaths.LastPathFile);
            // The folder is removed only if it did not exist before the guard.
            if (!_hadFolder && Directory.Exists(Path.GetDirectoryName(InstallPaths.LastPathFile)))
                Directory.Delete(Path.GetDirectoryName(InstallPaths.LastPathFile));
        }
    }
}
