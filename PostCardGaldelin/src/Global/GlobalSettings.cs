/*
 * Holds process-wide static settings shared by the rest of the program: fully qualified type-name
 * strings, lists of key and display-text pairs (honorific suffixes, sizes, multipliers, receiver
 * and sender fields), two colors and two fixed paper dimensions. Most members are plain static
 * fields set by their initializers, so any code can read or reassign them. The two prepare methods
 * each build their result once, under separate locks, from the installed fonts or the default
 * printer's paper sizes. Every later call returns that same cached object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;

namespace PostCardGaldelin.Global
{
    /// <summary>
    /// Has no instance state: every member is static, and the two nested paper classes hold only
    /// static fields too.
    /// </summary>
    public class GlobalSettings
    {
        /// <summary>
        /// Each readonly string is a fully qualified type name under the DataClient.DAO namespace,
        /// kept as text rather than a type reference, so a misspelling here is not caught at
        /// compile time.
        /// </summary>
        public static readonly string yearDao_ = "PostCardGaldelin.DataClient.DAO.YearDao";
        public static readonly string colorDao_ = "PostCardGaldelin.DataClient.DAO.ColorDao";
        public static readonly string groupDao_ = "PostCardGaldelin.DataClient.DAO.GroupDao";
        public static readonly string fontDao_ = "PostCardGaldelin.DataClient.DAO.FontDao";
        public static readonly string addressDao_ = "PostCardGaldelin.DataClient.DAO.AddressDao";
        public static readonly string personDao_ = "PostCardGaldelin.DataClient.DAO.PersonDao";
        public static readonly string personImageDao_ = "PostCardGaldelin.DataClient.DAO.PersonImageDao";
        public static readonly string dbUtilDao_ = "PostCardGaldelin.DataClient.DAO.DbUtilDao";

        public static readonly string illLayoutDao_ = "PostCardGaldelin.DataClient.DAO.IllustLayoutDao";

        public static readonly string mappingLayoutDao_ = "PostCardGaldelin.DataClient.DAO.MappingLayoutDao";

        /// <summary>
        /// Pairs a romanized key with the Japanese honorific text it maps to. The first entry maps
        /// the empty key to empty text, so "no suffix" is a valid choice. getNameSuffixByKey
        /// searches this list in order.
        /// </summary>
        public static List<KeyValuePair<string, string>> NameSuffix = new List<KeyValuePair<string, string>>() {
            new KeyValuePair<string, string>("",""),
            new KeyValuePair<string, string>("SAN","さん"),
            new KeyValuePair<string, string>("SANHE","さんへ"),
            new KeyValuePair<string, string>("SAMA","様"),
            new KeyValuePair<string, string>("SAMAKATA","様方"),
            new KeyValuePair<string, string>("SAMAHE","様へ"),
            new KeyValuePair<string, string>("KUN","君"),
            new KeyValuePair<string, string>("KUNHE","君へ"),
            new KeyValuePair<string, string>("CHAN","ちゃん"),
            new KeyValuePair<string, string>("CHANHE","ちゃんへ"),
            new KeyValuePair<string, string>("DONO","殿")
        };

        /// <summary>
        /// Keys are half-width numerals from 6 to 30 in steps of one, 25 entries in all. Each
        /// display value is the same number in full-width digits. Keys stay strings here, so any
        /// numeric use must parse them.
        /// </summary>
        public static List<KeyValuePair<string, string>> SizeItems = new List<KeyValuePair<string, string>>() {
            new KeyValuePair<string, string>("6","６"),
            new KeyValuePair<string, string>("7","７"),
            new KeyValuePair<string, string>("8","８"),
            new KeyValuePair<string, string>("9","９"),
            new KeyValuePair<string, string>("10","１０"),
            new KeyValuePair<string, string>("11","１１"),
            new KeyValuePair<string, string>("12","１２"),
            new KeyValuePair<string, string>("13","１３"),
            new KeyValuePair<string, string>("14","１４"),
            new KeyValuePair<string, string>("15","１５"),
            new KeyValuePair<string, string>("16","１６"),
            new KeyValuePair<string, string>("17","１７"),
            new KeyValuePair<string, string>("18","１８"),
            new KeyValuePair<string, string>("19","１９"),
            new KeyValuePair<string, string>("20","２０"),
            new KeyValuePair<string, string>("21","２１"),
            new KeyValuePair<string, string>("22","２２"),
            new KeyValuePair<string, string>("23","２３"),
            new KeyValuePair<string, string>("24","２４"),
            new KeyValuePair<string, string>("25","２５"),
            new KeyValuePair<string, string>("26","２６"),
            new KeyValuePair<string, string>("27","２７"),
            new KeyValuePair<string, string>("28","２８"),
            new KeyValuePair<string, string>("29","２９"),
            new KeyValuePair<string, string>("30","３０"),
        };

        /// <summary>
        /// Thirty multiplier choices from 0.1 to 3 in steps of 0.1. Each key is plain decimal text,
        /// and each value puts an "x" before full-width digits, e.g. key "1.5" shows as "x１.５".
        /// Whole numbers appear without a decimal part ("1", "2", "3").
        /// </summary>
        public static List<KeyValuePair<string, string>> MultipleItems = new List<KeyValuePair<string, string>>() {
            new KeyValuePair<string, string>("0.1","x０.１"),
            new KeyValuePair<string, string>("0.2","x０.２"),
            new KeyValuePair<string, string>("0.3","x０.３"),
            new KeyValuePair<string, string>("0.4","x０.４"),
            new KeyValuePair<string, string>("0.5","x０.５"),
            new KeyValuePair<string, string>("0.6","x０.６"),
            new KeyValuePair<string, string>("0.7","x０.７"),
            new KeyValuePair<string, string>("0.8","x０.８"),
            new KeyValuePair<string, string>("0.9","x０.９"),
            new KeyValuePair<string, string>("1","x１"),
            new KeyValuePair<string, string>("1.1","x１.１"),
            new KeyValuePair<string, string>("1.2","x１.２"),
            new KeyValuePair<string, string>("1.3","x１.３"),
            new KeyValuePair<string, string>("1.4","x１.４"),
            new KeyValuePair<string, string>("1.5","x１.５"),
            new KeyValuePair<string, string>("1.6","x１.６"),
            new KeyValuePair<string, string>("1.7","x１.７"),
            new KeyValuePair<string, string>("1.8","x１.８"),
            new KeyValuePair<string, string>("1.9","x１.９"),
            new KeyValuePair<string, string>("2","x２"),
            new KeyValuePair<string, string>("2.1","x２.１"),
            new KeyValuePair<string, string>("2.2","x２.２"),
            new KeyValuePair<string, string>("2.3","x２.３"),
            new KeyValuePair<string, string>("2.4","x２.４"),
            new KeyValuePair<string, string>("2.5","x２.５"),
            new KeyValuePair<string, string>("2.6","x２.６"),
            new KeyValuePair<string, string>("2.7","x２.７"),
            new KeyValuePair<string, string>("2.8","x２.８"),
            new KeyValuePair<string, string>("2.9","x２.９"),
            new KeyValuePair<string, string>("3","x３")
        };

        /// <summary>
        /// Not readonly: assigning either field changes the color for every later reader in the
        /// process.
        /// </summary>
        public static Color RESEIVER_RECTABGLE_COLOR = Color.LightGreen;
        public static Color SENDER_RECTABGLE_COLOR = Color.LightBlue;

        /// <summary>
        /// レイアウトの向き：横（縦は "V"）
        /// </summary>
        public static readonly string LAYOUT_VECTOR__HORIZONTAL = "H";

        /// <summary>
        /// Appended to each receiver label below so its text differs from the matching sender
        /// label, which carries SENDER instead.
        /// </summary>
        private const string RESEIVER = "（Ｒ）";

        /// <summary>
        /// Each entry pairs a key equal to its own field name with the text shown for it, e.g.
        /// RESEIVER_NAME2 shows as "★名前２（Ｒ）".
        /// </summary>
        public static KeyValuePair<string, string> RESEIVER_POSTAL = new KeyValuePair<string, string>("RESEIVER_POSTAL", "〒番号" + RESEIVER);
        public static KeyValuePair<string, string> RESEIVER_ADDRESS1 = new KeyValuePair<string, string>("RESEIVER_ADDRESS1", "▼住所１" + RESEIVER);
        public static KeyValuePair<string, string> RESEIVER_ADDRESS2 = new KeyValuePair<string, string>("RESEIVER_ADDRESS2", "▼住所２" + RESEIVER);
        public static KeyValuePair<string, string> RESEIVER_ADDRESS3 = new KeyValuePair<string, string>("RESEIVER_ADDRESS3", "▼住所３" + RESEIVER);
        public static KeyValuePair<string, string> RESEIVER_NAME1 = new KeyValuePair<string, string>("RESEIVER_NAME1", "★名前１" + RESEIVER);
        public static KeyValuePair<string, string> RESEIVER_NAME2 = new KeyValuePair<string, string>("RESEIVER_NAME2", "★名前２" + RESEIVER);
        public static KeyValuePair<string, string> RESEIVER_NAME3 = new KeyValuePair<string, string>("RESEIVER_NAME3", "★名前３" + RESEIVER);
        public static KeyValuePair<string, string> RESEIVER_NAME4 = new KeyValuePair<string, string>("RESEIVER_NAME4", "★名前４" + RESEIVER);
        public static KeyValuePair<string, string> RESEIVER_SUFFIX1 = new KeyValuePair<string, string>("RESEIVER_SUFFIX1", "敬称１" + RESEIVER);
        public static KeyValuePair<string, string> RESEIVER_SUFFIX2 = new KeyValuePair<string, string>("RESEIVER_SUFFIX2", "敬称２" + RESEIVER);
        public static KeyValuePair<string, string> RESEIVER_SUFFIX3 = new KeyValuePair<string, string>("RESEIVER_SUFFIX3", "敬称３" + RESEIVER);
        public static KeyValuePair<string, string> RESEIVER_SUFFIX4 = new KeyValuePair<string, string>("RESEIVER_SUFFIX4", "敬称４" + RESEIVER);
        /// <summary>
        /// The PRE and POST entries carry only a full-width digit, numbered on from １ to ７ across
        /// PRE1–PRE3 and POST1–POST4, with no marker. The sender side uses the same seven texts, so
        /// only the key tells a receiver entry from a sender one.
        /// </summary>
        public static KeyValuePair<string, string> RESEIVER_PRE1 = new KeyValuePair<string, string>("RESEIVER_PRE1", "１");
        public static KeyValuePair<string, string> RESEIVER_PRE2 = new KeyValuePair<string, string>("RESEIVER_PRE2", "２");
        public static KeyValuePair<string, string> RESEIVER_PRE3 = new KeyValuePair<string, string>("RESEIVER_PRE3", "３");
        public static KeyValuePair<string, string> RESEIVER_POST1 = new KeyValuePair<string, string>("RESEIVER_POST1", "４");
        public static KeyValuePair<string, string> RESEIVER_POST2 = new KeyValuePair<string, string>("RESEIVER_POST2", "５");
        public static KeyValuePair<string, string> RESEIVER_POST3 = new KeyValuePair<string, string>("RESEIVER_POST3", "６");
        public static KeyValuePair<string, string> RESEIVER_POST4 = new KeyValuePair<string, string>("RESEIVER_POST4", "７");

        /// <summary>
        /// Collects all 19 receiver entries in a fixed order: postal code, three address lines,
        /// four names, four suffixes, then the seven numbered entries. KeyValuePair is a struct, so
        /// the list holds copies, and reassigning a field above later does not change it. Static
        /// initializers run in declaration order, so the fields must stay above this list; declared
        /// below it, they would be copied as default pairs with null key and value.
        /// </summary>
        public static List<KeyValuePair<string, string>> ReseiverItems = new List<KeyValuePair<string, string>>() {
            RESEIVER_POSTAL, 
            RESEIVER_ADDRESS1, 
            RESEIVER_ADDRESS2, 
            RESEIVER_ADDRESS3,
            RESEIVER_NAME1, 
            RESEIVER_NAME2, 
            RESEIVER_NAME3, 
            RESEIVER_NAME4,
            RESEIVER_SUFFIX1, 
            RESEIVER_SUFFIX2, 
            RESEIVER_SUFFIX3, 
            RESEIVER_SUFFIX4,
            RESEIVER_PRE1, 
            RESEIVER_PRE2, 
            RESEIVER_PRE3, 
            RESEIVER_POST1, 
            RESEIVER_POST2, 
            RESEIVER_POST3, 
            RESEIVER_POST4
        };

        /// <summary>
        /// Sender counterpart of RESEIVER, used only in the sender labels.
        /// </summary>
        private const string SENDER = "（Ｓ）";

        public static KeyValuePair<string, string> SENDER_POSTAL = new KeyValuePair<string, string>("SENDER_POSTAL", "〒番号" + SENDER);
        public static KeyValuePair<string, string> SENDER_ADDRESS1 = new KeyValuePair<string, string>("SENDER_ADDRESS1", "▼住所１" + SENDER);
        public static KeyValuePair<string, string> SENDER_ADDRESS2 = new KeyValuePair<string, string>("SENDER_ADDRESS2", "▼住所２" + SENDER);
        public static KeyValuePair<string, string> SENDER_ADDRESS3 = new KeyValuePair<string, string>("SENDER_ADDRESS3", "▼住所３" + SENDER);
        public static KeyValuePair<string, string> SENDER_NAME1 = new KeyValuePair<string, string>("SENDER_NAME1", "★名前１" + SENDER);
        public static KeyValuePair<string, string> SENDER_NAME2 = new KeyValuePair<string, string>("SENDER_NAME2", "★名前２" + SENDER);
        public static KeyValuePair<string, string> SENDER_NAME3 = new KeyValuePair<string, string>("SENDER_NAME3", "★名前３" + SENDER);
        public static KeyValuePair<string, string> SENDER_NAME4 = new KeyValuePair<string, string>("SENDER_NAME4", "★名前４" + SENDER);
        public static KeyValuePair<string, string> SENDER_PRE1 = new KeyValuePair<string, string>("SENDER_PRE1", "１");
        public static KeyValuePair<string, string> SENDER_PRE2 = new KeyValuePair<string, string>("SENDER_PRE2", "２");
        public static KeyValuePair<string, string> SENDER_PRE3 = new KeyValuePair<string, string>("SENDER_PRE3", "３");
        public static KeyValuePair<string, string> SENDER_POST1 = new KeyValuePair<string, string>("SENDER_POST1", "４");
        public static KeyValuePair<string, string> SENDER_POST2 = new KeyValuePair<string, string>("SENDER_POST2", "５");
        public static KeyValuePair<string, string> SENDER_POST3 = new KeyValuePair<string, string>("SENDER_POST3", "６");
        public static KeyValuePair<string, string> SENDER_POST4 = new KeyValuePair<string, string>("SENDER_POST4", "７");
        /// <summary>
        /// Only the sender side has a telephone entry, and the sender side has no suffix entries.
        /// </summary>
        public static KeyValuePair<string, string> SENDER_TEL = new KeyValuePair<string, string>("SENDER_TEL", "ＴＥＬ" + SENDER);

        /// <summary>
        /// Sixteen entries in the receiver order minus the four suffixes, with the telephone entry
        /// last; the same declaration-order rule applies.
        /// </summary>
        public static List<KeyValuePair<string, string>> SenderItems = new List<KeyValuePair<string, string>>() {
            SENDER_POSTAL,
            SENDER_ADDRESS1, 
            SENDER_ADDRESS2, 
            SENDER_ADDRESS3,
            SENDER_NAME1, 
            SENDER_NAME2, 
            SENDER_NAME3, 
            SENDER_NAME4,
            SENDER_PRE1, 
            SENDER_PRE2, 
            SENDER_PRE3, 
            SENDER_POST1, 
            SENDER_POST2, 
            SENDER_POST3, 
            SENDER_POST4,
            SENDER_TEL
        };

        /// <summary>
        /// Guards the one-time fill of FontNames. Paper sizes use their own lock, so the two caches
        /// can be built at the same time.
        /// </summary>
        private static Object locker_fontNames = new Object();

        /// <summary>
        /// Null until the first prepareFontNames call; after that it is the shared cached list.
        /// </summary>
        private static List<string> FontNames = null;

        /// <summary>
        /// Fixed portrait dimensions; the horizontal class below holds the same two numbers
        /// swapped. All four are mutable statics, so a change to one class does not carry over to
        /// the other.
        /// </summary>
        public class PaperVertical
        {
            public static int PAPER_WIDTH = 394;
            public static int PAPER_HEIGHT = 583;
        }

        public class PaperHorizonal
        {
            public static int PAPER_WIDTH = 583;
            public static int PAPER_HEIGHT = 394;
        }

        /// <summary>
        /// Linear search of NameSuffix with ordinal string equality, returning the display text of
        /// the first matching key, e.g. "SAMA" gives "様". An unknown key, a null key (Equals(null)
        /// is false for every entry) and the empty key all give an empty string.
        /// </summary>
        public static string getNameSuffixByKey(string key)
        {
            foreach (var item in NameSuffix)
            {
                if (item.Key.Equals(key))
                {
                    return item.Value;
                }
            }

            return "";
        }

        /// <summary>
        /// Guards the one-time fill of PaperSizes in preparePaperSizes.
        /// </summary>
        private static object locker = new Object();

        /// <summary>
        /// Null until first built; then maps each paper name to its PaperSize.
        /// </summary>
        private static Dictionary<string, PaperSize> PaperSizes = null;

        /// <summary>
        /// Returns the names of installed font families that can be constructed as a font. The
        /// first call enumerates and tests every family while holding the lock, so concurrent first
        /// callers wait and then get the same list. The returned list is the cache itself, so a
        /// caller that edits it changes what every later caller sees. Fonts installed after the
        /// first call are not picked up.
        /// </summary>
        public static List<string> prepareFontNames()
        {

            lock (locker_fontNames)
            {
                if (FontNames != null)
                {
                    return FontNames;
                }

                // Reads the families installed on the system at this moment.
                var installedFontCollection = new InstalledFontCollection();
                var fonts = installedFontCollection.Families;

                // The field is set before the loop fills it. Other callers cannot see the partly
                // filled list because they wait on the same lock.
                FontNames = new List<string>();
                foreach (var item in fonts)
                {
                    try
                    {
                        // Creating (and disposing) a 10 pt regular font tests whether the family
                        // can be used; families whose constructor throws ArgumentException are
                        // left out.
                        new Font(item.Name, 10f).Dispose();

                        FontNames.Add(item.Name);

                    }
                    catch (ArgumentException ex)
                    {
                        continue;
                    }
                }
                // The collected names are plain strings, so they stay usable after the collection
                // is disposed.
                installedFontCollection.Dispose();

            }

            // Returned outside the lock; by now the list is complete and nothing writes to it
            // again.
            return FontNames;
        }
        /// <summary>
        /// Builds a map from paper name to PaperSize for the printer a new PrintDocument uses by
        /// default, once per process. Later calls return the same dictionary, so a printer or
        /// driver change after the first call is not reflected. If the printer reports no sizes,
        /// the cached dictionary is empty.
        /// </summary>
        public static Dictionary<string, PaperSize> preparePaperSizes()
        {
            lock (locker)
            {
                if (PaperSizes != null)
                {
                    return PaperSizes;
                }

                var paperDic = new Dictionary<string, PaperSize>();
                var printDocument = new PrintDocument();
                var paperSizes = printDocument.PrinterSettings.PaperSizes;

                foreach (PaperSize size in paperSizes)
                {
                    // A paper name the driver reports twice keeps its first size.
                    if (!paperDic.ContainsKey(size.PaperName)) paperDic.Add(size.PaperName, size);
                }

                // Assigned only after it is complete, so the null check above sees either null or
                // the full map.
                PaperSizes = paperDic;

                return PaperSizes;
            }
        }
    }
}
