/*
 * Models a release manifest serialized to XML: a version, a time, package names and a list of file
 * entries. WebVersion holds four numeric parts parsed from a string. It converts to System.Version
 * for equality and ordering and names the release folder. AddFile reads a local file's metadata
 * and hashes, copies the file into a repository under its CRC32 name with an .ipart extension, and
 * records the entry. ForgeUri builds the download address for that same name under the release
 * folder. Save and Open round-trip the whole collection through XmlSerializer.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.IO;
using Pelrimex.Common;
using Microsoft.Win32;
using System.Diagnostics;
#endregion

namespace Pelrimex.Installer
{
    [XmlRoot(ElementName = "Version", IsNullable = false)]
    [Serializable]
    public class WebVersion
    {
        private int major;
        private int minor;
        private int build;
        private int revision;
        [XmlIgnore]
        private Regex regex_version = new Regex(@"^(?<major>[0-9]+)(.|, )(?<minor>[0-9]+)(.|, )(?<build>[0-9]+)(.|, )(?<revision>[0-9]+)$");

        /// <summary>
        /// XmlSerializer uses this constructor, then fills the four parts through the public
        /// properties.
        /// </summary>
        public WebVersion()
        {
        }
        public WebVersion(String version)
        {
            Match result = regex_version.Match(version);
            if (result.Success)
            {
                major = int.Parse(result.Groups["major"].ToString());
                minor = int.Parse(result.Groups["minor"].ToString());
                build = int.Parse(result.Groups["build"].ToString());
                revision = int.Parse(result.Groups["revision"].ToString());
                return;
            }
            // A string that does not match, such as "1.2.3", throws. A run of digits too large for
            // int makes int.Parse throw an OverflowException.
            throw new Exception("Version parse error");
        }
        public int Major {
            get { return major; }
            set { major = value; }
        }
        public int Minor
        {
            get { return minor; }
            set { minor = value; }
        }
        public int Build
        {
            get { return build; }
            set { build = value; }
        }
        public int Revision
        {
            get { return revision; }
            set { revision = value; }
        }

        public System.Version toVersion()
        {
            // System.Version rejects negative parts, so a negative value set through a property
            // makes this method, and therefore Equals and CompareTo, throw.
            return new System.Version(major, minor, build, revision);
        }
        public void fromVersion(System.Version v)
        {
            major = v.Major;
            minor = v.Minor;
            build = v.Build;
            revision = v.Revision;
        }
        public bool Equals(WebVersion version)
        {
            return this.toVersion().Equals(version.toVersion());
        }
        public int CompareTo(WebVersion version)
        {
            return this.toVersion().CompareTo(version.toVersion());
        }

        public override String ToString()
        {
            return this.major.ToString() + "." + this.minor + "." + this.build + "." + this.revision;
        }
        public string ToReleaseFolderName()
        {
            return "release_" + this.major.ToString() + "_" + this.minor + "_" + this.build + "_" + this.revision;
        }
    }
    [Serializable]
    [XmlRoot(ElementName = "WebInstallRules")]
    public enum WebInstallRules
    {
       ThirdInstaller          =   0,
       Service                 =   1,
       Firewall                =   2,
       LinkDesktop             =   3,
       LinkStartMenu           =   4,
       CheckProcess            =   5

    }

    [XmlRoot(ElementName = "Release", IsNullable = false)]
    [Serializable]
    public class WebFileCollection
    {
        private DateTime time;
        private WebVersion version;
        private string[] packages;
        private List<WebFileItem>    files;
        public Uri ForgeUri(string baseurl, WebFileItem item)
        {
            return new Uri(baseurl + "/" + this.version.ToReleaseFolderName() + "/" + item.CRC32 + ".ipart");
        }
        public WebFileCollection()
        {
            // files starts empty so AddFile can append to it; deserialization can replace the list
            // through the Files setter.
            files = new List<WebFileItem>();
        }

        public void Save(string file)
        {
            FileStream f = null;
            try
            {
                // Any existing file is removed first; File.Delete does not throw when the file is
                // absent.
                File.Delete(file);
                f = new FileStream(file, FileMode.Create, FileAccess.Write);
                XmlSerializer serializer = new XmlSerializer(typeof(WebFileCollection));
                serializer.Serialize(f, this);
                f.Flush();
                f.Close();

            }
            catch (Exception e)
            {
                // On failure the stream is closed and the error is rethrown, wrapped.
                if (f != null) f.Close();
                throw new Exception("WebFileCollection saving error", e);
            }
            return;
        }
        public static WebFileCollection Open(string file)
        {
            FileStream s = null;
            try
            {
                s = new FileStream(file, FileMode.Open, FileAccess.Read);
                XmlSerializer serializer = new XmlSerializer(typeof(WebFileCollection));

                WebFileCollection release = (WebFileCollection)serializer.Deserialize(s);
                s.Close();
                return release;
            }
            catch (Exception e)
            {
                if (s != null) s.Close();
                throw new Exception("WebFileCollection opening error", e);
            }
            
        }

        public DateTime Time
        {
            set
            {
                time = value;
            }
            get
            {
                return time;
            }

        }
        public WebVersion Version
        {
            set
            {
                version = value;
            }
            get
            {
                return version;
            }

        }
        public string[] Packages
        {
            set
            {
                packages = value;
            }
            get
            {
                return packages;
            }

        }
        public List<WebFileItem> Files
        {
            set {
                files = value;
            }
            get {
                return files;
            }
        }

        public WebFileItem AddFile(string filename, string repository)
        {
            FileInfo info = new FileInfo(filename);

            FileVersionInfo i = null;
            try
            {
                // A failure to read version info is ignored, and the item falls back to 1.0.0.0.
                i = FileVersionInfo.GetVersionInfo(filename);
            }
            catch (Exception) { }

            WebFileItem item = new WebFileItem();
            item.Filename = info.Name;
            item.Date = info.LastWriteTimeUtc;
            // Every new entry starts with this same install path pattern, stored as written.
            item.InstallPath = @"%PRF\%PAK\%FNM";
            item.Size = info.Length;
            if (i != null && i.ProductVersion != null)
            {
                // A ProductVersion that is not in the four-part form, such as "1.0", makes
                // WebVersion throw, so AddFile fails before the copy.
                item.Version = new WebVersion(i.ProductVersion);
            }
            else
            {
                item.Version =  new WebVersion("1.0.0.0");
            }
            item.CheckSum = InstallTools.HashSHA512(filename);
            item.CRC32 = InstallTools.HashCRC32(filename);
            // The repository copy is named by CRC32, so two files with the same CRC32 share one
            // copy, while both entries are still added.
            string dest = Path.Combine(repository, item.CRC32 + ".ipart");
            if (File.Exists(dest)) File.Delete(dest);
            File.Copy(filename, dest);
            // The entry is added only after the hashes and the copy have succeeded.
            this.Files.Add(item);
            return item;
        }
    }
}
