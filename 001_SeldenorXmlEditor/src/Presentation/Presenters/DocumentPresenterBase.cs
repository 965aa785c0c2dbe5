using System.ComponentModel;
using Seldenor.XmlEditor.Business;
using Seldenor.XmlEditor.Model;

namespace Seldenor.XmlEditor.Presentation.Presenters
{
    /// <summary>
    /// Presents one file in the editor: its name, place, text and dirty state. Changes of the
    /// model are raised as PropertyChanged with the property's name.
    /// </summary>
    public abstract class DocumentPresenterBase : INotifyPropertyChanged
    {
        protected readonly IDocumentService documentService;

        protected DocumentPresenterBase(DocumentBase model, IDocumentService documentService)
        {
            Model = model;
            this.documentService = documentService;
            model.NameChanged += delegate { OnPropertyChanged("Name"); };
            model.PathChanged += delegate { OnPropertyChanged("FullPath"); };
            model.DirtyChanged += delegate { OnPropertyChanged("IsDirty"); };
        }

        public DocumentBase Model { get; private set; }

        public string Name
        {
            get { return Model.Name; }
        }

        public string FullPath
        {
            get { return Model.FullPath; }
        }

        public bool IsPersistent
        {
            get { return Model.IsPersistent; }
        }

        public bool IsDirty
        {
            get { return Model.IsDirty; }
        }

        /// <summary>
        /// Setting the text is an edit: it marks the document dirty.
        /// </summary>
        public string Text
        {
            get { return Model.Text; }
            set
            {
                if (value == Model.Text) return;

                Model.Text = value;
                Model.IsDirty = true;
                OnPropertyChanged("Text");
            }
        }

        public void Save(string fileName)
        {
            documentService.Save(Model, fileName);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
