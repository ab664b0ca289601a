/*
 * Holds colors and line widths for drawing and stores them as attributes of one settings element
 * in settings.xml. The constructor loads the file, and save rewrites it with the current values.
 */
using System;
using System.IO;
using System.Xml;

namespace dynsys.logic.settings
{
    public class UISettings
    {
        /// <summary>
        /// This is a relative path, so the file is resolved against the process's current
        /// directory.
        /// </summary>
        private static string SETTINGS_FILENAME = "settings.xml";

        public int horizontalIsozlineColor { get; set; }
        public int verticalIsozlineColor { get; set; }
        public int curvesColor { get; set; }
        public int linesColor { get; set; }
        public float isoclineWidth { get; set; }
        public float curvesWidth { get; set; }
        public float linesWidth { get; set; }
        
        public UISettings()
        {
            initialize();
        }

        private void initialize()
        {
            try
            {
                Stream file = File.OpenRead(SETTINGS_FILENAME);
                XmlDocument doc = new XmlDocument();
                // With no resolver, external resources referenced by the file are not fetched.
                doc.XmlResolver = null;
                // The file is closed even when loading throws.
                using (file)
                    doc.Load(file);
                XmlNodeList nodes = doc.GetElementsByTagName("settings");
                // Only the first settings element is read. If there is none, el is null, and the
                // next line throws into the empty catch.
                XmlElement el = (XmlElement) nodes[0];
                // Attributes are read in this order, and the first missing or malformed one stops
                // loading: earlier properties keep their parsed values and later ones stay at 0.
                // The parsers use the current culture, as do the ToString calls in save.
                curvesColor = int.Parse(el.GetAttribute("curvesColor"));
                horizontalIsozlineColor = int.Parse(el.GetAttribute("horizontalIsozlineColor"));
                verticalIsozlineColor = int.Parse(el.GetAttribute("verticalIsozlineColor"));
                linesColor = int.Parse(el.GetAttribute("linesColor"));
                isoclineWidth = float.Parse(el.GetAttribute("isoclineWidth"));
                curvesWidth = float.Parse(el.GetAttribute("curvesWidth"));
                linesWidth = float.Parse(el.GetAttribute("linesWidth"));
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Overwrites the whole file. Unlike loading, any I/O error here reaches the caller.
        /// </summary>
        public void save()
        {
            XmlWriter writer = XmlWriter.Create(SETTINGS_FILENAME);
            writer.WriteStartDocument();
            writer.WriteStartElement("settings");
            writer.WriteAttributeString("curvesColor", curvesColor.ToString());
            writer.WriteAttributeString("horizontalIsozlineColor", horizontalIsozlineColor.ToString());
            writer.WriteAttributeString("verticalIsozlineColor", verticalIsozlineColor.ToString());
            writer.WriteAttributeString("linesColor", linesColor.ToString());
            writer.WriteAttributeString("isoclineWidth", isoclineWidth.ToString());
            writer.WriteAttributeString("curvesWidth", curvesWidth.ToString());
            writer.WriteAttributeString("linesWidth", linesWidth.ToString());
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
        }
    }
}
