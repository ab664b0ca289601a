/*
 * Keeps an in-memory list of DynamicSystem entries mirrored in library.xml, opened by a relative
 * path. The constructor loads the file. addSystem, replaceSystem and deleteSystem change the list
 * and rewrite the whole file through save, and deleteSystem also reloads it. Failures to load or
 * save are caught, so a missing or bad file leaves the list empty or partial instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dynsys.logic.math;
using dynsys.Logic;
using System.Xml;
using System.IO;

namespace dynsys.logic.library
{
    public class Library
    {
        private static string LIBRARY_FILENAME = "library.xml";
        /// <summary>
        /// Positions in this list are the indexes deleteSystem takes, in the same order as
        /// getSystemNames.
        /// </summary>
        public readonly List<DynamicSystem> systems = new List<DynamicSystem>();
      

        public Library()
        {
            initialize();
        }

        private void initialize()
        {
            this.systems.Clear();
            try
            {
                Stream stream = File.OpenRead(LIBRARY_FILENAME);
                XmlDocument document = new XmlDocument();
                // With no resolver, external DTDs and entities the file references are not
                // fetched.
                document.XmlResolver = null;
                // The file is closed even when loading throws.
                using (stream)
                    document.Load(stream);
                XmlNodeList systems = document.GetElementsByTagName("system");
                if (systems != null)
                {
                    foreach (XmlElement item in systems)
                    {
                        DynamicSystem newSystem = new DynamicSystem(item.GetAttribute("dxdt"), item.GetAttribute("dydt"), item.GetAttribute("name"), item.GetAttribute("desc"));
                        // Double.Parse uses the current culture, as the ToString calls in save do.
                        // A missing attribute throws and stops loading through the catch, keeping
                        // the systems already added.
                        newSystem.minX = Double.Parse(item.GetAttribute("minX"));
                        newSystem.maxX = Double.Parse(item.GetAttribute("maxX"));
                        newSystem.minY = Double.Parse(item.GetAttribute("minY"));
                        newSystem.maxY = Double.Parse(item.GetAttribute("maxY"));
                        XmlNodeList parameters = item.GetElementsByTagName("parameter");
                        if (parameters != null) 
                        { 
                            foreach (XmlElement i in parameters)
                            {
                                // Only the first character of id is used. An empty id throws and
                                // ends loading the same way.
                                Variable varID = new Variable(i.GetAttribute("id")[0], 1);
                                Interval limits = new Interval(i.GetAttribute("limits"));
                                newSystem.parameters.Add(new Tuple<Variable, Interval>(varID, limits));
                            }
                        }
                        this.systems.Add(newSystem);
                    }
                }
            }
            catch (Exception)
            {
                Console.WriteLine("Can't load the library.");
            }
        }

        /// <summary>
        /// Writes every system and its parameters as attributes and replaces the file. Any failure
        /// is swallowed without a message, so the file may not match the list.
        /// </summary>
        private void save()
        {
            try
            {
                // The file is closed even when writing throws.
                using (XmlWriter writer = XmlWriter.Create(LIBRARY_FILENAME))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("library");
                    if (this.systems != null)
                    {
                        foreach (DynamicSystem item in this.systems)
                        {
                            writer.WriteStartElement("system");
                            writer.WriteAttributeString("name", item.name);
                            writer.WriteAttributeString("dxdt", item.dxdt);
                            writer.WriteAttributeString("dydt", item.dydt);
                            writer.WriteAttributeString("desc", item.description);
                            writer.WriteAttributeString("minX", item.minX.ToString());
                            writer.WriteAttributeString("maxX", item.maxX.ToString());
                            writer.WriteAttributeString("minY", item.minY.ToString());
                            writer.WriteAttributeString("maxY", item.maxY.ToString());
                            foreach (Tuple<Variable, Interval> variable in item.parameters)
                            {
                                writer.WriteStartElement("parameter");
                                writer.WriteAttributeString("id", variable.Item1.ID.ToString());
                                writer.WriteAttributeString("limits", variable.Item2.intervalString);
                                writer.WriteEndElement();
                            }
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An out-of-range index removes nothing but still saves and reloads. The reload builds new
        /// DynamicSystem objects, so references held from before are no longer in systems.
        /// </summary>
        public void deleteSystem(int index)
        {
            if ((index >= 0) && (index < systems.Count))
            {
                systems.RemoveAt(index);
            }
            save();
            initialize();
        }

        public List<String> getSystemNames()
        {
            List<String> result = new List<string>();
            if (systems != null)
            {
                foreach(DynamicSystem item in systems)
                {
                    result.Add(item.name);
                }
            }
            return result;
        }

        /// <summary>
        /// Remove matches with Equals and drops only the first match. If oldSystem is absent,
        /// newSystem is still appended. The replacement always goes to the end, which shifts the
        /// indexes of the systems after the removed one.
        /// </summary>
        public void replaceSystem(DynamicSystem oldSystem, DynamicSystem newSystem)
        {
            this.systems.Remove(oldSystem);
            this.systems.Add(newSystem);
            save();
        }

        public void addSystem(DynamicSystem dynamicSystem)
        {
            this.systems.Add(dynamicSystem);
            this.save();
        }


        /// <summary>
        /// Returns the first system whose name equals name, or null.
        /// </summary>
        public DynamicSystem getSystemByName(String name)
        {
            if (systems != null)
            {
                foreach (DynamicSystem item in systems)
                {
                    if (item != null && item.name.Equals(name))
                    {
                        return item;
                    }
                }
            }
            return null;
        }

    }
}
