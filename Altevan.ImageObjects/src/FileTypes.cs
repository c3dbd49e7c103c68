using System;
using System.Collections.Generic;

//The FileType class holds the description and the extensions
//for a file type. The FileTypes class lets you find the entry that
//matches an extension.

namespace Altevan.ImageObjects
{
    /// <summary>
    /// Derived from List so the ordinary list methods still work, with a few members re-declared to
    /// return FileTypes.
    /// </summary>
    public class FileTypes : List<FileType>
    {  
        //Override these to return a FileTypes object
        public new FileTypes FindAll(Predicate<FileType> match)
        {
            FileTypes ccoll = new FileTypes();
            ccoll.AddRange(base.FindAll(match));
            return ccoll;
        }
        public new FileTypes GetRange(int index, int count)
        {
            FileTypes ccoll = new FileTypes();
            ccoll.AddRange(base.GetRange (index, count));
            return ccoll;
        }


        //Find the FileType entry matching a specific extension 
        [System.Runtime.CompilerServices.IndexerName("TypeForExtension")]
        public FileType this[string Extension]
        {
            get
            {
                // The first entry in list order wins when more than one matches.
                foreach (FileType t in this)
                {
                    if (t.MatchesExtension(Extension))
                        return t;    //found it
                }

                return null; //failed to find it
            }
        }

        //This function modifies the object and removes the FileType entries
        //that do not support writing
        public void NeedToWrite(object ob)
        {
            FileTypeHelper helper = new FileTypeHelper(ob);
            this.RemoveAll(helper.cannotWrite);
        }

        //This function modifies the object and removes the FileType entries
        //that do not support reading
        public void NeedToRead(object ob)
        {
            FileTypeHelper helper = new FileTypeHelper(ob);
            this.RemoveAll(helper.cannotRead);
        }

        //Get the filter string needed to show the relevant files in a typed file dialog
        public string Filter
        {
            get
            {
                // Starting from null is fine because string concatenation treats null as empty. An
                // empty list yields just "|".
                string s = null;
                foreach (FileType t in this)
                {
                    // Entry filters are joined with nothing between them.
                    s += t.Filter;
                }

                return (s + "|");
            }
        }
    }
}
