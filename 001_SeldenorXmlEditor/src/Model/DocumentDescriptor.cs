using System;
using System.IO;

namespace Seldenor.XmlEditor.Model
{
	/// <summary>
	/// This class contains information about the work document in the project.  
	/// Usually one would serialize this object but it isn't the case.
	/// </summary>
    public class DocumentDescriptor
    {
        /// <summary>
        /// Returns the singleton instance of the document descriptor.
        /// </summary>
        public static DocumentDescriptor Instance
        {
            // Lazy creation without a lock; two threads reading this first at the same time could
            // each build an instance.
            get
            {
                if (_instance == null)
                {
                    _instance = new DocumentDescriptor();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Private constructor for the singleton pattern implementation.
        /// </summary>
        private DocumentDescriptor()
        {
            New();
        }

        /// <summary>
        /// Returns the name of the work document.
        /// </summary>
        public String Name
        {
            get { return _name; }
            // Every setter except Text raises DocumentChanged, so one New or Open raises several
            // events in a row.
            private set { _name = value; OnDocumentChanged(); }
        }

        /// <summary>
        /// Returns the path of the work document.
        /// </summary>
        public String Path
        {
            get { return _path; }
            private set { _path = value; OnDocumentChanged(); }
        }

        /// <summary>
        /// Returns a flag indicating the document is dirty or not.
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; OnDocumentChanged(); }
        }

        /// <summary>
        /// Returns the document's text.
        /// </summary>
        public String Text
        {
            get { return _text; }
            // Setting Text raises no event and does not mark the document dirty; callers must set
            // IsDirty themselves.
            set { _text = value; }
        }

        /// <summary>
        /// Returns the currently selected schema.
        /// </summary>
        public FileDescriptor Schema { get { return _schema; } }

        /// <summary>
        /// Returns the currently selected style sheet.
        /// </summary>
        public FileDescriptor Style { get { return _style; } }

        /// <summary>
        /// Indicates if the document was previously saved.
        /// </summary>
        public Boolean IsPersistent
        {
            // A document counts as saved once it has a path; New clears the path, Open and Save
            // set it.
            get { return FullPath != String.Empty; }
        }

        /// <summary>
        /// Returns the full path of the document
        /// </summary>
        public String FullPath
        {
            // An empty path yields an empty full path instead of just the name, which IsPersistent
            // relies on.
            get { return _path == String.Empty ? String.Empty : System.IO.Path.Combine(Path, Name); }
        }

        /// <summary>
        /// Stops any information that is being used and
        /// starts with a new document.
        /// </summary>
        public void New()
        {
            // Lock so we can guarantee that the document information is being saved as one.
            lock (_lock)
            {
                // Handlers subscribed to DocumentChanged run inside the lock for each property set
                // here.
                Name = "New Document";
                Path = String.Empty;
                IsDirty = false;
                Text = String.Empty;

                // Schema and style sheet are cleared with the document, so they never carry over
                // to a new one.
                _schema.New();
                _style.New();
            }
        }

        /// <summary>
        /// Opens up the specified file and updates the information in the descriptor.
        /// </summary>
        public void Open(String fileName)
        {
            lock (_lock)
            {
                // Lock so we can guarantee that the document information is being saved as one.
                FileInfo fi = new FileInfo(fileName);

                String nuName = fi.Name;
                String nuPath = fi.Directory.FullName;
                // The file is read before any field changes, so a failed read leaves the old
                // document intact.
                String nuText = File.ReadAllText(fi.FullName);

                Boolean nuDirty = false;

                // Schema and style are cleared before the new name is set, so handlers of Name see
                // no stale schema.
                _schema.New();
                _style.New();

                Name = nuName;
                Path = nuPath;
                Text = nuText;
                IsDirty = nuDirty;
            }
        }

        /// <summary>
        /// Saves the currently open document under the specified name.
        /// </summary>
        public void Save(String fileName)
        {
            FileInfo fi;

            lock (_lock)
            {
                fi = new FileInfo(fileName);

                // The file is written before any field changes, so a failed write leaves the
                // document dirty under its old name and path.
                File.WriteAllText(fi.FullName, Text);

                Name = fi.Name;
                Path = fi.Directory.FullName;
                IsDirty = false;
            }
        }

        #region Events

        /// <summary>
        /// Raised once per property change, possibly several times for one operation.
        /// </summary>
        public event EventHandler DocumentChanged;

        private void OnDocumentChanged()
        {
            var handler = DocumentChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }
        #endregion Events

        #region MemberVariables
        /// <summary>
        /// Private member variable that holds the document name.
        /// </summary>
        private String _name;

        /// <summary>
        /// Private member variable that holds the document path.
        /// </summary>
        private String _path;

        /// <summary>
        /// Private member variable that holds the dirty state of
        /// the document.
        /// </summary>
        private Boolean _isDirty;

        /// <summary>
        /// Private member variable that holds the actual document text.
        /// </summary>
        private String _text;

        /// <summary>
        /// Private member variable that holds the document schema file descriptor.
        /// </summary>
        private FileDescriptor _schema = new FileDescriptor();

        /// <summary>
        /// Private member variable that holds the document style sheet file descriptor.
        /// </summary>
        private FileDescriptor _style = new FileDescriptor();

        /// <summary>
        /// Private member variable that holds a lock object for thread safety.
        /// </summary>
        private Object _lock = new Object();

        /// <summary>
        /// Private member variable that holds a copy of the singleton.
        /// </summary>
        private static DocumentDescriptor _instance = null;
        #endregion MemberVariables
    }
}
