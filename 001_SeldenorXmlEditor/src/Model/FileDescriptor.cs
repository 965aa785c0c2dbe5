/*
 * Tracks one optional file by its full path, where an empty path means no file is chosen. New
 * clears the path and always raises Changed. Open first rejects a path that does not exist, then
 * stores it and raises Changed only when it differs from the current one.
 */
using System;
using System.IO;

namespace Seldenor.XmlEditor.Model
{
    /// <summary>
    /// Defines the object that describes a file.
    /// </summary>
    public class FileDescriptor
    {
        /// <summary>
        /// Public constructor.
        /// </summary>
        public FileDescriptor()
        {
            // No handler can be attached yet inside the constructor, so here New only sets the
            // empty path.
            New();
        }

        public void New()
        {
            _fullPath = String.Empty;

            OnChanged();
        }

        public void Open(String filePath)
        {
            if (!File.Exists(filePath))
            {
                throw new ArgumentException(String.Format("{0} must exist!", filePath));
            }

            // The string comparison is ordinal, so reopening the exact same path raises no event,
            // while a path differing only in letter case counts as new.
            if (filePath != FullPath)
            {
                FullPath = filePath;

                OnChanged();
            }
        }

        #region Properties
        /// <summary>
        /// Returns the full path of the file.
        /// </summary>
        public String FullPath
        {
            get { return _fullPath; }
            private set { _fullPath = value; }
        }

        public Boolean IsEmpty
        {
            get { return FullPath == String.Empty; }
        }
        #endregion Properties

        #region Events
        public event EventHandler Changed;

        private void OnChanged()
        {
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }
        #endregion Events

        #region MemberVariables
        private String _fullPath;
        #endregion MemberVariables
    }
}
