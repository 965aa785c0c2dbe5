/*
 * Builds the services, presenters and interaction manager by hand, opens a file named on the
 * command line if one is given, then runs the main window until it closes.
 */
using Seldenor.XmlEditor.Business;
using Seldenor.XmlEditor.Business.Concrete;
using Seldenor.XmlEditor.Model;
using Seldenor.XmlEditor.Presentation;
using Seldenor.XmlEditor.Presentation.Presenters;
using Seldenor.XmlEditor.Presentation.Views;
using System.Windows.Forms;

namespace Seldenor.XmlEditor
{
    public class Bootstrapper : IBootstrapper
    {
        public void Boot(params string[] args)
        {
            ITransformationService transformationService = new TransformationService();
            IValidationService validationService = new ValidationService();
            IDocumentService documentService = new DocumentService();
            IDocumentPresenterFactory documentFactory = new DocumentPresenterFactory(documentService);
            IInteractionManager interactionManager = new InteractionManager();

            MasterPresenter masterPresenter = new MasterPresenter(documentFactory, validationService, transformationService, interactionManager);

            // Only the first argument is used and any others are ignored. A null or empty array
            // starts the editor with no file opened.
            if (args != null && args.Length > 0)
            {
                string fileName = args[0];
                // The file is opened through the presenter before the view is created.
                masterPresenter.Open(fileName);
            }

            MasterView view = new MasterView(masterPresenter);

            // Application.Run blocks until the form closes, so Boot returns only after the window
            // is closed.
            Application.Run(view);
        }
    }
}
