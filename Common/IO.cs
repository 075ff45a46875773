using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Common.Entities;
using Interfaces;

namespace Common
{
    /// <summary>
    /// Keeps the user's files in ApplicationData\ProductName: the settings in one XML file, the
    /// log as text lines and the records of handled files.
    /// </summary>
    public static class IO
    {
        [Flags]
        public enum SettingTypes
        {
            None = 0,
            Settings = 1,
            Patterns = 2,
            FolderWatchers = 4,
            IgnoredItems = 8,
            All = Settings | Patterns | FolderWatchers | IgnoredItems
        }

        static readonly object fileLock = new object();
        static readonly List<string> errors = new List<string>();

        /// <summary>
        /// What the last ReadGeneralSettings could not load.
        /// </summary>
        public static List<string> Errors
        {
            get { return errors; }
        }

        public static string Folder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName); }
        }

        static string SettingsFile { get { return Path.Combine(Folder, "Settings.xml"); } }

        static string ProcessDataFile { get { return Path.Combine(Folder, "ProcessData.xml"); } }

        public static string LogFile { get { return Path.Combine(Folder, "Log.txt"); } }

        /// <summary>
        /// Null when nothing was saved yet. Rules and actions whose type is not registered, or
        /// whose bytes cannot be read, are left out and named in Errors.
        /// </summary>
        public static Settings ReadGeneralSettings(TypeManager typeManager)
        {
            errors.Clear();
            XmlDocument doc;
            lock (fileLock)
                doc = Load(SettingsFile);
            if (doc == null)
                return null;
            Settings settings = new Settings();
            XmlElement root = doc.DocumentElement;
            foreach (XmlElement general in root.GetElementsByTagName("General"))
                ReadValues(general, settings);
            foreach (XmlElement patternElement in root.SelectNodes("Patterns/Pattern"))
            {
                FilePattern pattern = new FilePattern(new Guid(patternElement.GetAttribute("Id")));
                ReadValues(patternElement, pattern);
                foreach (XmlElement ruleElement in patternElement.SelectNodes("Rule"))
                {
                    Rule rule = new Rule();
                    ReadValues(ruleElement, rule);
                    rule.RuleType = typeManager.GetRuleType(new Guid(ruleElement.GetAttribute("RuleType")));
                    if (rule.RuleType == null)
                        errors.Add(string.Format("{0}: rule type {1} is not known.", pattern.Name, ruleElement.GetAttribute("RuleType")));
                    else
                        pattern.Rules.Add(rule);
                }
                foreach (XmlElement actionElement in patternElement.SelectNodes("Action"))
                {
                    IActionType actionType = typeManager.GetActionType(new Guid(actionElement.GetAttribute("ActionType")));
                    try
                    {
                        pattern.Actions.Add(actionType.Read(Convert.FromBase64String(actionElement.InnerText)));
                    }
                    catch (Exception)
                    {
                        errors.Add(string.Format("{0}: action {1} could not be read.", pattern.Name, actionElement.GetAttribute("ActionType")));
                    }
                }
                settings.Patterns.Add(pattern);
            }
            foreach (XmlElement watcherElement in root.SelectNodes("FolderWatchers/FolderWatcher"))
            {
                FolderWatcher watcher = new FolderWatcher();
                ReadValues(watcherElement, watcher);
                foreach (XmlElement patternId in watcherElement.SelectNodes("Pattern"))
                    watcher.PatternsId.Add(new Guid(patternId.GetAttribute("Id")));
                settings.FolderWatchers.Add(watcher);
            }
            foreach (XmlElement item in root.SelectNodes("IgnoredItems/IgnoredItem"))
                settings.IgnoredItems.Add(new IgnoredItem(item.GetAttribute("Name"), bool.Parse(item.GetAttribute("IsFile"))));
            return settings;
        }

        /// <summary>
        /// Replaces the parts named by settingTypes in the settings file and keeps the others.
        /// </summary>
        public static void WriteSettings(Settings settings, SettingTypes settingTypes, TypeManager typeManager)
        {
            lock (fileLock)
            {
                XmlDocument doc = Load(SettingsFile);
                if (doc == null)
                {
                    doc = new XmlDocument();
                    doc.AppendChild(doc.CreateElement("FileOrganizer"));
                }
                XmlElement root = doc.DocumentElement;
                if ((settingTypes & SettingTypes.Settings) == SettingTypes.Settings)
                    WriteValues(Replace(root, "General"), settings);
                if ((settingTypes & SettingTypes.Patterns) == SettingTypes.Patterns)
                {
                    XmlElement patterns = Replace(root, "Patterns");
                    foreach (FilePattern pattern in settings.Patterns)
                    {
                        XmlElement patternElement = Add(patterns, "Pattern");
                        patternElement.SetAttribute("Id", pattern.Id.ToString());
                        WriteValues(patternElement, pattern);
                        foreach (Rule rule in pattern.Rules)
                        {
                            XmlElement ruleElement = Add(patternElement, "Rule");
                            ruleElement.SetAttribute("RuleType", rule.RuleType.ID.ToString());
                            WriteValues(ruleElement, rule);
                        }
                        foreach (IAction action in pattern.Actions)
                        {
                            XmlElement actionElement = Add(patternElement, "Action");
                            actionElement.SetAttribute("ActionType", action.ActionType.ID.ToString());
                            actionElement.InnerText = Convert.ToBase64String(action.ActionType.BytesToWrite(action));
                        }
                    }
                }
                if ((settingTypes & SettingTypes.FolderWatchers) == SettingTypes.FolderWatchers)
                {
                    XmlElement watchers = Replace(root, "FolderWatchers");
                    foreach (FolderWatcher watcher in settings.FolderWatchers)
                    {
                        XmlElement watcherElement = Add(watchers, "FolderWatcher");
                        WriteValues(watcherElement, watcher);
                        foreach (Guid patternId in watcher.PatternsId)
                            Add(watcherElement, "Pattern").SetAttribute("Id", patternId.ToString());
                    }
                }
                if ((settingTypes & SettingTypes.IgnoredItems) == SettingTypes.IgnoredItems)
                {
                    XmlElement items = Replace(root, "IgnoredItems");
                    foreach (IgnoredItem item in settings.IgnoredItems)
                    {
                        XmlElement itemElement = Add(items, "IgnoredItem");
                        itemElement.SetAttribute("Name", item.Name);
                        itemElement.SetAttribute("IsFile", item.IsFile.ToString());
                    }
                }
                Save(doc, SettingsFile);
            }
        }

        /// <summary>
        /// Appends one tab-separated line to the log.
        /// </summary>
        public static void LogAction(LogMessage logMessage)
        {
            lock (fileLock)
            {
                Directory.CreateDirectory(Folder);
                File.AppendAllText(LogFile, string.Join("\t", new string[] {
                    logMessage.Time.ToString("s"), logMessage.Type.ToString(), logMessage.Pattern, logMessage.Action,
                    logMessage.File, logMessage.Message, logMessage.OperationId.ToString() }) + Environment.NewLine);
            }
        }

        /// <summary>
        /// The records kept under this file's short name; every record when it is null.
        /// </summary>
        public static List<ProcessData> ReadProcessData(string fileShortName)
        {
            List<ProcessData> data = new List<ProcessData>();
            lock (fileLock)
            {
                XmlDocument doc = Load(ProcessDataFile);
                if (doc == null)
                    return data;
                foreach (XmlElement record in FindRecords(doc, fileShortName))
                {
                    ProcessData processData = new ProcessData();
                    processData.FileName = record.GetAttribute("FileName");
                    processData.PatternId = new Guid(record.GetAttribute("PatternId"));
                    processData.ProcessDateTime = XmlConvert.ToDateTime(record.GetAttribute("ProcessDateTime"), XmlDateTimeSerializationMode.RoundtripKind);
                    data.Add(processData);
                }
            }
            return data;
        }

        /// <summary>
        /// Replaces the records kept under this file's short name.
        /// </summary>
        public static void SaveProcessData(string fileShortName, List<ProcessData> data)
        {
            lock (fileLock)
            {
                XmlDocument doc = Load(ProcessDataFile);
                if (doc == null)
                {
                    doc = new XmlDocument();
                    doc.AppendChild(doc.CreateElement("ProcessData"));
                }
                foreach (XmlElement record in new List<XmlElement>(FindRecords(doc, fileShortName)))
                    doc.DocumentElement.RemoveChild(record);
                foreach (ProcessData processData in data)
                {
                    XmlElement record = Add(doc.DocumentElement, "File");
                    record.SetAttribute("Key", fileShortName);
                    record.SetAttribute("FileName", processData.FileName);
                    record.SetAttribute("PatternId", processData.PatternId.ToString());
                    record.SetAttribute("ProcessDateTime", XmlConvert.ToString(processData.ProcessDateTime, XmlDateTimeSerializationMode.RoundtripKind));
                }
                Save(doc, ProcessDataFile);
            }
        }

        static IEnumerable<XmlElement> FindRecords(XmlDocument doc, string fileShortName)
        {
            foreach (XmlElement record in doc.DocumentElement.ChildNodes)
            {
                if (fileShortName == null || record.GetAttribute("Key") == fileShortName)
                    yield return record;
            }
        }

        static XmlDocument Load(string file)
        {
            if (!File.Exists(file))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            return doc;
        }

        static void Save(XmlDocument doc, string file)
        {
            Directory.CreateDirectory(Folder);
            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(file, writerSettings))
                doc.Save(writer);
        }

        static XmlElement Replace(XmlElement parent, string name)
        {
            foreach (XmlElement old in parent.SelectNodes(name))
                parent.RemoveChild(old);
            return Add(parent, name);
        }

        static XmlElement Add(XmlElement parent, string name)
        {
            return (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
        }

        static IEnumerable<PropertyInfo> PlainProperties(object item)
        {
            foreach (PropertyInfo property in item.GetType().GetProperties())
            {
                Type type = property.PropertyType;
                if (property.CanRead && property.CanWrite && (type.IsPrimitive || type.IsEnum || type == typeof(string)))
                    yield return property;
            }
        }

        /// <summary>
        /// Writes every readable and writable property of a plain type as an attribute.
        /// </summary>
        static void WriteValues(XmlElement element, object item)
        {
            foreach (PropertyInfo property in PlainProperties(item))
            {
                object value = property.GetValue(item, null);
                if (value != null)
                    element.SetAttribute(property.Name, Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }

        static void ReadValues(XmlElement element, object item)
        {
            foreach (PropertyInfo property in PlainProperties(item))
            {
                if (!element.HasAttribute(property.Name))
                    continue;
                string text = element.GetAttribute(property.Name);
                Type type = property.PropertyType;
                property.SetValue(item, type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture), null);
            }
        }
    }
}
