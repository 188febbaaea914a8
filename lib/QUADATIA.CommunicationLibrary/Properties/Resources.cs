/*
 * Serves this library's localized strings and bitmaps from the embedded resource set named after
 * this class in the same assembly. A single ResourceManager is built on first use and kept in a
 * static field. Every accessor asks that manager for one entry and passes the shared culture
 * field, so a culture set through Culture applies to all later lookups. Each accessor gets its
 * resource key at call time from DZpBcOxYg with its own integer, so no key name is written here.
 * String accessors return GetString's result as is, while bitmap accessors fetch an object and
 * cast it to Bitmap.
 */
namespace QUADATIA.CommunicationLibrary.Properties
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [DebuggerNonUserCode]
    internal partial class Resources
    {
        /// <summary>
        /// Null until the ResourceManager getter first runs, then reused for every later lookup, so
        /// the assembly's resource set is located only once.
        /// </summary>
        private static ResourceManager resourceMan;
        /// <summary>
        /// Stays null unless set through Culture. With a null culture, ResourceManager uses the
        /// current thread's UI culture and falls back through parent cultures to the neutral
        /// resources.
        /// </summary>
        private static CultureInfo resourceCulture;

        /// <summary>
        /// Every member is static, so an instance holds nothing and adds nothing to a lookup.
        /// </summary>
        internal Resources()
        {
        }

        /// <summary>
        /// Builds the manager on first read and returns the same object afterwards. If no resource
        /// set can be found for the requested culture or its neutral fallback, lookups through it
        /// throw MissingManifestResourceException.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                // No lock guards this check, so two threads reading it together can each build a
                // manager, and the later assignment is the one kept. Both managers read the same
                // assembly, so lookups give the same entries either way.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name is a literal made of namespace plus class name, so it must
                    // match the embedded .resources name; renaming the namespace or the class
                    // without changing this string makes every accessor fail to find its set.
                    ResourceManager manager = new ResourceManager("QUADATIA.CommunicationLibrary.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Because the backing field is static, setting this changes the culture used by every
        /// accessor for every caller in the process until it is set again; assigning null returns
        /// to the current UI culture.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                // Returns only what was last assigned here, not the culture ResourceManager falls
                // back to, so a null result means the thread's UI culture is in effect.
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Bitmap accessor. GetObject gives null for a key absent from the culture and all its
        /// fallbacks, and casting null yields null, so a missing image reaches the caller as null
        /// rather than an exception. An entry that exists but is not a Bitmap makes the cast throw
        /// InvalidCastException.
        /// </summary>
        [SpecialName]
        internal static Bitmap u0nFCFtiR()
        {
            // The key is whatever DZpBcOxYg returns for this integer; each accessor passes a
            // different integer, so changing one points that accessor at a different entry.
            object obj2 = ResourceManager.GetObject(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(31590), resourceCulture);
            return (Bitmap) obj2;
        }

        /// <summary>
        /// Same lookup as the bitmap above with its own key; the cast rules for null and non-Bitmap
        /// entries hold here too.
        /// </summary>
        [SpecialName]
        internal static Bitmap G86b5mHbD()
        {
            object obj2 = ResourceManager.GetObject(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(31606), resourceCulture);
            return (Bitmap) obj2;
        }

        /// <summary>
        /// String accessor. GetString returns null when the key is missing from the culture and its
        /// fallbacks, and throws InvalidOperationException if the entry found is not a string.
        /// </summary>
        [SpecialName]
        internal static string B3fAeiymr()
        {
            // resourceCulture is read on every call, so a Culture change made between two calls
            // affects the second call only.
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(31636), resourceCulture);
        }

        [SpecialName]
        internal static string nSc2Ti3sw()
        {
            // Nothing is cached in this class beyond the manager itself; each call goes back to
            // ResourceManager for the value.
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(31680), resourceCulture);
        }

        [SpecialName]
        internal static string SnF7E1Cmo()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(31724), resourceCulture);
        }

        [SpecialName]
        internal static string Qwr1lwpTt()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(31768), resourceCulture);
        }

        [SpecialName]
        internal static string XDdoPh88P()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(31810), resourceCulture);
        }

        [SpecialName]
        internal static string du()
        {
            // Performs the same keyed string lookup as the longer-named accessors; the short name
            // does not change how the value is found.
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(31856), resourceCulture);
        }

        [SpecialName]
        internal static string HkyuRwc6j()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(31900), resourceCulture);
        }

        [SpecialName]
        internal static string g1C07CMYy()
        {
            // A null result here means the key was not found in any culture along the fallback
            // path, not an empty entry.
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(31946), resourceCulture);
        }

        [SpecialName]
        internal static string kB06kyCYA()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(31978), resourceCulture);
        }

        [SpecialName]
        internal static string CUXYOK8uS()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32012), resourceCulture);
        }

        [SpecialName]
        internal static string dv()
        {
            // Same string lookup; the integer passed is larger than that of the accessor above, as
            // in all accessors of this class.
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32068), resourceCulture);
        }

        /// <summary>
        /// QuadatiaGpsFactory.CreateQuadatiaGps passes this text as the first argument after the
        /// format string when it reports an OEM type it has no protocol for, so altering this entry
        /// changes that message.
        /// </summary>
        [SpecialName]
        internal static string qXytYgIP8()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32126), resourceCulture);
        }

        [SpecialName]
        internal static string rFXPLK2jx()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32184), resourceCulture);
        }

        [SpecialName]
        internal static string iBRekCUhD()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32246), resourceCulture);
        }

        [SpecialName]
        internal static string yKuQ9n5V1()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32274), resourceCulture);
        }

        [SpecialName]
        internal static string hjMpYctDm()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32302), resourceCulture);
        }

        [SpecialName]
        internal static string dw()
        {
            // Another two-letter accessor; like the others it returns null rather than throwing
            // when its key is absent.
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32336), resourceCulture);
        }

        [SpecialName]
        internal static string YQKiJf0pw()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32362), resourceCulture);
        }

        [SpecialName]
        internal static string xeWl0mOwH()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32400), resourceCulture);
        }

        /// <summary>
        /// First of six consecutive bitmap accessors; each returns null for a missing entry and
        /// throws on an entry of another type, as described above.
        /// </summary>
        [SpecialName]
        internal static Bitmap gj6DA7lgX()
        {
            // The object comes straight from GetObject and is handed to the caller by the cast
            // below without any copy made in this class.
            object obj2 = ResourceManager.GetObject(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32436), resourceCulture);
            return (Bitmap) obj2;
        }

        [SpecialName]
        internal static Bitmap gRQCpL8Bv()
        {
            object obj2 = ResourceManager.GetObject(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32462), resourceCulture);
            return (Bitmap) obj2;
        }

        [SpecialName]
        internal static Bitmap q0KyUkfhg()
        {
            object obj2 = ResourceManager.GetObject(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32488), resourceCulture);
            return (Bitmap) obj2;
        }

        [SpecialName]
        internal static Bitmap hmD5VSCor()
        {
            object obj2 = ResourceManager.GetObject(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32518), resourceCulture);
            return (Bitmap) obj2;
        }

        [SpecialName]
        internal static Bitmap U7iIOOm0X()
        {
            object obj2 = ResourceManager.GetObject(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32534), resourceCulture);
            return (Bitmap) obj2;
        }

        /// <summary>
        /// Last of the six bitmap accessors in this run; string accessors follow again.
        /// </summary>
        [SpecialName]
        internal static Bitmap JaQmr607T()
        {
            object obj2 = ResourceManager.GetObject(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32558), resourceCulture);
            return (Bitmap) obj2;
        }

        [SpecialName]
        internal static string v1gElcUFI()
        {
            // String accessors resume here and keep the null-on-missing and throw-on-wrong-type
            // rules of GetString.
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32582), resourceCulture);
        }

        [SpecialName]
        internal static string oBeBGfIR5U()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32626), resourceCulture);
        }

        [SpecialName]
        internal static string UtcBVKnWj7()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32656), resourceCulture);
        }

        [SpecialName]
        internal static string hoOBabX5db()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32700), resourceCulture);
        }

        [SpecialName]
        internal static string MahBFahXJm()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32742), resourceCulture);
        }

        [SpecialName]
        internal static string xIFBbeSdCq()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32794), resourceCulture);
        }

        [SpecialName]
        internal static string jmKBAoyoJ4()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32830), resourceCulture);
        }

        [SpecialName]
        internal static string C8wB28XiUW()
        {
            // The integer jumps further here than between most neighbouring accessors, but the
            // lookup works the same way for any key DZpBcOxYg returns.
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32864), resourceCulture);
        }

        /// <summary>
        /// Bitmap accessor with the same null-or-cast behaviour as the ones above.
        /// </summary>
        [SpecialName]
        internal static Bitmap m41B7mGuRK()
        {
            object obj2 = ResourceManager.GetObject(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32942), resourceCulture);
            return (Bitmap) obj2;
        }

        /// <summary>
        /// Second of the two bitmaps in this run; the string accessors after it cover the rest of
        /// the class.
        /// </summary>
        [SpecialName]
        internal static Bitmap KdeB1XGT5c()
        {
            object obj2 = ResourceManager.GetObject(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32952), resourceCulture);
            return (Bitmap) obj2;
        }

        [SpecialName]
        internal static string Y3wBo3Ng7M()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32960), resourceCulture);
        }

        [SpecialName]
        internal static string dz()
        {
            // Two-letter accessor whose only work is the keyed GetString call shown.
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(32992), resourceCulture);
        }

        [SpecialName]
        internal static string ea()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33008), resourceCulture);
        }

        [SpecialName]
        internal static string XOwB0OrHJ5()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33066), resourceCulture);
        }

        [SpecialName]
        internal static string TulB6R4OSS()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33110), resourceCulture);
        }

        [SpecialName]
        internal static string kfkBYP7i4f()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33140), resourceCulture);
        }

        [SpecialName]
        internal static string tXyBdMVWvh()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33190), resourceCulture);
        }

        [SpecialName]
        internal static string J4jBtq8dcX()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33228), resourceCulture);
        }

        [SpecialName]
        internal static string aHABPc3XUI()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33270), resourceCulture);
        }

        [SpecialName]
        internal static string b2jBe66Stk()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33292), resourceCulture);
        }

        [SpecialName]
        internal static string AfZBQc7ZN8()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33326), resourceCulture);
        }

        [SpecialName]
        internal static string eb()
        {
            // Same lookup; if Culture names a culture that has no satellite set, the neutral
            // resources answer instead.
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33374), resourceCulture);
        }

        [SpecialName]
        internal static string TeHBWsDsPV()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33422), resourceCulture);
        }

        [SpecialName]
        internal static string bCRBifKdeF()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33470), resourceCulture);
        }

        [SpecialName]
        internal static string JZdBlUa08j()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33518), resourceCulture);
        }

        [SpecialName]
        internal static string TChBDJmGSZ()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33566), resourceCulture);
        }

        [SpecialName]
        internal static string ed()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33614), resourceCulture);
        }

        [SpecialName]
        internal static string kuYBy1MByi()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33650), resourceCulture);
        }

        [SpecialName]
        internal static string DWNB5YZSTl()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33682), resourceCulture);
        }

        [SpecialName]
        internal static string uIxBI6gsVG()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33732), resourceCulture);
        }

        [SpecialName]
        internal static string ut0BmgCK9N()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33792), resourceCulture);
        }

        [SpecialName]
        internal static string v8PBEfK9TF()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33832), resourceCulture);
        }

        [SpecialName]
        internal static string ee()
        {
            // Behaves like every string accessor here: the value depends only on its key and the
            // current culture.
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33870), resourceCulture);
        }

        [SpecialName]
        internal static string A43VVh0UvP()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33906), resourceCulture);
        }

        [SpecialName]
        internal static string ef()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33936), resourceCulture);
        }

        [SpecialName]
        internal static string OJBVFCMhHJ()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(33966), resourceCulture);
        }

        [SpecialName]
        internal static string MfcVbUyuWR()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34000), resourceCulture);
        }

        [SpecialName]
        internal static string xmXVAHqEIf()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34046), resourceCulture);
        }

        [SpecialName]
        internal static string eg()
        {
            // A string read through this accessor follows the same culture fallback, so a
            // translated set lacking this key yields the neutral text.
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34092), resourceCulture);
        }

        [SpecialName]
        internal static string VwpV7Yw9qQ()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34146), resourceCulture);
        }

        [SpecialName]
        internal static string jA4V1yYwha()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34182), resourceCulture);
        }

        [SpecialName]
        internal static string tRHVofg9MD()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34218), resourceCulture);
        }

        [SpecialName]
        internal static string DlAVqd3Ixf()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34260), resourceCulture);
        }

        [SpecialName]
        internal static string sXJVuJ2cvr()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34294), resourceCulture);
        }

        [SpecialName]
        internal static string DOQV0iGCeI()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34336), resourceCulture);
        }

        [SpecialName]
        internal static string tXgV67WeZS()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34374), resourceCulture);
        }

        [SpecialName]
        internal static string eh()
        {
            // Same keyed string lookup with its own integer.
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34416), resourceCulture);
        }

        [SpecialName]
        internal static string ffxVd2NdA8()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34440), resourceCulture);
        }

        [SpecialName]
        internal static string ej()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34472), resourceCulture);
        }

        [SpecialName]
        internal static string soTVP9H4wB()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34504), resourceCulture);
        }

        [SpecialName]
        internal static string GEDVeg6i4R()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34528), resourceCulture);
        }

        [SpecialName]
        internal static string n3lVQFvCiA()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34588), resourceCulture);
        }

        [SpecialName]
        internal static string MPXVpOubbo()
        {
            // The manager is created on the first call to any accessor, so whichever accessor runs
            // first pays the cost of locating the resource set.
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34670), resourceCulture);
        }

        [SpecialName]
        internal static string SL8VW2PllE()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34750), resourceCulture);
        }

        [SpecialName]
        internal static string PXYViKkfdA()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34794), resourceCulture);
        }

        [SpecialName]
        internal static string T2mVlFPy8h()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34838), resourceCulture);
        }

        [SpecialName]
        internal static string IQGVDFXeya()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34890), resourceCulture);
        }

        [SpecialName]
        internal static string ZxsVCMmym2()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34938), resourceCulture);
        }

        [SpecialName]
        internal static string xlNVyoY3ZT()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(34996), resourceCulture);
        }

        [SpecialName]
        internal static string WUgV5pQffi()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(35048), resourceCulture);
        }

        [SpecialName]
        internal static string XroVISFTv1()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(35100), resourceCulture);
        }

        [SpecialName]
        internal static string wT9VmfjUiq()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(35156), resourceCulture);
        }

        [SpecialName]
        internal static string ac7VEAROfY()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(35204), resourceCulture);
        }

        [SpecialName]
        internal static string ek()
        {
            // Two-letter accessor, same GetString pattern and culture handling.
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(35252), resourceCulture);
        }

        [SpecialName]
        internal static string bdkrVPnNpe()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(35298), resourceCulture);
        }

        [SpecialName]
        internal static string M5ora2eEbC()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(35346), resourceCulture);
        }

        [SpecialName]
        internal static string b1ErFWUyfU()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(35402), resourceCulture);
        }

        [SpecialName]
        internal static string el()
        {
            // Same lookup; errors from a missing resource set surface here as
            // MissingManifestResourceException, not as null.
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(35454), resourceCulture);
        }

        [SpecialName]
        internal static string R3xrARRXva()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(35506), resourceCulture);
        }

        /// <summary>
        /// Last accessor in the class. A new accessor needs an entry whose name equals the key
        /// DZpBcOxYg returns for its integer; without such an entry it returns null.
        /// </summary>
        [SpecialName]
        internal static string LTXr2EcaZX()
        {
            return ResourceManager.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(35548), resourceCulture);
        }
    }
}
