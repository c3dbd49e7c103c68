using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Altevan.IOGrabberInterfaces;

namespace Altevan.ImageObjects
{
    /// <summary>
    /// There is no COM registry here: the COM grabber classes are the IIOGrabber classes with a
    /// [Guid] (their CLSID) in the assemblies beside this one; each one's [Category] names its
    /// grabber type.
    /// </summary>
    public partial class GrabbersAvailable
    {
        private static Dictionary<Guid, Type> s_COMClasses;

        private void AddCOM()
        {
            foreach (Type comClass in COMClasses().Values)
                Add(new GrabberInfoCOM(comClass.GUID, ((CategoryAttribute)TypeDescriptor.GetAttributes(comClass)[typeof(CategoryAttribute)]).Category));
        }

        /// <summary>
        /// Adds the IGrabber classes with a parameterless constructor found in the other assemblies
        /// of the folder, each described by the Info of an instance.
        /// </summary>
        private void AddFromFolder(string folder)
        {
            foreach (Type type in TypesIn(folder))
            {
                if (type.Assembly != typeof(GrabbersAvailable).Assembly && typeof(IGrabber).IsAssignableFrom(type) &&
                    !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                {
                    using (IGrabber grabber = (IGrabber)Activator.CreateInstance(type))
                    {
                        GrabberInfoBase info = grabber.Info;
                        Add(new GrabberInfo(type, info.Name, info.Category, info.Type, info.Icon));
                    }
                }
            }
        }

        /// <summary>
        /// The COM grabber class of a CLSID, or null.
        /// </summary>
        internal static Type COMClass(Guid clsID)
        {
            Type comClass;
            COMClasses().TryGetValue(clsID, out comClass);
            return comClass;
        }

        private static Dictionary<Guid, Type> COMClasses()
        {
            if (s_COMClasses == null)
            {
                Dictionary<Guid, Type> classes = new Dictionary<Guid, Type>();

                // CodeBase is where the assembly was loaded from, also when a host runs a shadow copy.
                foreach (Type type in TypesIn(Path.GetDirectoryName(new Uri(typeof(GrabbersAvailable).Assembly.CodeBase).LocalPath)))
                    if (type.IsClass && !type.IsAbstract && typeof(IIOGrabber).IsAssignableFrom(type) && type.IsDefined(typeof(GuidAttribute), false))
                        classes[type.GUID] = type;
                s_COMClasses = classes;
            }
            return s_COMClasses;
        }

        /// <summary>
        /// The public types of the assemblies in a folder; a file that is no assembly, or whose
        /// types don't load, adds none.
        /// </summary>
        private static List<Type> TypesIn(string folder)
        {
            List<Type> types = new List<Type>();

            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                try
                {
                    types.AddRange(Assembly.LoadFrom(file).GetExportedTypes());
                }
                catch (Exception e) when (e is BadImageFormatException || e is IOException || e is TypeLoadException || e is ReflectionTypeLoadException)
                {
                }
            }
            return types;
        }
    }
}
