/*
 * Keeps a name-keyed registry of grabber descriptions that callers use to list grabbers, read
 * their category, type and icon, and create instances. The constructor fills it first through
 * AddCOM and then from the folder holding the executing assembly. Every lookup uses
 * Dictionary.TryGetValue, so an unknown name gives null, or GrabberType.None for get_Type, rather
 * than an exception. Add stores entries by indexer assignment, so a second entry with the same
 * name replaces the first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Altevan.IOGrabberInterfaces;
using Altevan.IOLib;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Altevan.ImageObjects
{
    public partial class GrabbersAvailable
    {
        #region Constructor

        public GrabbersAvailable()
        {
            m_grabbersAvailable.Clear();
            AddCOM();
            AddFromFolder(System.IO.Path.GetDirectoryName(
                System.Reflection.Assembly.GetExecutingAssembly().Location));
        }

        #endregion Constructor
        /// <summary>
        /// The names of all available grabbers.
        /// </summary>
        public IList<string> Names
        {
            // Each call builds a new list copy, so changing the returned list does not touch the
            // registry. The names come out in dictionary enumeration order.
            get {
                List<string> lReturn = new List<string>();
                foreach (string sItem in m_grabbersAvailable.Keys)
                    lReturn.Add(sItem);
                return lReturn;
            }
        } 

        public string get_Category(string name)
        {
            GrabberInfoBase grabberInfo;
            // A null name makes TryGetValue throw ArgumentNullException rather than return null.
            if (m_grabbersAvailable.TryGetValue(name, out grabberInfo))
            {
                return grabberInfo.Category;
            }
            else
            { return null;} 
        }
 
        public GrabberType get_Type(string name)
        {
            GrabberInfoBase grabberInfo;
            if (m_grabbersAvailable.TryGetValue(name, out grabberInfo))
            {
                return grabberInfo.Type;
            }
            else
            { return GrabberType.None; }
        }

        /// <summary>
        /// The indexer is published under the name "Icon" instead of the default "Item" for
        /// languages that call it as a named property.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Icon")]
        public System.Drawing.Image this[string name]
        {
            get
            {
                GrabberInfoBase grabberInfo;
                if (m_grabbersAvailable.TryGetValue(name, out grabberInfo))
                {
                    return grabberInfo.Icon;
                }
                else
                {
                    return null;
                }
            }
        }

        public IGrabber Create(string name)
        {
            GrabberInfoBase grabberInfo;
            if (m_grabbersAvailable.TryGetValue(name, out grabberInfo))
            {
                // The actual construction is left to the stored GrabberInfoBase, so each call asks
                // that info object for a grabber.
                return grabberInfo.Create();
            }
            else
            {
                return null;
            }
        }
        public void Add(GrabberInfoBase grabberInfo)
        {
            // Null infos are ignored silently. Indexer assignment replaces an entry with the same
            // name, where Dictionary.Add would throw.
            if (grabberInfo != null)
            {
                m_grabbersAvailable[grabberInfo.Name] = grabberInfo;
            }
        }
     

        public void Clear()
        {
            m_grabbersAvailable.Clear();
        }

        public void Remove(string name)
        {
            // Removing a name that is not registered does nothing.
            m_grabbersAvailable.Remove(name);
        }

        /// <summary>
        /// The keys use the default ordinal, case-sensitive string comparison, so "Cam" and "cam"
        /// are two separate grabbers.
        /// </summary>
        private readonly Dictionary<string, GrabberInfoBase> m_grabbersAvailable = new Dictionary<string, GrabberInfoBase>();
    }
}
