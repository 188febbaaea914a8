/*
 * Models a GPS antenna setup: a static table of named antenna presets (radius, phase offset,
 * base-to-phase distance) and an antenna object that refers to one preset and adds a measured pole
 * height and a base-station flag. Pole slant and vertical heights are converted through the preset
 * radius as the two legs of a right triangle. TryParse builds an antenna from one delimited text
 * line, and Clone makes a copy whose setting is detached from the shared table.
 */
using ElviTor.Properties;
using System;
using System.Windows.Forms;
using QUADATIA.Win32;
namespace ElviTor
{
    public class AntennaSetting
    {
        private string name;
        private double radius;
        private double phaseOffset;
        private double baseToPhase;
        /// <summary>
        /// Built once by the static constructor; its entries are mutable objects shared by
        /// reference with every antenna that uses them.
        /// </summary>
        private static AntennaSetting[] antennaSettingList;
        public string Name
        {
            get
            {
                return name;
            }
            private set
            {
                name = value;
            }
        }
        public double Radius
        {
            get
            {
                return radius;
            }
            set
            {
                radius = value;
            }
        }
        public double PhaseOffset
        {
            get
            {
                return phaseOffset;
            }
            set
            {
                phaseOffset = value;
            }
        }
        public double BaseToPhase
        {
            get
            {
                return baseToPhase;
            }
            set
            {
                baseToPhase = value;
            }
        }
        public static AntennaSetting[] AntennaSettingList
        {
            get
            {
                return antennaSettingList;
            }
            set
            {
                antennaSettingList = value;
            }
        }
        /// <summary>
        /// Four presets. Omni has all values zero, so for it slant height equals vertical height
        /// and AntH equals the measured height.
        /// </summary>
        static AntennaSetting()
        {
            AntennaSetting.AntennaSettingList = new AntennaSetting[]
            {
                new AntennaSetting("R12", 0.099, 0.040, 0.063),
                new AntennaSetting("R7", 0.087, 0.065, 0.0355),
                new AntennaSetting("H14", 0.118, 0.015, 0.063),
                new AntennaSetting("Omni", 0, 0, 0)
            };
        }
        public AntennaSetting(string n, double r, double p, double h)
        {
            name = n;
            radius = r;
            phaseOffset = p;
            baseToPhase = h;
        }
    }
    public class GpsAntenna
    {
        private double poleVerticalHeight;
        private bool isBase;
        /// <summary>
        /// This is the R12 entry object itself, not a copy, so setting AntSet.Radius on a new
        /// antenna changes the preset for all users of it.
        /// </summary>
        private AntennaSetting antSet = AntennaSetting.AntennaSettingList[0];
        public AntennaSetting AntSet
        {
            get
            {
                return antSet;
            }
            set
            {
                antSet = value;
            }
        }
        public double PoleVerticalHeight
        {
            get
            {
                return poleVerticalHeight;
            }
            set
            {
                poleVerticalHeight = value;
            }
        }
        public bool Isbase
        {
            get
            {
                return isBase;
            }
            set
            {
                isBase = value;
            }
        }
        /// <summary>
        /// Pythagoras with the radius as the horizontal leg: vertical 1.5 with R12's radius 0.099
        /// gives sqrt(2.25 + 0.009801), about 1.5033.
        /// </summary>
        public double PoleSlantHeight
        {
            get
            {
                return Math.Sqrt(Math.Pow(poleVerticalHeight, 2.0) + Math.Pow(AntSet.Radius, 2.0));
            }
            set
            {
                // A slant height below the radius would mean a square root of a negative number,
                // so a message is shown and the old vertical height is kept. A value equal to the
                // radius gives a vertical height of 0.
                if (value < AntSet.Radius)
                {
                    MessageBox.Show(Resources.alq());
                }
                else
                {
                    poleVerticalHeight = Math.Sqrt(Math.Pow(value, 2.0) - Math.Pow(AntSet.Radius, 2.0));
                }
            }
        }
        public double AntH
        {
            get
            {
                // For example, R12 with a vertical height of 1.5 gives 1.5 + 0.040 = 1.540.
                return poleVerticalHeight + AntSet.PhaseOffset;
            }
        }
        public override string ToString()
        {
            return AntSet.Name + ",仪器高:" + AntSet.Radius.ToString() + ",天线偏心量:" + AntSet.PhaseOffset.ToString() + ",测量高:" + PoleVerticalHeight.ToString() + ",是否基准站，" + (isBase ? Resources.Yes() : Resources.No()) + ",相位中心至基准高:" + AntSet.BaseToPhase.ToString();
        }
        public GpsAntenna Clone()
        {
            // The setting is copied into a new AntennaSetting, so later edits to the clone's
            // setting leave the preset table untouched.
            return new GpsAntenna()
            {
                AntSet = new AntennaSetting(AntSet.Name, AntSet.Radius, AntSet.PhaseOffset, AntSet.BaseToPhase),
                isBase = isBase,
                poleVerticalHeight = poleVerticalHeight
            };
        }
        /// <summary>
        /// Fields by index are name, radius, phase offset and vertical height, then optionally a
        /// base flag and a base-to-phase value. Any exception, such as a null line, too few fields
        /// or a non-numeric value, returns false with ant reset to a default antenna.
        /// </summary>
        public static bool TryParse(string line, out GpsAntenna ant)
        {
            ant = new GpsAntenna();
            string[] array;
            bool result;
            try
            {
                array = line.Split(Resources.a5nsmBFZK().ToCharArray());
                // A separate setting is set up first, so an unknown name gets its own object
                // instead of writing into the shared R12 default.
                ant.AntSet = new AntennaSetting(array[0], ant.AntSet.Radius, ant.AntSet.PhaseOffset, ant.AntSet.BaseToPhase);
                foreach (AntennaSetting antennaSetting in AntennaSetting.AntennaSettingList)
                {
                    if (antennaSetting.Name.Equals(array[0]))
                    {
                        ant.AntSet = antennaSetting;
                        break;
                    }
                }
                // When the name matches, AntSet is that model's shared entry of AntennaSettingList,
                // so these writes change that preset for every antenna using it; when no name
                // matches it is the line's own setting, started from the default R12 values.
                ant.AntSet.Radius = double.Parse(array[1]);
                ant.AntSet.PhaseOffset = double.Parse(array[2]);
                ant.poleVerticalHeight = double.Parse(array[3]);
                if (array.Length > 4)
                {
                    // Only a value parsing to exactly 1 marks a base station; any other number
                    // leaves the flag false.
                    ant.isBase = (double.Parse(array[4]) == 1.0);
                }
                if (array.Length > 5)
                {
                    ant.AntSet.BaseToPhase = double.Parse(array[5]);
                }
                result = true;
            }
            catch
            {
                ant = new GpsAntenna();
                result = false;
            }
            return result;
        }
    }
}
