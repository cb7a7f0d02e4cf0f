/*
 * Hands out file paths that are unique within one container instance. GetUniquePath strips invalid
 * characters from the path and splits it into directory, name and extension. If the lower-cased
 * full name was already handed out, it inserts the splitter and a number before the extension. The
 * dictionary keeps every path returned so far, and the entry first stored under a name holds the
 * counter that later duplicates continue from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Torlatix.WelleLia.Verification.Extensions;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
    public class UniquePathContainer
    {
        /// <summary>
        /// The folder set is applied to the whole path, then the file set to the file-name part
        /// only; IsRelativeContainer picks which pair is used.
        /// </summary>
        private static readonly char[] InvalidCharsFolderName = System.IO.Path.GetInvalidPathChars();
        private static readonly char[] InvalidCharsFileName = System.IO.Path.GetInvalidFileNameChars().Without(InvalidCharsFolderName);
        private static readonly char[] InvalidCharsRelFolderName = System.IO.Path.GetInvalidFileNameChars().Without(new char[] { '\\', '/' });
        private static readonly char[] InvalidCharsRelFileName = System.IO.Path.GetInvalidFileNameChars().Without(InvalidCharsRelFolderName);

        protected readonly bool IsRelativeContainer;
        protected Dictionary<string, FileNameContainer> FileNames = new Dictionary<string, FileNameContainer>();
        protected readonly string SplitterForIterator;

        public UniquePathContainer(string splitterForIterator = "_", bool isRelativeContainer = true)
        {
            SplitterForIterator = splitterForIterator;
            IsRelativeContainer = isRelativeContainer;
        }

        private char[] GetInvalidCharsFolderName()
        {
            if (!IsRelativeContainer)
                return InvalidCharsFolderName;
            return InvalidCharsRelFolderName;
        }

        private char[] GetInvalidCharsFileName()
        {
            if (!IsRelativeContainer)
                return InvalidCharsFileName;
            return InvalidCharsRelFileName;
        }

        /// <summary>
        /// With splitter "_": "Report.pdf" returns "Report.pdf"; a second "report.PDF" matches key
        /// "report.pdf", bumps the first entry's counter to 1 and returns "report_1.PDF"; a third
        /// "Report.pdf" bumps it to 2 and gives "Report_2.pdf".
        /// </summary>
        public string GetUniquePath(string path)
        {
            FileNameContainer fileContainer = new FileNameContainer(path, GetInvalidCharsFolderName(), GetInvalidCharsFileName());
            FileNameContainer currentInfo = null;
            if (FileNames.TryGetValue(fileContainer.GetKey(SplitterForIterator), out currentInfo) && currentInfo != null)
            {
                // The stored counter also advances for each number the loop skips, so later
                // duplicates start after the last number tried.
                fileContainer.InitIteration(++currentInfo.StartIteration);
                while (FileNames.ContainsKey(fileContainer.GetKey(SplitterForIterator)))
                {
                    fileContainer.InitIteration(++currentInfo.StartIteration);
                }
            }

            // Numbered names that are already taken, e.g. when a path that literally ends in "_1"
            // was registered before, are skipped above.
            FileNames.Add(fileContainer.GetKey(SplitterForIterator), fileContainer);
            return fileContainer.GetFullName(SplitterForIterator);
        }

        protected class FileNameContainer
        {

            private int iteration;
            protected readonly string Name;
            protected readonly string Extension;
            protected readonly string Directory;

            public int StartIteration { get; set; }
            private const char InvalidCharReplacer = '_';

            /// <summary>
            /// Null becomes ""; each character in the set is replaced by '_', so "a:b" becomes
            /// "a_b" when ':' is in the set.
            /// </summary>
            private static string RemoveInvalidChars(string srcString, char[] invalidChars)
            {
                srcString = srcString ?? "";
                foreach (char charInvalid in invalidChars)
                {
                    if (srcString.Contains(charInvalid))
                    {
                        srcString = srcString.Replace(charInvalid, InvalidCharReplacer);
                    }
                }
                return srcString;
            }


            public FileNameContainer(string fullFileName, char[] invalidCharsFolderName, char[] invalidCharsFileName)
            {
                fullFileName = RemoveInvalidChars(fullFileName ?? "", invalidCharsFolderName);

                Name = RemoveInvalidChars(System.IO.Path.GetFileName(fullFileName), invalidCharsFileName);
                int nameLen = Name.Length;
                // GetExtension takes only the last extension: "data.tar.gz" gives Name "data.tar"
                // and Extension ".gz"; a name without a dot keeps an empty Extension.
                Extension = System.IO.Path.GetExtension(Name);
                int extLen = Extension.Length;
                if (extLen > 0 && nameLen >= extLen)
                {
                    Name = Name.Substring(0, nameLen - extLen);
                }
                // The empty check avoids calling GetDirectoryName with "", which .NET Framework
                // rejects with an ArgumentException; a null result, as for a root path, also
                // becomes "".
                Directory = fullFileName == "" ? "" : System.IO.Path.GetDirectoryName(fullFileName) ?? "";
            }


            public void InitIteration(int startIteration)
            {
                // The new entry's own counter starts at 0, so if its numbered name is later
                // requested again, numbering for that name starts over at 1.
                StartIteration = 0;
                iteration = startIteration;
            }


            public string GetKey(string splitter)
            {
                // ToLower makes the uniqueness check ignore case, while the returned name keeps
                // the original case.
                return GetFullName(splitter).ToLower();
            }

            public string GetFullName(string splitter)
            {
                if (iteration == 0)
                    return System.IO.Path.Combine(Directory, Name + Extension);
                else
                    return System.IO.Path.Combine(Directory, string.Format("{0}{1}{2}{3}", Name, splitter, iteration, Extension));


            }
        }
    }
}
