/*
 * Describes grabbers: each entry holds a name, category, grabber type and icon, and builds a
 * grabber on demand through Create. GrabberInfo builds one from a .NET type by reflection.
 * GrabberInfoCOM builds a GrabberCOM from a class ID and derives its name, type and icon from that
 * ID and its category.
 */
using System;
using System.Drawing;

namespace Altevan.ImageObjects
{
    abstract public class GrabberInfoBase
    {
        private string m_name;
        private string m_category;
        private System.Drawing.Image m_icon;
        private GrabberType m_grabberType;
        
        /// <summary>
        /// Each call yields a new grabber, and the description itself keeps no instance.
        /// </summary>
        abstract public IGrabber Create();
        
        /// <summary>
        /// Leaves all four fields at their defaults, so a subclass using it must fill them through
        /// the protected setters, as GrabberInfoCOM does.
        /// </summary>
        protected GrabberInfoBase() 
        {
        }
        
        protected GrabberInfoBase(string name, string category, GrabberType type, System.Drawing.Image icon)
        {
            m_name = name;
            m_category = category;
            m_icon = icon;
            m_grabberType = type;
        }

        public string Name
        {
            get
            {
                return m_name;
            }            
            protected set
            {
                m_name = value;
            }
        }

        public string Category
        {
            get
            {
                return m_category;
            }
            protected set
            {
                m_category = value;
            }
        }

        public GrabberType Type
        {
            get
            {
                return m_grabberType;
            }
            protected set
            {
                m_grabberType = value;
            }
        }

        public System.Drawing.Image Icon
        {
            get
            {
                return m_icon;
            }
            protected set
            {
                m_icon = value;
            }
        }
    }

    public class GrabberInfo : GrabberInfoBase
    {
        Type m_type;

        public GrabberInfo(Type type,
                           string name,
                           string category,
                           GrabberType grabberType,
                           System.Drawing.Image icon) : base(name, category, grabberType, icon)
        {
            m_type = type;
        }
            
        override public IGrabber Create()
        { 
            // Activator.CreateInstance needs m_type to have a public parameterless constructor,
            // and the cast throws InvalidCastException if the type does not implement IGrabber.
            return (IGrabber)Activator.CreateInstance(m_type);
        }        
    }

    class GrabberInfoCOM : GrabberInfoBase
    {
        /// <summary>
        /// Held boxed, and the constructor unboxes it as a Guid, so any other value type throws
        /// InvalidCastException there.
        /// </summary>
        System.ValueType m_clsID;

        /// <summary>
        /// The name is the ProgID of the COM class of the CLSID, the type the one the category names
        /// (None for others), and the icon the default grabber icon.
        /// </summary>
        public GrabberInfoCOM(System.ValueType clsID, string category)
        {
            GrabberType type;

            m_clsID = clsID;
            Name = System.Runtime.InteropServices.Marshal.GenerateProgIdForType(GrabbersAvailable.COMClass((Guid)clsID));
            Category = category;
            // Enum.TryParse is case-sensitive here, so a category that differs from a member name
            // only in case gives None.
            Type = Enum.TryParse(category, out type) ? type : GrabberType.None;
            Icon = Properties.Resources.DefaultGrabberIcon;
        }

        override public IGrabber Create()
        {
            // The class ID is passed on unchanged, still boxed.
            return new GrabberCOM(m_clsID);
        }
    }
}
