using System;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace DatFileManager
{
    public enum FreightType
    {
        Passagiere, Mail, Good_General, Steel, ConstructionMaterials, sand, Material_General, Oil, Stone, Coal, Ore, Goods, Livestock, Fish, unknown
    }

    public enum EngineType
    {
        None, Battery, Diesel, DieselElectric, Electric, Steam, Turborcharged, unknown
    }

    /// <summary>
    /// One vehicle definition, filled from the keys of its file when it is created.
    /// </summary>
    public class DatFile
    {
        /// <summary>
        /// Not in the file: the code that loads a folder numbers the vehicles.
        /// </summary>
        public int Id { get; set; }
        public string FileName { get; set; }
        public string Name { get; set; }
        public WayType Way { get; set; }
        public FreightType Freight { get; set; }
        public EngineType Engine { get; set; }
        public int Power { get; set; }
        public int Gear { get; set; }
        public int Speed { get; set; }
        public int Payload { get; set; }
        public int IntroYear { get; set; }
        public double Weight { get; set; }

        /// <summary>
        /// The .png of the same name beside the file, read into memory so the file stays free to
        /// be moved; null when there is none.
        /// </summary>
        public Image Picture
        {
            get
            {
                string png = Path.ChangeExtension(FileName, ".png");
                if (!File.Exists(png))
                    return null;
                return Image.FromStream(new MemoryStream(File.ReadAllBytes(png)));
            }
        }

        public DatFile(string fileName)
        {
            FileName = fileName;
            Gear = 100;
            Freight = FreightType.unknown;
            foreach (string line in Load())
            {
                string[] splitLine = line.Split(new char[] { '=' }, 2);
                if (splitLine.Length != 2 || line.Trim().StartsWith("#"))
                    continue;
                string value = splitLine[1].Trim();
                switch (splitLine[0].Trim().ToLower())
                {
                    case "name": Name = value; break;
                    case "waytype": Way = ByName(value, WayType.None); break;
                    case "freight": Freight = value.Equals("Post", StringComparison.OrdinalIgnoreCase) ? FreightType.Mail : ByName(value, FreightType.unknown); break;
                    case "engine_type": Engine = ByName(value, EngineType.unknown); break;
                    case "power": Power = Int32.Parse(value, CultureInfo.InvariantCulture); break;
                    case "gear": Gear = Int32.Parse(value, CultureInfo.InvariantCulture); break;
                    case "speed": Speed = Int32.Parse(value, CultureInfo.InvariantCulture); break;
                    case "payload": Payload = Int32.Parse(value, CultureInfo.InvariantCulture); break;
                    case "intro_year": IntroYear = Int32.Parse(value, CultureInfo.InvariantCulture); break;
                    case "weight": Weight = Double.Parse(value, CultureInfo.InvariantCulture); break;
                }
            }
        }

        /// <summary>
        /// The member whose name equals the value, ignoring case, or the given one when none does.
        /// </summary>
        private static T ByName<T>(string value, T otherwise)
        {
            foreach (string name in Enum.GetNames(typeof(T)))
            {
                if (String.Equals(name, value, StringComparison.OrdinalIgnoreCase))
                    return (T)Enum.Parse(typeof(T), name);
            }
            return otherwise;
        }

        public string[] Load()
        {
            return FileManager.FileToLineArray(FileName);
        }

        public void Save(string[] lines)
        {
            if (!FileManager.LineArrayToFile(lines, FileName))
                throw new IOException("Cannot write " + FileName);
        }
    }
}
