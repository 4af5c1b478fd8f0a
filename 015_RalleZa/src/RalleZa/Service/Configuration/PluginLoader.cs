using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using RalleZa.Client;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// Loads the plug-ins (ClientPlugin classes) that the manager adds and the agent runs. A
    /// plug-in is named by its file and class; a file name without a folder is beside the program.
    /// </summary>
    public static class PluginLoader
    {
        /// <summary>
        /// Every plug-in class of the file, described by its own name and description.
        /// </summary>
        public static List<PluginInfo> LoadFromFile(string fileName)
        {
            Assembly assembly = Assembly.LoadFrom(GetPath(fileName));
            return assembly.GetTypes()
                .Where(t => typeof(ClientPlugin).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t => Describe(new PluginInfo { FileName = fileName, ClassName = t.FullName }, (ClientPlugin)Activator.CreateInstance(t)))
                .ToList();
        }

        /// <summary>
        /// Loads the plug-in once to check it, and marks it validated; a plug-in that cannot be
        /// loaded throws.
        /// </summary>
        public static PluginInfo ValidatePlugin(PluginInfo pluginInfo)
        {
            return Describe(pluginInfo, LoadPlugin(pluginInfo));
        }

        /// <summary>A new instance of the plug-in's class; throws when the file or class is missing.</summary>
        public static ClientPlugin LoadPlugin(PluginInfo pluginInfo)
        {
            Assembly assembly = Assembly.LoadFrom(GetPath(pluginInfo.FileName));
            Type type = assembly.GetType(pluginInfo.ClassName, true);
            if (!typeof(ClientPlugin).IsAssignableFrom(type))
            {
                throw new InvalidOperationException(pluginInfo.ClassName + " is no plug-in.");
            }
            return (ClientPlugin)Activator.CreateInstance(type);
        }

        private static PluginInfo Describe(PluginInfo pluginInfo, ClientPlugin plugin)
        {
            pluginInfo.Name = plugin.GetPluginName();
            pluginInfo.Description = plugin.GetPluginDescription();
            pluginInfo.Version = plugin.GetType().Assembly.GetName().Version.ToString();
            pluginInfo.Validated = true;
            return pluginInfo;
        }

        private static string GetPath(string fileName)
        {
            return Path.IsPathRooted(fileName) ? fileName : Path.Combine(RuntimeSettings.StartPath, fileName);
        }
    }
}
