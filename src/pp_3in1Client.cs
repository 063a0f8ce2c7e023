using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using PortablePersonality.Protocol;
using PortablePersonality.ClientApi;

namespace GUI
{
    /// <summary>
    /// Holds one profile's identity and profiling mode, and caches a shortened guid text for its
    /// log-style ToString output.
    /// </summary>
    public class ProfileInfo
    {
        public override string ToString()
        {
            // A mode of -1 means none was ever accepted, so it is printed as an empty string
            // rather than as a cast enum value.
            return "PROFILE | account(" + AccountName + ") guid(" + m_strGuidShort + ") PpProfilingMode(" + (m_profilingMode == -1 ? "" : "" + (PpProfilingMode)m_profilingMode) + ")";
        }

        private Guid m_guid = Guid.Empty;

        public Guid Guid
        {
            get { return m_guid; }
            set
            {
                m_guid = value;
                // Caches the first four characters plus "..". For example, a guid written as
                // "1a2b3c4d-…" becomes "1a2b..". The short text stays empty until the setter runs.
                m_strGuidShort = m_guid.ToString().Substring(0, 4) + "..";
            }
        }
        private string m_strGuidShort = String.Empty;

        private string m_accountName = String.Empty;
        public string AccountName
        {
            get { return m_accountName; }
            set { m_accountName = value; }
        }

        /// <summary>
        /// Starts at -1 as a "not set" marker. The getter still casts -1 to the enum, so callers
        /// see that raw value until a valid mode is assigned.
        /// </summary>
        private int m_profilingMode = -1;
        public PpProfilingMode PpProfilingMode
        {
            get { return (PpProfilingMode)m_profilingMode; }
            set
            {
                // An invalid mode is ignored without error, and the previously stored mode is
                // kept.
                if (PpConverter.IsValidProfilingMode((int)value))
                {
                    m_profilingMode = (int)value;
                }
            }
        }
    }

    public class ProfileElement
    {
        private string m_name = String.Empty;
        public ProfileElement(string name) { m_name = name; }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
    }

    /// <summary>
    /// A named profile element that carries merge keys and an optional sort key. The two-argument
    /// constructor leaves the sort key empty.
    /// </summary>
    public class ProfileElementList : ProfileElement
    {
        private List<string> m_listMergeKeys;
        public ProfileElementList(string name, string[] mergeKeys) : this(name, mergeKeys, String.Empty) { }

        private string m_sortKey = String.Empty;
        public ProfileElementList(string name, string[] mergeKeys, string sortKey) : base(name)
        {
            m_sortKey = sortKey;
            m_listMergeKeys = new List<string>();
            // Copies the passed keys into a private list, so later changes to the caller's array
            // do not affect this element.
            m_listMergeKeys.InsertRange(0, mergeKeys);
        }

        public override string ToString()
        {
            return "LIST | " + Name +
                " sort(" + SortKey + ")" +
                " merge(" + string.Join(",", MergeKeys) + ")";
        }

        public string SortKey
        {
            get { return m_sortKey; }
            set { m_sortKey = value; }
        }

        public string[] MergeKeys
        {
            // Returns a fresh array each time, so callers cannot alter the internal list through
            // it.
            get { return m_listMergeKeys.ToArray(); }
            // Appends rather than replaces. Setting ["a"] on an element whose keys are ["id"]
            // leaves ["id","a"].
            set { m_listMergeKeys.InsertRange(m_listMergeKeys.Count, value); }
        }
    }

    public class ProfileElementItem : ProfileElement
    {
        public ProfileElementItem(string name) : base(name) { }

        public override string ToString()
        {
            return "ITEM | " + Name;
        }
    }

    public class ProfileElementInfo : ProfileElement
    {
        private string m_value = String.Empty;
        private PpMergeMode m_mergeMode = PpMergeMode.union;

        public ProfileElementInfo(string name, string value, PpMergeMode mergeMode) : base(name)
        {
            m_value = value;
            m_mergeMode = mergeMode;
        }

        public override string ToString()
        {
            return "INFO | " + Name +
                " value(" + Value + ")" +
                " mergeMode(" + MergeMode + ")";
        }

        public string Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public PpMergeMode MergeMode
        {
            get { return m_mergeMode; }
            set { m_mergeMode = value; }
        }
    }

    public class Url
    {
        private System.Uri m_uri;
        private string m_linkName;

        /// <summary>
        /// Hidden so that every Url is built with a Uri and a link name.
        /// </summary>
        private Url() { }

        public Url(Uri uri, string linkName)
        {
            m_uri = uri;
            m_linkName = linkName;
        }

        public override int GetHashCode()
        {
            // Hashes only the Uri text. Equal Urls also have equal Uri text, so they always
            // produce the same hash.
            return m_uri.ToString().GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a base Url.
            if (obj != null && obj.GetType() == GetType())
            {
                Url url = (Url)obj;
                return this.LinkName == url.LinkName && this.Uri.ToString() == url.Uri.ToString();
            }
            return false;
        }

        public override string ToString()
        {
            return m_uri.ToString();
        }

        public System.Uri Uri
        {
            get { return m_uri; }
        }

        public string LinkName
        {
            get { return m_linkName; }
            set { m_linkName = value; }
        }
    }

    internal delegate void TrayHandler();
}
