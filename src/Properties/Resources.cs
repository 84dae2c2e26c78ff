/*
 * Serves bitmaps stored in this assembly's resources as typed static properties, all through one
 * ResourceManager that is created on first use. Each image property fetches its key on every read,
 * using the shared culture setting, and casts the result to Bitmap. The culture starts as null and
 * can be set once to affect every later lookup. The ResourceManager getter must succeed before any
 * image getter can return.
 */
namespace Sandwichanker.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        /// <summary>
        /// Backing store for ResourceManager. It stays null until that property is first read, and
        /// from then on every getter receives the same instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Culture passed to every image lookup. While it is null, ResourceManager.GetObject uses
        /// the current thread's UI culture instead.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        /// <summary>
        /// The class has only static members, so this constructor only keeps instantiation
        /// internal. The attribute silences the analyzer warning that it has no callers.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        /// <summary>
        /// Single path for all resource lookups. Every image property below goes through it, so the
        /// first image read also creates the manager.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Creation waits until first access, so no manifest lookup happens until a
                // resource is actually requested.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the embedded resource name in this assembly. If the
                    // namespace or resource file is renamed without updating this string, nothing
                    // fails here; the first GetObject call throws
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Sandwichanker.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                // After the first call this returns the stored instance, so later reads skip
                // construction entirely.
                return resourceMan;
            }
        }
        /// <summary>
        /// The field behind this is static, so setting it changes the culture for all later image
        /// reads in the application. Setting it back to null restores the UI-culture default.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        /// <summary>
        /// Every image getter follows the same two steps: fetch by a key spelled exactly like the
        /// property name, then cast. If the key is missing from every culture in the fallback
        /// chain, GetObject returns null and the cast passes that null through, so the caller gets
        /// null rather than an exception.
        /// </summary>
        internal static System.Drawing.Bitmap bgw3 {
            get {
                // The culture is read at the moment of each call. If Culture changes between two
                // reads of the same property, the two reads can resolve against different
                // cultures.
                object obj = ResourceManager.GetObject("bgw3", resourceCulture);
                // This is a direct cast, not an 'as' cast. If something other than a Bitmap is
                // stored under this key, the cast throws InvalidCastException instead of returning
                // null.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bohr_logo {
            get {
                object obj = ResourceManager.GetObject("bohr_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// Key lookup is case-sensitive unless the manager's IgnoreCase is set, and it is not set
        /// here. So bohr_logo and bohr_logo_klein are separate entries, and a key differing only in
        /// letter case from the stored name would not be found.
        /// </summary>
        internal static System.Drawing.Bitmap bohr_logo_klein {
            get {
                object obj = ResourceManager.GetObject("bohr_logo_klein", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap dalletro3 {
            get {
                object obj = ResourceManager.GetObject("dalletro3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap gallaren_logo {
            get {
                object obj = ResourceManager.GetObject("gallaren_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap hand {
            get {
                object obj = ResourceManager.GetObject("hand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap hand_one {
            get {
                object obj = ResourceManager.GetObject("hand_one", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap handgrab {
            get {
                object obj = ResourceManager.GetObject("handgrab", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap handopen {
            get {
                object obj = ResourceManager.GetObject("handopen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Kontur {
            get {
                object obj = ResourceManager.GetObject("Kontur", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NewDocumentHS {
            get {
                object obj = ResourceManager.GetObject("NewDocumentHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap oeffnung_bearbeiten {
            get {
                object obj = ResourceManager.GetObject("oeffnung_bearbeiten", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap openHS {
            get {
                object obj = ResourceManager.GetObject("openHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Pkt_Neu {
            get {
                object obj = ResourceManager.GetObject("Pkt_Neu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Pkt_Versch {
            get {
                object obj = ResourceManager.GetObject("Pkt_Versch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap platte_oeffnung {
            get {
                object obj = ResourceManager.GetObject("platte_oeffnung", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// The numbered keys platte_oeffnung1 through platte_oeffnung5 are distinct entries. Each
        /// one resolves independently of platte_oeffnung, so removing one entry affects only its
        /// own property.
        /// </summary>
        internal static System.Drawing.Bitmap platte_oeffnung1 {
            get {
                object obj = ResourceManager.GetObject("platte_oeffnung1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap platte_oeffnung2 {
            get {
                object obj = ResourceManager.GetObject("platte_oeffnung2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap platte_oeffnung3 {
            get {
                object obj = ResourceManager.GetObject("platte_oeffnung3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap platte_oeffnung4 {
            get {
                object obj = ResourceManager.GetObject("platte_oeffnung4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap platte_oeffnung5 {
            get {
                object obj = ResourceManager.GetObject("platte_oeffnung5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap platte_verstaerkung {
            get {
                object obj = ResourceManager.GetObject("platte_verstaerkung", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap platte_verstaerkung1 {
            get {
                object obj = ResourceManager.GetObject("platte_verstaerkung1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap PrintHS {
            get {
                object obj = ResourceManager.GetObject("PrintHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap PrintPreviewHS {
            get {
                object obj = ResourceManager.GetObject("PrintPreviewHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Rechteck_Kontur {
            get {
                object obj = ResourceManager.GetObject("Rechteck_Kontur", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap saveHS {
            get {
                object obj = ResourceManager.GetObject("saveHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap sr {
            get {
                object obj = ResourceManager.GetObject("sr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap tr_oeffnung_bearbeiten2 {
            get {
                object obj = ResourceManager.GetObject("tr_oeffnung_bearbeiten2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap tr_Pkt_Del {
            get {
                object obj = ResourceManager.GetObject("tr_Pkt_Del", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap tr_Pkt_Neu {
            get {
                object obj = ResourceManager.GetObject("tr_Pkt_Neu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap tr_Pkt_Versch {
            get {
                object obj = ResourceManager.GetObject("tr_Pkt_Versch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap tr_Rechteck_Kontur {
            get {
                object obj = ResourceManager.GetObject("tr_Rechteck_Kontur", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// This key contains a non-ASCII letter and must match the stored resource name character
        /// for character. The source file therefore has to be read with the encoding it was saved
        /// in, or the literal stops matching and the getter returns null.
        /// </summary>
        internal static System.Drawing.Bitmap tr_verstärkung_bearbeiten {
            get {
                object obj = ResourceManager.GetObject("tr_verstärkung_bearbeiten", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// The lookup string is the only link between this property and its data. Renaming the
        /// property alone leaves the key unchanged, while editing the key alone makes the property
        /// return null.
        /// </summary>
        internal static System.Drawing.Bitmap VBAONK_Del {
            get {
                object obj = ResourceManager.GetObject("VBAONK_Del", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap VBAONK_Neu {
            get {
                object obj = ResourceManager.GetObject("VBAONK_Neu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// As with the other getters, nothing is cached at this level. Each read performs a fresh
        /// GetObject call through the shared manager.
        /// </summary>
        internal static System.Drawing.Bitmap verstaerkung {
            get {
                object obj = ResourceManager.GetObject("verstaerkung", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// The same exact-spelling rule for the non-ASCII letter applies here. This key differs
        /// from tr_verstärkung_bearbeiten only by its prefix, and the two resolve to separate
        /// entries.
        /// </summary>
        internal static System.Drawing.Bitmap verstärkung_bearbeiten {
            get {
                object obj = ResourceManager.GetObject("verstärkung_bearbeiten", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
