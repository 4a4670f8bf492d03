/*
 * Static helpers for a per-year working folder, an update check, hardware-bound activation, tax
 * number checks and formatting, cleanup of four .dbf files and a rounding adjustment. Activation
 * decodes Base64 and passes the bytes to RSA.Visszafejtes and then KonvertalStrukturava to rebuild
 * a RegisztraciosAdat. It compares that record's hardware identifier with GetUniqueHwID and, on a
 * match, writes the owner into Program.ProgramOwner. ConvertStringToByte is the reverse of
 * KonvertalStrukturava over the same fixed layout. Shared state lives in Program: YEAR shapes
 * paths and the update location, verzio drives the update check, and ProgramOwner receives
 * activation results.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Management;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Converter
{
    public class Seged
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Directory.CreateDirectory also creates missing parent folders, so the whole path appears
        /// in one call.
        /// </summary>
        public static void CreateWorkDirectory()
        {
            string munkaKonyvtar = OsszeallitMunkaKonyvtarEleresiUtvonala();
            if (!Directory.Exists(munkaKonyvtar))
            {
                Directory.CreateDirectory(munkaKonyvtar);
            }
        }

        public static string OsszeallitMunkaKonyvtarEleresiUtvonala()
        {
            // The last folder segment carries Program.YEAR, so each year value gets its own
            // working folder under the common application data folder. Nothing is created here.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"ElviTo", @"Konverter" + Program.YEAR);
        }
        
        public static string CreateFsDatPath()
        {
            // Only builds the path of fs.dat inside the working folder. Neither the file nor the
            // folder is created here, and CreateWorkDirectory is what makes the folder.
            return Path.Combine(OsszeallitMunkaKonyvtarEleresiUtvonala(), @"fs.dat");
        }

        /// <summary>
        /// Reads an integer from a per-year text file on the web and treats it as a major version
        /// with minor 0. For example, a body of "5" becomes 5.0, which is greater than a
        /// Program.verzio of 4.3, so the method returns true. Network and parse errors are not
        /// caught here.
        /// </summary>
        public static bool CheckUpdate()
        {
            string webUrl = "https://www.elvito.hu/konverter/" + Program.YEAR + "/verzio.txt";

            using (WebClient client = new WebClient())
            {
                using (Stream stream = client.OpenRead(webUrl))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        // int.Parse accepts surrounding whitespace such as a trailing newline, but
                        // any other text throws FormatException.
                        Version webVerzio = new Version(int.Parse(reader.ReadToEnd()), 0);

                        if (webVerzio > Program.verzio)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Left-pads the decimal's text with zeros to five characters, so 42 gives "00042". Text
        /// that already has five or more characters, such as 123456, comes back unchanged because
        /// the counter starts at zero or below.
        /// </summary>
        public static string FeltoltBalrolVevokodNullakkalOtHosszusagura(decimal iVevokod)
        {
            string vevokod = iVevokod.ToString();
            decimal maxHossz = 5;

            maxHossz -= vevokod.Length;

            // The post-decrement runs the body while the old value is positive, so a counter of 3
            // adds exactly three zeros.
            while (maxHossz-- > 0)
            {
                vevokod = ("0" + vevokod);
            }
            return vevokod;
        }
        
        /// <summary>
        /// Fixed ANSI layout of 50+12+5+50 = 117 bytes. ByValTStr keeps room for a terminating
        /// null, so each field holds at most SizeConst−1 characters: for example 11 tax digits and
        /// a 4-character year.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct RegisztraciosAdat
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string CompanyName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
            public string TaxNumber;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
            public string Year;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string UniqueHWID;
        }

        /// <summary>
        /// Marshals the struct into unmanaged memory and copies Marshal.SizeOf bytes back into a
        /// managed array. The result is the byte form that KonvertalStrukturava reads.
        /// </summary>
        public static byte[] ConvertStringToByte(RegisztraciosAdat regisztraciosAdat)
        {
            var size = Marshal.SizeOf(regisztraciosAdat);

            var byteArray = new byte[size];
            var intPtrMemory = Marshal.AllocHGlobal(size);

            Marshal.StructureToPtr(regisztraciosAdat, intPtrMemory, true);
            Marshal.Copy(intPtrMemory, byteArray, 0, size);
            Marshal.FreeHGlobal(intPtrMemory);

            return byteArray;
        }

        /// <summary>
        /// Copies the first Marshal.SizeOf bytes of tmp into unmanaged memory and rebuilds the
        /// struct from them. A null or shorter array makes Marshal.Copy throw, and bytes past that
        /// size are ignored.
        /// </summary>
        public static RegisztraciosAdat KonvertalStrukturava(byte[] tmp)
        {
            RegisztraciosAdat regisztraciosAdat = new RegisztraciosAdat();

            var size = Marshal.SizeOf(regisztraciosAdat);

            IntPtr i = Marshal.AllocHGlobal(size);

            Marshal.Copy(tmp, 0, i, size);

            regisztraciosAdat = (RegisztraciosAdat)Marshal.PtrToStructure(i, regisztraciosAdat.GetType());
            Marshal.FreeHGlobal(i);

            return regisztraciosAdat;
        }

        /// <summary>
        /// The code is Base64 text of the encrypted, marshalled record. If decryption fails,
        /// Visszafejtes returns null and KonvertalStrukturava throws. That exception, like a Base64
        /// or marshalling error, lands in the catch, which restores the demo owner.
        /// </summary>
        public static bool CheckActivationCode(string aktivaloKod)
        {
            bool isActivated = false;


            try
            {
                RegisztraciosAdat decodedReg = KonvertalStrukturava(RSA.Visszafejtes(Convert.FromBase64String(aktivaloKod)));

                string HWIDNow = GetUniqueHwID();

                // Only 15 characters are compared. With a 7-character CPU part and an 8-character
                // board part, that is exactly those two parts. If the board serial has only 5
                // characters, the prefix becomes 7+5 characters plus 3 padding spaces.
                string decodedHWID = LevagBalrolLegfeljebbHossznyiKaraktert(decodedReg.UniqueHWID, 15);
                string HWIDcomputer = LevagBalrolLegfeljebbHossznyiKaraktert(HWIDNow, 15);

                // A plain mismatch returns false and leaves ProgramOwner unchanged.
                if (decodedHWID == HWIDcomputer)
                {
                    isActivated = true;

                    // FormazAdoszam dashes an 11-character tax number and turns any other length
                    // into an empty string.
                    Program.ProgramOwner.Name = decodedReg.CompanyName;
                    Program.ProgramOwner.Adoszam = Seged.FormazAdoszam(decodedReg.TaxNumber);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                isActivated = false;
                Program.ProgramOwner.Name = "Demó";
                Program.ProgramOwner.Adoszam = "";
            }

            
            return isActivated;
        }

        /// <summary>
        /// Returns fiz_hatarido from szamla.nem_kotelezo with no check or adjustment.
        /// </summary>
        public static DateTime EllenorizEsedekessegDatuma(szamla_tipus szamla)
        {
            return szamla.nem_kotelezo.fiz_hatarido;
        }

        /// <summary>
        /// Builds up to 7 characters of the processor ID, up to 8 of the baseboard serial, ten
        /// spaces and the OS serial's hash code as decimal text. An example result is "ABCDEFG" +
        /// "12345678" + ten spaces + "-1234567". When several instances are enumerated, the last
        /// one wins.
        /// </summary>
        public static string GetUniqueHwID()
        {
            string CPUID = "";          
            string motherBoard = "";    
            string osID = "";

            string defaultCPUID = "A889165";        
            string defaultMotherBoard = "AJAB0056"; 
            string defaultOsID = "0317885661";      

            try
            {
                ManagementClass mc = new ManagementClass("win32_processor");
                ManagementObjectCollection moc = mc.GetInstances();

                foreach (ManagementObject mo  in moc)
                {
                    CPUID = mo.Properties["processorID"].Value.ToString();
                }

                ManagementClass mcBoard = new ManagementClass("Win32_BaseBoard");
                ManagementObjectCollection mocBoard = mcBoard.GetInstances();

                foreach (ManagementObject mo  in mocBoard)
                {
                    motherBoard = mo.Properties["SerialNumber"].Value.ToString();
                }

                // The OS part is optional: a failure only logs at debug level and leaves osID
                // empty, while the processor and board values stay.
                try
                {
                    ManagementClass mcOs = new ManagementClass("Win32_OperatingSystem");
                    ManagementObjectCollection mocOs = mcOs.GetInstances();

                    foreach (ManagementObject mo  in mocOs)
                    {
                        osID = mo.Properties["SerialNumber"].Value.ToString().GetHashCode().ToString();
                    }
                }
                catch
                {
                    log.Debug("Nincs OSID!");
                }
            }
            catch (Exception ex)
            {
                // A failure in the processor or board query, such as a null property Value,
                // replaces all three parts with fixed defaults, so an identifier is still
                // returned.
                log.Error("Nincs HW id.", ex);
                CPUID = defaultCPUID;
                motherBoard = defaultMotherBoard;
                osID = defaultOsID;
            }

            // The log line shows the same parts with single spaces, not the ten-space padding of
            // the return value.
            log.Debug("HWID: " + LevagBalrolLegfeljebbHossznyiKaraktert(CPUID, 7) + " " +
                                LevagBalrolLegfeljebbHossznyiKaraktert(motherBoard, 8) + " " +
                                 osID);

            return LevagBalrolLegfeljebbHossznyiKaraktert(CPUID, 7) + LevagBalrolLegfeljebbHossznyiKaraktert(motherBoard, 8) + "          " + osID;
        }

        /// <summary>
        /// Returns at most the first hossz characters, so ("ABCDEFGHIJ", 7) gives "ABCDEFG". A
        /// shorter string is returned as is, and a null tmp throws.
        /// </summary>
        public static string LevagBalrolLegfeljebbHossznyiKaraktert(string tmp, int hossz)
        {
            if (tmp.Length > hossz)
            {
                return tmp.Substring(0, hossz);
            }
            else
            {
                return tmp;
            }
        }

        /// <summary>
        /// Dashes are removed first, so "12345676-2-42" is checked as "12345676242". The first
        /// seven digits are weighted 9, 7, 3, 1, 9, 7, 3. The eighth digit must equal 10 minus the
        /// last digit of the sum, or 0 when that last digit is 0.
        /// </summary>
        public static bool AdoszamEllenorzese(string adoszam)
        {
            adoszam = adoszam.Replace("-", "");

            // The pattern has no anchors, so it matches when eleven consecutive digits appear
            // anywhere in the text.
            Regex regex = new Regex("[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]");

            if (!regex.IsMatch(adoszam))
            {
                return false;
            }
            
            // For 12345676242 the sum is 9+14+9+4+45+42+21 = 144.
            int osszeg = int.Parse(adoszam[0].ToString()) * 9
                + int.Parse(adoszam[1].ToString()) * 7
                + int.Parse(adoszam[2].ToString()) * 3
                + int.Parse(adoszam[3].ToString())
                + int.Parse(adoszam[4].ToString()) * 9
                + int.Parse(adoszam[5].ToString()) * 7
                + int.Parse(adoszam[6].ToString()) * 3;

            // A sum of 144 ends in 4, so the expected digit is 10 − 4 = 6.
            int ellenorzoSzam = int.Parse(osszeg.ToString().Substring(osszeg.ToString().Length - 1, 1)) != 0
                ? (10 - int.Parse(osszeg.ToString().Substring(osszeg.ToString().Length - 1, 1)))
                : 0;

            int ellenorizendoSzam = int.Parse(adoszam[7].ToString());

            // The eighth digit of 12345676242 is 6, so it passes; an 8 in that place would fail.
            return ellenorzoSzam == ellenorizendoSzam ? true : false;
        }

        /// <summary>
        /// Returns true when any of the four .dbf files exists in feladasHelye, and false only when
        /// all four are missing.
        /// </summary>
        public static bool VanFeladasiFajlACegKonyvtaraban(string feladasHelye)
        {
            string felvevoPath = Path.Combine(feladasHelye, "felvevo.dbf");
            string felkiszPath = Path.Combine(feladasHelye, "felkisz.dbf");
            string felnfPath = Path.Combine(feladasHelye, "felnf.dbf");
            string felntPath = Path.Combine(feladasHelye, "felnt.dbf");

            if (File.Exists(felvevoPath) || File.Exists(felkiszPath) || File.Exists(felnfPath) || File.Exists(felntPath))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes each of the same four files that exists and skips missing ones. A failed delete
        /// throws and leaves the later files in place.
        /// </summary>
        public static void FeladasiFajlokTorlese(string feladasHelye)
        {
            string felvevoPath = Path.Combine(feladasHelye, "felvevo.dbf");
            string felkiszPath = Path.Combine(feladasHelye, "felkisz.dbf");
            string felnfPath = Path.Combine(feladasHelye, "felnf.dbf");
            string felntPath = Path.Combine(feladasHelye, "felnt.dbf");

            if (File.Exists(felvevoPath))
            {
                File.Delete(felvevoPath);
            }
            if (File.Exists(felkiszPath))
            {
                File.Delete(felkiszPath);
            }
            if (File.Exists(felnfPath))
            {
                File.Delete(felnfPath);
            }
            if (File.Exists(felntPath))
            {
                File.Delete(felntPath);
            }
        }
        
        /// <summary>
        /// Only an 11-character value is formatted, with dashes after the 8th and 9th characters.
        /// The second Insert index, 10, already counts the first dash, so "12345676242" becomes
        /// "12345676-2-42". Null or any other length gives an empty string.
        /// </summary>
        public static string FormazAdoszam(string adoszam)
        {
            if (adoszam != null && adoszam.Length == 11)
            {
                return adoszam.Insert(8, @"-").Insert(10, @"-");
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the amount to add so the last digit becomes 0 or 5. For example, 123 gets +2
        /// (125), 121 gets −1 (120), and 1238 gets +2 (1240), while a last digit of 0 or 5 gives 0.
        /// The method reads the last character of ToString, so 12.30 is judged by its trailing 0.
        /// </summary>
        public static decimal KerekitesKiszamitasa(decimal osszeg)
        {
            if (osszeg > 0)
            {
                string stringOsszeg = osszeg.ToString();
                char utolsoSzam = stringOsszeg[stringOsszeg.Length - 1];

                switch (utolsoSzam)
                {
                    case '1':
                        {
                            return -1;
                        }
                    case '2':
                        {
                            return -2;
                        }
                    case '3':
                        {
                            return 2;
                        }
                    case '4':
                        {
                            return 1;
                        }
                    case '6':
                        {
                            return -1;
                        }
                    case '7':
                        {
                            return -2;
                        }
                    case '8':
                        {
                            return 2;
                        }
                    case '9':
                        {
                            return 1;
                        }
                    default:
                        {
                            return 0;
                        }
                }
            }
            else if (osszeg < 0)
            {
                // The minus sign does not change the last character, so this table is the positive
                // one with every sign flipped: −123 gets −2 (−125).
                string stringOsszeg = osszeg.ToString();
                char utolsoSzam = stringOsszeg[stringOsszeg.Length - 1];

                switch (utolsoSzam)
                {
                    case '1':
                        {
                            return 1;
                        }
                    case '2':
                        {
                            return 2;
                        }
                    case '3':
                        {
                            return -2;
                        }
                    case '4':
                        {
                            return -1;
                        }
                    case '6':
                        {
                            return 1;
                        }
                    case '7':
                        {
                            return 2;
                        }
                    case '8':
                        {
                            return -2;
                        }
                    case '9':
                        {
                            return -1;
                        }
                }
            }

            // Reached for zero and for negative amounts ending in 0 or 5, since the negative
            // switch has no default.
            return 0;
        }
    }
}
