/*
 * Keeps a docked label in step with one DocumentPresenter. Assigning Presenter moves the
 * PropertyChanged subscription from the old presenter to the new one and redraws. Every later
 * property change then rebuilds the whole text.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Seldenor.XmlEditor.Presentation.Presenters;

namespace Seldenor.XmlEditor.Presentation.Views
{
	/// <summary>
	/// Shows the file of a document, its schema and style sheet, and its latest validation.
	/// </summary>
	public class DocumentDetailsView : UserControl
	{
		private readonly Label details;
		private DocumentPresenter presenter;

		public DocumentDetailsView()
		{
			details = new Label();
			details.Name = "details";
			details.Dock = DockStyle.Fill;
			Controls.Add(details);
		}

		/// <summary>
		/// Null shows nothing.
		/// </summary>
		public DocumentPresenter Presenter
		{
			get { return presenter; }
			set
			{
				// Unsubscribing the old presenter first stops it from updating this view after it
				// has been replaced.
				if (presenter != null) presenter.PropertyChanged -= OnPresenterPropertyChanged;
				presenter = value;
				if (presenter != null) presenter.PropertyChanged += OnPresenterPropertyChanged;
				UpdateDetails();
			}
		}

		private void OnPresenterPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateDetails();
		}

		private void UpdateDetails()
		{
			if (presenter == null)
			{
				details.Text = string.Empty;
				return;
			}

			details.Text = string.Format("File: {0}\nSchema: {1}\nStyle: {2}\n\n{3}",
				FileOf(presenter), FileOf(presenter.Schema), FileOf(presenter.Style),
				presenter.Validation == null ? string.Empty : presenter.Validation.Message);
		}

		private static string FileOf(DocumentPresenterBase document)
		{
			if (document == null) return "none";

			// A saved file shows its full path, and an unsaved one shows its name, e.g. "a.xml
			// (not saved)". A missing schema or style shows "none".
			return document.IsPersistent ? document.FullPath : document.Name + " (not saved)";
		}
	}
}
