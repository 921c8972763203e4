using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui
{
    /// <summary>
    /// Reads the English string table each assembly embeds as a Mui.resx; a key the table lacks
    /// gives the default, or the key itself when no default is passed.
    /// </summary>
    public static class Localization
    {
        private static readonly Dictionary<Assembly, ResourceManager> Tables = new Dictionary<Assembly, ResourceManager>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = null)
        {
            return GetString(Assembly.GetCallingAssembly(), mlCode, defaultValue);
        }

        public static string GetString(Assembly assembly, string mlCode, string defaultValue)
        {
            var text = string.IsNullOrEmpty(mlCode) ? null : GetTable(assembly)?.GetString(mlCode, CultureInfo.InvariantCulture);
            return text ?? defaultValue ?? mlCode;
        }

        /// <summary>
        /// Each control whose Tag holds a key of the container's assembly gets that text; its
        /// current text is the default.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            var assembly = container.GetType().Assembly;
            var controls = new Stack<Control>();
            controls.Push(container);
            while (controls.Count > 0)
            {
                var control = controls.Pop();
                if (control.Tag is string key && key.Length > 0)
                {
                    control.Text = GetString(assembly, key, control.Text);
                }
                foreach (Control child in control.Controls)
                {
                    controls.Push(child);
                }
            }
        }

        private static ResourceManager GetTable(Assembly assembly)
        {
            lock (Tables)
            {
                if (!Tables.TryGetValue(assembly, out var table))
                {
                    var name = assembly.GetManifestResourceNames().FirstOrDefault(x => x.EndsWith(".Mui.resources"));
                    table = name == null ? null : new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly);
                    Tables[assembly] = table;
                }
                return table;
            }
        }
    }
}
