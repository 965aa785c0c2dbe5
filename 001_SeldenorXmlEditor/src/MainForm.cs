/*
 * Serves as the window of an XML editor. It builds the menus, toolbar, two tabs and validation
 * panel, then passes menu, toolbar and drag-and-drop commands either to a MainController or to the
 * embedded XmlTextEditor. In the constructor it subscribes to the controller's new, open, validate
 * and transform events and to change events of the document, its Schema and its Style, and
 * refreshes the title, status bar, path boxes and editor text when they fire. Edits flow back by
 * copying the editor text into the controller's document and marking it dirty. Menu and toolbar
 * enabled states are recomputed on every application idle pass.
 */
using Seldenor.XmlEditor.Validation;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Seldenor.XmlEditor
{
    public class MainForm : Form
    {
        /// <summary>
        /// Despite its name, this item is labelled "Remove schema" and runs ClearSchema, the same
        /// handler as the toolbar's remove-schema button.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem validateToolStripMenuItem;
        /// <summary>
        /// Backing field for Controller, assigned once in CreateController; OnDragDrop reads it
        /// directly instead of going through the property.
        /// </summary>
        private MainController _controller;

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose( bool disposing )
        {
            // The container owns the tooltip and context menu created with it in
            // InitializeComponent, so disposing it releases them.
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MainForm ) );
            this._menu = new System.Windows.Forms.MenuStrip();
            this._mFile = new System.Windows.Forms.ToolStripMenuItem();
            this._mNuovo = new System.Windows.Forms.ToolStripMenuItem();
            this._mApri = new System.Windows.Forms.ToolStripMenuItem();
            this._mSalva = new System.Windows.Forms.ToolStripMenuItem();
            this._mSalvaConNome = new System.Windows.Forms.ToolStripMenuItem();
            this._mSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._mEsci = new System.Windows.Forms.ToolStripMenuItem();
            this._mModifica = new System.Windows.Forms.ToolStripMenuItem();
            this._mAnnulla = new System.Windows.Forms.ToolStripMenuItem();
            this._mRipeti = new System.Windows.Forms.ToolStripMenuItem();
            this._mSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._mTaglia = new System.Windows.Forms.ToolStripMenuItem();
            this._mCopia = new System.Windows.Forms.ToolStripMenuItem();
            this._mIncolla = new System.Windows.Forms.ToolStripMenuItem();
            this._mSep3 = new System.Windows.Forms.ToolStripSeparator();
            this._mSelezionaTutto = new System.Windows.Forms.ToolStripMenuItem();
            this._mXml = new System.Windows.Forms.ToolStripMenuItem();
            this._mApriSchema = new System.Windows.Forms.ToolStripMenuItem();
            this.validateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._status = new System.Windows.Forms.StatusStrip();
            this._sFileName = new System.Windows.Forms.ToolStripStatusLabel();
            this._tools = new System.Windows.Forms.ToolStrip();
            this._tNuovo = new System.Windows.Forms.ToolStripButton();
            this._tApri = new System.Windows.Forms.ToolStripButton();
            this._tSalva = new System.Windows.Forms.ToolStripButton();
            this._tSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._tAnnulla = new System.Windows.Forms.ToolStripButton();
            this._tRipeti = new System.Windows.Forms.ToolStripButton();
            this._tSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._tTaglia = new System.Windows.Forms.ToolStripButton();
            this._tCopia = new System.Windows.Forms.ToolStripButton();
            this._tIncolla = new System.Windows.Forms.ToolStripButton();
            this._tSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this._tXsdSchema = new System.Windows.Forms.ToolStripTextBox();
            this._tOpenSchema = new System.Windows.Forms.ToolStripButton();
            this._tClearSchema = new System.Windows.Forms.ToolStripButton();
            this._toolTip = new System.Windows.Forms.ToolTip( this.components );
            this.panel1 = new System.Windows.Forms.Panel();
            this._lXmlValidatorText = new System.Windows.Forms.Label();
            this._lXmlValidatorIcon = new System.Windows.Forms.Label();
            this._contextMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
            this._cmCut = new System.Windows.Forms.ToolStripMenuItem();
            this._cmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this._cmPaste = new System.Windows.Forms.ToolStripMenuItem();
            this._tabs = new System.Windows.Forms.TabControl();
            this._tabDocument = new System.Windows.Forms.TabPage();
            this._xmlTextEditor = new Seldenor.XmlEditor.XmlTextEditor();
            this._tabXSLT = new System.Windows.Forms.TabPage();
            this._browser = new System.Windows.Forms.WebBrowser();
            this._toolsXSLT = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this._tXSLTFile = new System.Windows.Forms.ToolStripTextBox();
            this._tOpenXSLT = new System.Windows.Forms.ToolStripButton();
            this._menu.SuspendLayout();
            this._status.SuspendLayout();
            this._tools.SuspendLayout();
            this.panel1.SuspendLayout();
            this._contextMenu.SuspendLayout();
            this._tabs.SuspendLayout();
            this._tabDocument.SuspendLayout();
            this._tabXSLT.SuspendLayout();
            this._toolsXSLT.SuspendLayout();
            this.SuspendLayout();
            // 
            // _menu
            // 
            this._menu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this._mFile,
            this._mModifica,
            this._mXml} );
            this._menu.Location = new System.Drawing.Point( 0, 0 );
            this._menu.Name = "_menu";
            this._menu.Size = new System.Drawing.Size( 798, 24 );
            this._menu.TabIndex = 0;
            this._menu.Text = "menuStrip1";
            // 
            // _mFile
            // 
            this._mFile.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this._mNuovo,
            this._mApri,
            this._mSalva,
            this._mSalvaConNome,
            this._mSep1,
            this._mEsci} );
            this._mFile.Name = "_mFile";
            this._mFile.Size = new System.Drawing.Size( 37, 20 );
            this._mFile.Text = "File";
            // 
            // _mNuovo
            // 
            this._mNuovo.Image = global::Seldenor.XmlEditor.Properties.Resources.New;
            this._mNuovo.Name = "_mNuovo";
            this._mNuovo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this._mNuovo.Size = new System.Drawing.Size( 165, 22 );
            this._mNuovo.Text = "&New";
            this._mNuovo.Click += new System.EventHandler( this.New );
            // 
            // _mApri
            // 
            this._mApri.Image = global::Seldenor.XmlEditor.Properties.Resources.Open;
            this._mApri.Name = "_mApri";
            this._mApri.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this._mApri.Size = new System.Drawing.Size( 165, 22 );
            this._mApri.Text = "&Open...";
            this._mApri.Click += new System.EventHandler( this.Open );
            // 
            // _mSalva
            // 
            this._mSalva.Image = global::Seldenor.XmlEditor.Properties.Resources.Save;
            this._mSalva.Name = "_mSalva";
            this._mSalva.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this._mSalva.Size = new System.Drawing.Size( 165, 22 );
            this._mSalva.Text = "&Save";
            this._mSalva.Click += new System.EventHandler( this.Save );
            // 
            // _mSalvaConNome
            // 
            this._mSalvaConNome.Name = "_mSalvaConNome";
            this._mSalvaConNome.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this._mSalvaConNome.Size = new System.Drawing.Size( 165, 22 );
            this._mSalvaConNome.Text = "Save as...";
            this._mSalvaConNome.Click += new System.EventHandler( this.SaveAs );
            // 
            // _mSep1
            // 
            this._mSep1.Name = "_mSep1";
            this._mSep1.Size = new System.Drawing.Size( 162, 6 );
            // 
            // _mEsci
            // 
            this._mEsci.Image = global::Seldenor.XmlEditor.Properties.Resources.Exit;
            this._mEsci.Name = "_mEsci";
            this._mEsci.Size = new System.Drawing.Size( 165, 22 );
            this._mEsci.Text = "Exit";
            this._mEsci.Click += new System.EventHandler( this.Exit );
            // 
            // _mModifica
            // 
            this._mModifica.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this._mAnnulla,
            this._mRipeti,
            this._mSep2,
            this._mTaglia,
            this._mCopia,
            this._mIncolla,
            this._mSep3,
            this._mSelezionaTutto} );
            this._mModifica.Name = "_mModifica";
            this._mModifica.Size = new System.Drawing.Size( 39, 20 );
            this._mModifica.Text = "Edit";
            // 
            // _mAnnulla
            // 
            this._mAnnulla.Image = global::Seldenor.XmlEditor.Properties.Resources.Undo;
            this._mAnnulla.Name = "_mAnnulla";
            this._mAnnulla.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this._mAnnulla.Size = new System.Drawing.Size( 164, 22 );
            this._mAnnulla.Text = "Undo";
            this._mAnnulla.Click += new System.EventHandler( this.Undo );
            // 
            // _mRipeti
            // 
            this._mRipeti.Image = global::Seldenor.XmlEditor.Properties.Resources.Redo;
            this._mRipeti.Name = "_mRipeti";
            this._mRipeti.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this._mRipeti.Size = new System.Drawing.Size( 164, 22 );
            this._mRipeti.Text = "Redo";
            this._mRipeti.Click += new System.EventHandler( this.Redo );
            // 
            // _mSep2
            // 
            this._mSep2.Name = "_mSep2";
            this._mSep2.Size = new System.Drawing.Size( 161, 6 );
            // 
            // _mTaglia
            // 
            this._mTaglia.Image = global::Seldenor.XmlEditor.Properties.Resources.Cut;
            this._mTaglia.Name = "_mTaglia";
            this._mTaglia.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this._mTaglia.Size = new System.Drawing.Size( 164, 22 );
            this._mTaglia.Text = "Cut";
            this._mTaglia.Click += new System.EventHandler( this.Cut );
            // 
            // _mCopia
            // 
            this._mCopia.Image = global::Seldenor.XmlEditor.Properties.Resources.Copy;
            this._mCopia.Name = "_mCopia";
            this._mCopia.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this._mCopia.Size = new System.Drawing.Size( 164, 22 );
            this._mCopia.Text = "Copy";
            this._mCopia.Click += new System.EventHandler( this.Copy );
            // 
            // _mIncolla
            // 
            this._mIncolla.Image = global::Seldenor.XmlEditor.Properties.Resources.Paste;
            this._mIncolla.Name = "_mIncolla";
            this._mIncolla.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this._mIncolla.Size = new System.Drawing.Size( 164, 22 );
            this._mIncolla.Text = "Paste";
            this._mIncolla.Click += new System.EventHandler( this.Paste );
            // 
            // _mSep3
            // 
            this._mSep3.Name = "_mSep3";
            this._mSep3.Size = new System.Drawing.Size( 161, 6 );
            // 
            // _mSelezionaTutto
            // 
            this._mSelezionaTutto.Name = "_mSelezionaTutto";
            this._mSelezionaTutto.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this._mSelezionaTutto.Size = new System.Drawing.Size( 164, 22 );
            this._mSelezionaTutto.Text = "Selec&t all";
            this._mSelezionaTutto.Click += new System.EventHandler( this.SelectAll );
            // 
            // _mXml
            // 
            this._mXml.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this._mApriSchema,
            this.validateToolStripMenuItem} );
            this._mXml.Name = "_mXml";
            this._mXml.Size = new System.Drawing.Size( 37, 20 );
            this._mXml.Text = "Xml";
            // 
            // _mApriSchema
            // 
            this._mApriSchema.Image = global::Seldenor.XmlEditor.Properties.Resources.OpenXSD;
            this._mApriSchema.Name = "_mApriSchema";
            this._mApriSchema.Size = new System.Drawing.Size( 184, 22 );
            this._mApriSchema.Text = "Select XSD schema...";
            this._mApriSchema.Click += new System.EventHandler( this.LoadSchema );
            // 
            // validateToolStripMenuItem
            // 
            this.validateToolStripMenuItem.Image = global::Seldenor.XmlEditor.Properties.Resources.ClearXSD;
            this.validateToolStripMenuItem.Name = "validateToolStripMenuItem";
            this.validateToolStripMenuItem.Size = new System.Drawing.Size( 184, 22 );
            this.validateToolStripMenuItem.Text = "Remove schema";
            this.validateToolStripMenuItem.Click += new System.EventHandler( this.ClearSchema );
            // 
            // _status
            // 
            this._status.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this._sFileName} );
            this._status.Location = new System.Drawing.Point( 0, 443 );
            this._status.Name = "_status";
            this._status.ShowItemToolTips = true;
            this._status.Size = new System.Drawing.Size( 798, 22 );
            this._status.TabIndex = 1;
            this._status.Text = "statusStrip1";
            // 
            // _sFileName
            // 
            this._sFileName.AutoToolTip = true;
            this._sFileName.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this._sFileName.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this._sFileName.Name = "_sFileName";
            this._sFileName.Size = new System.Drawing.Size( 783, 17 );
            this._sFileName.Spring = true;
            this._sFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tools
            // 
            this._tools.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this._tNuovo,
            this._tApri,
            this._tSalva,
            this._tSep1,
            this._tAnnulla,
            this._tRipeti,
            this._tSep2,
            this._tTaglia,
            this._tCopia,
            this._tIncolla,
            this._tSep3,
            this.toolStripLabel1,
            this._tXsdSchema,
            this._tOpenSchema,
            this._tClearSchema} );
            this._tools.Location = new System.Drawing.Point( 0, 24 );
            this._tools.Name = "_tools";
            this._tools.Size = new System.Drawing.Size( 798, 25 );
            this._tools.TabIndex = 2;
            this._tools.Text = "toolStrip1";
            // 
            // _tNuovo
            // 
            this._tNuovo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tNuovo.Image = global::Seldenor.XmlEditor.Properties.Resources.New;
            this._tNuovo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tNuovo.Name = "_tNuovo";
            this._tNuovo.Size = new System.Drawing.Size( 23, 22 );
            this._tNuovo.Text = "New document";
            this._tNuovo.Click += new System.EventHandler( this.New );
            // 
            // _tApri
            // 
            this._tApri.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tApri.Image = global::Seldenor.XmlEditor.Properties.Resources.Open;
            this._tApri.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tApri.Name = "_tApri";
            this._tApri.Size = new System.Drawing.Size( 23, 22 );
            this._tApri.Text = "Open document";
            this._tApri.Click += new System.EventHandler( this.Open );
            // 
            // _tSalva
            // 
            this._tSalva.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tSalva.Image = global::Seldenor.XmlEditor.Properties.Resources.Save;
            this._tSalva.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tSalva.Name = "_tSalva";
            this._tSalva.Size = new System.Drawing.Size( 23, 22 );
            this._tSalva.Text = "Save document";
            this._tSalva.Click += new System.EventHandler( this.Save );
            // 
            // _tSep1
            // 
            this._tSep1.Name = "_tSep1";
            this._tSep1.Size = new System.Drawing.Size( 6, 25 );
            // 
            // _tAnnulla
            // 
            this._tAnnulla.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tAnnulla.Image = global::Seldenor.XmlEditor.Properties.Resources.Undo;
            this._tAnnulla.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tAnnulla.Name = "_tAnnulla";
            this._tAnnulla.Size = new System.Drawing.Size( 23, 22 );
            this._tAnnulla.Text = "Undo";
            this._tAnnulla.Click += new System.EventHandler( this.Undo );
            // 
            // _tRipeti
            // 
            this._tRipeti.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tRipeti.Image = global::Seldenor.XmlEditor.Properties.Resources.Redo;
            this._tRipeti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tRipeti.Name = "_tRipeti";
            this._tRipeti.Size = new System.Drawing.Size( 23, 22 );
            this._tRipeti.Text = "Redo";
            this._tRipeti.Click += new System.EventHandler( this.Redo );
            // 
            // _tSep2
            // 
            this._tSep2.Name = "_tSep2";
            this._tSep2.Size = new System.Drawing.Size( 6, 25 );
            // 
            // _tTaglia
            // 
            this._tTaglia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tTaglia.Image = global::Seldenor.XmlEditor.Properties.Resources.Cut;
            this._tTaglia.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tTaglia.Name = "_tTaglia";
            this._tTaglia.Size = new System.Drawing.Size( 23, 22 );
            this._tTaglia.Text = "Cut";
            this._tTaglia.Click += new System.EventHandler( this.Cut );
            // 
            // _tCopia
            // 
            this._tCopia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tCopia.Image = global::Seldenor.XmlEditor.Properties.Resources.Copy;
            this._tCopia.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tCopia.Name = "_tCopia";
            this._tCopia.Size = new System.Drawing.Size( 23, 22 );
            this._tCopia.Text = "Copy";
            this._tCopia.Click += new System.EventHandler( this.Copy );
            // 
            // _tIncolla
            // 
            this._tIncolla.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tIncolla.Image = global::Seldenor.XmlEditor.Properties.Resources.Paste;
            this._tIncolla.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tIncolla.Name = "_tIncolla";
            this._tIncolla.Size = new System.Drawing.Size( 23, 22 );
            this._tIncolla.Text = "Paste";
            this._tIncolla.Click += new System.EventHandler( this.Paste );
            // 
            // _tSep3
            // 
            this._tSep3.Name = "_tSep3";
            this._tSep3.Size = new System.Drawing.Size( 6, 25 );
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size( 72, 22 );
            this.toolStripLabel1.Text = "XSD Schema:";
            // 
            // _tXsdSchema
            // 
            this._tXsdSchema.BackColor = System.Drawing.Color.White;
            this._tXsdSchema.Name = "_tXsdSchema";
            this._tXsdSchema.ReadOnly = true;
            this._tXsdSchema.Size = new System.Drawing.Size( 300, 25 );
            // 
            // _tOpenSchema
            // 
            this._tOpenSchema.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tOpenSchema.Image = global::Seldenor.XmlEditor.Properties.Resources.OpenXSD;
            this._tOpenSchema.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tOpenSchema.Name = "_tOpenSchema";
            this._tOpenSchema.Size = new System.Drawing.Size( 23, 22 );
            this._tOpenSchema.Text = "Open XSD Schema";
            this._tOpenSchema.Click += new System.EventHandler( this.LoadSchema );
            // 
            // _tClearSchema
            // 
            this._tClearSchema.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tClearSchema.Image = global::Seldenor.XmlEditor.Properties.Resources.ClearXSD;
            this._tClearSchema.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tClearSchema.Name = "_tClearSchema";
            this._tClearSchema.Size = new System.Drawing.Size( 23, 22 );
            this._tClearSchema.Text = "Remove schema";
            this._tClearSchema.Click += new System.EventHandler( this.ClearSchema );
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add( this._lXmlValidatorText );
            this.panel1.Controls.Add( this._lXmlValidatorIcon );
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point( 0, 393 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 798, 50 );
            this.panel1.TabIndex = 4;
            // 
            // _lXmlValidatorText
            // 
            this._lXmlValidatorText.AllowDrop = true;
            this._lXmlValidatorText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lXmlValidatorText.Font = new System.Drawing.Font( "Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this._lXmlValidatorText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._lXmlValidatorText.Location = new System.Drawing.Point( 34, 5 );
            this._lXmlValidatorText.Name = "_lXmlValidatorText";
            this._lXmlValidatorText.Size = new System.Drawing.Size( 761, 39 );
            this._lXmlValidatorText.TabIndex = 1;
            this._lXmlValidatorText.Text = "Root element is missing.";
            this._lXmlValidatorText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._lXmlValidatorText.DragDrop += new System.Windows.Forms.DragEventHandler( this.OnDragDrop );
            this._lXmlValidatorText.DragEnter += new System.Windows.Forms.DragEventHandler( this.OnDragEnter );
            // 
            // _lXmlValidatorIcon
            // 
            this._lXmlValidatorIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this._lXmlValidatorIcon.Image = ((System.Drawing.Image)(resources.GetObject( "_lXmlValidatorIcon.Image" )));
            this._lXmlValidatorIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._lXmlValidatorIcon.Location = new System.Drawing.Point( 11, 5 );
            this._lXmlValidatorIcon.Name = "_lXmlValidatorIcon";
            this._lXmlValidatorIcon.Size = new System.Drawing.Size( 23, 39 );
            this._lXmlValidatorIcon.TabIndex = 0;
            // 
            // _contextMenu
            // 
            this._contextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this._cmCut,
            this._cmCopy,
            this._cmPaste} );
            this._contextMenu.Name = "_contextMenu";
            this._contextMenu.Size = new System.Drawing.Size( 109, 70 );
            // 
            // _cmCut
            // 
            this._cmCut.Image = global::Seldenor.XmlEditor.Properties.Resources.Cut;
            this._cmCut.Name = "_cmCut";
            this._cmCut.Size = new System.Drawing.Size( 108, 22 );
            this._cmCut.Text = "Cut";
            this._cmCut.Click += new System.EventHandler( this.Cut );
            // 
            // _cmCopy
            // 
            this._cmCopy.Image = global::Seldenor.XmlEditor.Properties.Resources.Copy;
            this._cmCopy.Name = "_cmCopy";
            this._cmCopy.Size = new System.Drawing.Size( 108, 22 );
            this._cmCopy.Text = "Copy";
            this._cmCopy.Click += new System.EventHandler( this.Copy );
            // 
            // _cmPaste
            // 
            this._cmPaste.Image = global::Seldenor.XmlEditor.Properties.Resources.Paste;
            this._cmPaste.Name = "_cmPaste";
            this._cmPaste.Size = new System.Drawing.Size( 108, 22 );
            this._cmPaste.Text = "Paste";
            this._cmPaste.Click += new System.EventHandler( this.Paste );
            // 
            // _tabs
            // 
            this._tabs.AllowDrop = true;
            this._tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._tabs.Controls.Add( this._tabDocument );
            this._tabs.Controls.Add( this._tabXSLT );
            this._tabs.Location = new System.Drawing.Point( 0, 52 );
            this._tabs.Name = "_tabs";
            this._tabs.SelectedIndex = 0;
            this._tabs.Size = new System.Drawing.Size( 798, 340 );
            this._tabs.TabIndex = 5;
            this._tabs.DragDrop += new System.Windows.Forms.DragEventHandler( this.OnDragDrop );
            this._tabs.DragEnter += new System.Windows.Forms.DragEventHandler( this.OnDragEnter );
            this._tabs.SelectedIndexChanged += new System.EventHandler( this.OnTabChanged );
            // 
            // _tabDocument
            // 
            this._tabDocument.Controls.Add( this._xmlTextEditor );
            this._tabDocument.Location = new System.Drawing.Point( 4, 22 );
            this._tabDocument.Name = "_tabDocument";
            this._tabDocument.Padding = new System.Windows.Forms.Padding( 3 );
            this._tabDocument.Size = new System.Drawing.Size( 790, 314 );
            this._tabDocument.TabIndex = 0;
            this._tabDocument.Text = "Document";
            this._tabDocument.UseVisualStyleBackColor = true;
            // 
            // _xmlTextEditor
            // 
            this._xmlTextEditor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._xmlTextEditor.ContextMenuStrip = this._contextMenu;
            this._xmlTextEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this._xmlTextEditor.IndentStyle = ICSharpCode.TextEditor.Document.IndentStyle.Auto;
            this._xmlTextEditor.IsIconBarVisible = false;
            this._xmlTextEditor.Location = new System.Drawing.Point( 3, 3 );
            this._xmlTextEditor.Name = "_xmlTextEditor";
            this._xmlTextEditor.ShowInvalidLines = false;
            this._xmlTextEditor.Size = new System.Drawing.Size( 784, 308 );
            this._xmlTextEditor.TabIndent = 3;
            this._xmlTextEditor.TabIndex = 4;
            this._xmlTextEditor.UseAntiAliasFont = true;
            this._xmlTextEditor.DragDrop += new System.Windows.Forms.DragEventHandler( this.OnDragDrop );
            this._xmlTextEditor.DragEnter += new System.Windows.Forms.DragEventHandler( this.OnDragEnter );
            // 
            // _tabXSLT
            // 
            this._tabXSLT.Controls.Add( this._browser );
            this._tabXSLT.Controls.Add( this._toolsXSLT );
            this._tabXSLT.Location = new System.Drawing.Point( 4, 22 );
            this._tabXSLT.Name = "_tabXSLT";
            this._tabXSLT.Padding = new System.Windows.Forms.Padding( 3 );
            this._tabXSLT.Size = new System.Drawing.Size( 790, 314 );
            this._tabXSLT.TabIndex = 1;
            this._tabXSLT.Text = "XSLT";
            this._tabXSLT.UseVisualStyleBackColor = true;
            // 
            // _browser
            // 
            this._browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this._browser.Location = new System.Drawing.Point( 3, 28 );
            this._browser.MinimumSize = new System.Drawing.Size( 20, 20 );
            this._browser.Name = "_browser";
            this._browser.Size = new System.Drawing.Size( 784, 283 );
            this._browser.TabIndex = 1;
            // 
            // _toolsXSLT
            // 
            this._toolsXSLT.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this._tXSLTFile,
            this._tOpenXSLT} );
            this._toolsXSLT.Location = new System.Drawing.Point( 3, 3 );
            this._toolsXSLT.Name = "_toolsXSLT";
            this._toolsXSLT.Size = new System.Drawing.Size( 784, 25 );
            this._toolsXSLT.TabIndex = 0;
            this._toolsXSLT.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size( 53, 22 );
            this.toolStripLabel2.Text = "XSLT File:";
            // 
            // _tXSLTFile
            // 
            this._tXSLTFile.BackColor = System.Drawing.Color.White;
            this._tXSLTFile.Name = "_tXSLTFile";
            this._tXSLTFile.ReadOnly = true;
            this._tXSLTFile.Size = new System.Drawing.Size( 500, 25 );
            // 
            // _tOpenXSLT
            // 
            this._tOpenXSLT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tOpenXSLT.Image = global::Seldenor.XmlEditor.Properties.Resources.OpenXSLT;
            this._tOpenXSLT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tOpenXSLT.Name = "_tOpenXSLT";
            this._tOpenXSLT.Size = new System.Drawing.Size( 23, 22 );
            this._tOpenXSLT.Click += new System.EventHandler( this.OpenXSLT );
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 798, 465 );
            this.Controls.Add( this._tabs );
            this.Controls.Add( this.panel1 );
            this.Controls.Add( this._tools );
            this.Controls.Add( this._status );
            this.Controls.Add( this._menu );
            this.Icon = ((System.Drawing.Icon)(resources.GetObject( "$this.Icon" )));
            this.MainMenuStrip = this._menu;
            this.Name = "MainForm";
            this.Text = "Seldenor\'s Xml Editor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.OnClosing );
            this._menu.ResumeLayout( false );
            this._menu.PerformLayout();
            this._status.ResumeLayout( false );
            this._status.PerformLayout();
            this._tools.ResumeLayout( false );
            this._tools.PerformLayout();
            this.panel1.ResumeLayout( false );
            this._contextMenu.ResumeLayout( false );
            this._tabs.ResumeLayout( false );
            this._tabDocument.ResumeLayout( false );
            this._tabXSLT.ResumeLayout( false );
            this._tabXSLT.PerformLayout();
            this._toolsXSLT.ResumeLayout( false );
            this._toolsXSLT.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip _menu;
        private System.Windows.Forms.StatusStrip _status;
        private System.Windows.Forms.ToolStrip _tools;
        private System.Windows.Forms.ToolStripMenuItem _mFile;
        private System.Windows.Forms.ToolStripMenuItem _mNuovo;
        private System.Windows.Forms.ToolStripMenuItem _mApri;
        private System.Windows.Forms.ToolStripMenuItem _mSalva;
        private System.Windows.Forms.ToolStripMenuItem _mSalvaConNome;
        private System.Windows.Forms.ToolStripSeparator _mSep1;
        private System.Windows.Forms.ToolStripMenuItem _mEsci;
        private System.Windows.Forms.ToolStripMenuItem _mModifica;
        private System.Windows.Forms.ToolStripMenuItem _mAnnulla;
        private System.Windows.Forms.ToolStripMenuItem _mRipeti;
        private System.Windows.Forms.ToolStripSeparator _mSep2;
        private System.Windows.Forms.ToolStripMenuItem _mTaglia;
        private System.Windows.Forms.ToolStripMenuItem _mCopia;
        private System.Windows.Forms.ToolStripMenuItem _mIncolla;
        private System.Windows.Forms.ToolStripSeparator _mSep3;
        private System.Windows.Forms.ToolStripMenuItem _mSelezionaTutto;
        private System.Windows.Forms.ToolStripButton _tNuovo;
        private System.Windows.Forms.ToolStripButton _tApri;
        private System.Windows.Forms.ToolStripButton _tSalva;
        private System.Windows.Forms.ToolStripSeparator _tSep1;
        private System.Windows.Forms.ToolStripButton _tAnnulla;
        private System.Windows.Forms.ToolStripButton _tRipeti;
        private System.Windows.Forms.ToolStripSeparator _tSep2;
        private System.Windows.Forms.ToolStripStatusLabel _sFileName;
        private System.Windows.Forms.ToolStripMenuItem _mXml;
        private System.Windows.Forms.ToolStripMenuItem _mApriSchema;
        private System.Windows.Forms.ToolStripButton _tClearSchema;
        private System.Windows.Forms.ToolStripButton _tTaglia;
        private System.Windows.Forms.ToolStripButton _tCopia;
        private System.Windows.Forms.ToolStripButton _tIncolla;
        private System.Windows.Forms.ToolStripSeparator _tSep3;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label _lXmlValidatorIcon;
        private System.Windows.Forms.Label _lXmlValidatorText;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox _tXsdSchema;
        private System.Windows.Forms.ToolStripButton _tOpenSchema;
        private System.Windows.Forms.ContextMenuStrip _contextMenu;
        private System.Windows.Forms.ToolStripMenuItem _cmCut;
        private System.Windows.Forms.ToolStripMenuItem _cmCopy;
        private System.Windows.Forms.ToolStripMenuItem _cmPaste;
        private System.Windows.Forms.TabControl _tabs;
        private System.Windows.Forms.TabPage _tabDocument;
        private XmlTextEditor _xmlTextEditor;
        private System.Windows.Forms.TabPage _tabXSLT;
        private System.Windows.Forms.ToolStrip _toolsXSLT;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox _tXSLTFile;
        private System.Windows.Forms.ToolStripButton _tOpenXSLT;
        private System.Windows.Forms.WebBrowser _browser;

        /// <summary>
        /// Create a new MainForm.
        /// </summary>
        /// <param name="controller">Controller.</param>
        public MainForm( MainController controller )
        {
            // Controls must exist before CreateController subscribes and ReloadDocument writes
            // into the editor; ReloadDocument then shows the controller's initial document and
            // runs the first validation.
            this.InitializeComponent();
            this.CreateController( controller );
            this.ReloadDocument( null, EventArgs.Empty );
            // Refreshing on each idle pass keeps undo, redo, cut, copy and paste states in step
            // with the selection and clipboard without hooking each of their events.
            Application.Idle += this.OnIdle;
        }

        #region Controller

        /// <summary>
        /// The setter is private, so only CreateController, called from the constructor, assigns
        /// the controller.
        /// </summary>
        public MainController Controller
        {
            get { return this._controller; }
            private set { this._controller = value; }
        }

        /// <summary>
        /// New and Open both route to ReloadDocument and refresh the whole view, while changes to
        /// the document, its Schema or its Style only refresh the title, menus and the schema and
        /// XSLT path boxes.
        /// </summary>
        private void CreateController( MainController controller )
        {
            this.Controller = controller;
            this.Controller.NewDocument += this.ReloadDocument;
            this.Controller.OpenDocument += this.ReloadDocument;
            this.Controller.ValidateDocument += this.OnValidateDocument;
            this.Controller.TransformDocument += this.OnTransformDocument;
            this.Controller.Document.DocumentChanged += this.OnDocumentPropertyChanged;
            this.Controller.Document.Schema.Changed += this.OnDocumentPropertyChanged;
            this.Controller.Document.Style.Changed += this.OnDocumentPropertyChanged;
        }

        /// <summary>
        /// The editor's change handler is detached while its text is replaced, so loading a
        /// document neither marks it dirty nor writes the text straight back into it; the handler
        /// is reattached only after validation.
        /// </summary>
        private void ReloadDocument( object sender, EventArgs e )
        {
            this._xmlTextEditor.Document.DocumentChanged -= this.OnDocumentChanged;
            this.OnDocumentPropertyChanged( sender, e );
            this._xmlTextEditor.Text = this.Controller.Document.Text;
            this._xmlTextEditor.Refresh();
            // Validation runs on the freshly loaded text so the bottom panel describes the new
            // document rather than the previous one.
            this.Controller.Validate();
            this._xmlTextEditor.Document.DocumentChanged += this.OnDocumentChanged;
            // Blanking the browser drops the transformation output of the previous document.
            this._browser.Navigate( "about:blank" );
        }

        private void OnDocumentPropertyChanged( object sender, EventArgs e )
        {
            this.UpdateWindowTitle();
            this.UpdateMenus();
            this._tXsdSchema.Text = this.Controller.Document.Schema.FullPath;
            this._tXSLTFile.Text = this.Controller.Document.Style.FullPath;
        }

        /// <summary>
        /// Every edit sets IsDirty and copies the whole editor text into the document, so while
        /// this handler is attached the document text mirrors the editor.
        /// </summary>
        private void OnDocumentChanged( object sender, ICSharpCode.TextEditor.Document.DocumentEventArgs e )
        {
            this.Controller.Document.IsDirty = true;
            this.Controller.Document.Text = this._xmlTextEditor.Text;
        }

        /// <summary>
        /// Title is "[name]" followed by "*" when dirty, e.g. "[a.xml]* - Seldenor's Xml Editor". An
        /// empty Path means the document was never saved, and the status bar says so instead of
        /// showing a path.
        /// </summary>
        private void UpdateWindowTitle()
        {
            this.Text = string.Format( "[{0}]{1} - Seldenor's Xml Editor", this.Controller.Document.Name, this.Controller.Document.IsDirty ? "*" : string.Empty );
            // Only an exactly empty Path takes this branch; any other value, null included, goes
            // to the else branch and is written to the status label as it is.
            if ( this.Controller.Document.Path == string.Empty )
            {
                this._sFileName.Text = "The document has not yet been saved.";
            }
            else
            {
                this._sFileName.Text = this.Controller.Document.Path;
            }
        }

        /// <summary>
        /// The menu, toolbar and context menu each have their own item for the same action, so each
        /// one queries the editor; Select All exists only in the menu.
        /// </summary>
        private void UpdateMenus()
        {
            this._mAnnulla.Enabled = this._xmlTextEditor.CanUndo();
            this._mRipeti.Enabled = this._xmlTextEditor.CanRedo();
            this._mTaglia.Enabled = this._xmlTextEditor.CanCut();
            this._mCopia.Enabled = this._xmlTextEditor.CanCopy();
            this._mIncolla.Enabled = this._xmlTextEditor.CanPaste();
            this._tAnnulla.Enabled = this._xmlTextEditor.CanUndo();
            this._tRipeti.Enabled = this._xmlTextEditor.CanRedo();
            this._tTaglia.Enabled = this._xmlTextEditor.CanCut();
            this._tCopia.Enabled = this._xmlTextEditor.CanCopy();
            this._tIncolla.Enabled = this._xmlTextEditor.CanPaste();
            this._mSelezionaTutto.Enabled = this._xmlTextEditor.CanSelectAll();
            this._cmCut.Enabled = this._xmlTextEditor.CanCut();
            this._cmCopy.Enabled = this._xmlTextEditor.CanCopy();
            this._cmPaste.Enabled = this._xmlTextEditor.CanPaste();
        }

        #endregion

        #region File menu

        private void New( object sender, EventArgs e )
        {
            this.Controller.New();
        }

        private void Open( object sender, EventArgs e )
        {
            this.Controller.Open();
        }

        private void Save( object sender, EventArgs e )
        {
            this.Controller.Save();
        }

        private void SaveAs( object sender, EventArgs e )
        {
            this.Controller.SaveAs();
        }

        private void LoadSchema( object sender, EventArgs e )
        {
            this.Controller.LoadSchema();
        }

        /// <summary>
        /// Resetting the schema calls the document's Schema object directly rather than a
        /// controller method; the path box is refreshed through the Schema.Changed subscription
        /// made in CreateController.
        /// </summary>
        private void ClearSchema( object sender, EventArgs e )
        {
            this.Controller.Document.Schema.New();
        }

        /// <summary>
        /// Any tab switch, to either tab, asks the controller to transform; a result comes back
        /// through TransformDocument and is loaded in the browser.
        /// </summary>
        private void OnTabChanged( object sender, EventArgs e )
        {
            this.Controller.Transform();
        }

        /// <summary>
        /// Picking a style goes through the controller; its path reaches the XSLT box through the
        /// Style.Changed subscription.
        /// </summary>
        private void OpenXSLT( object sender, EventArgs e )
        {
            this.Controller.LoadStyle();
        }

        #endregion

        #region Edit menu

        private void Undo( object sender, EventArgs e )
        {
            this._xmlTextEditor.Undo();
        }

        private void Redo( object sender, EventArgs e )
        {
            this._xmlTextEditor.Redo();
        }

        private void Cut( object sender, EventArgs e )
        {
            this._xmlTextEditor.Cut();
        }

        private void Copy( object sender, EventArgs e )
        {
            this._xmlTextEditor.Copy();
        }

        private void Paste( object sender, EventArgs e )
        {
            this._xmlTextEditor.Paste();
        }

        private void SelectAll( object sender, EventArgs e )
        {
            this._xmlTextEditor.SelectAll();
        }

        #endregion

        private void Exit( object sender, EventArgs e )
        {
            // Application.Exit still raises FormClosing, so the unsaved-changes prompt in
            // OnClosing also applies to this path.
            Application.Exit();
        }

        /// <summary>
        /// A dirty document plus a Yes answer triggers Save before the window goes away; a No
        /// answer or a clean document closes without saving, and the close is never cancelled here.
        /// </summary>
        private void OnClosing( object sender, FormClosingEventArgs e )
        {
            if ( this.Controller.Document.IsDirty
              && System.Windows.Forms.MessageBox.Show( "The document has been modified, would you save it?", "Save document...", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
            {
                this.Save( sender, e );
            }
        }

        public void OnIdle( object sender, EventArgs e )
        {
            this.UpdateMenus();
        }

        /// <summary>
        /// The message goes into a single label, so each Environment.NewLine becomes a space: on
        /// Windows "a\r\nb" is shown as "a b".
        /// </summary>
        private void OnValidateDocument( object sender, ValidationResultEventArgs e )
        {
            this._lXmlValidatorText.Text = e.Message.Replace( Environment.NewLine, " " );
            // The icon gives the outcome at a glance: Warning when the document is invalid, Valid
            // otherwise.
            if ( !e.IsValid )
            {
                this._lXmlValidatorIcon.Image = Properties.Resources.Warning;
            }
            else
            {
                this._lXmlValidatorIcon.Image = Properties.Resources.Valid;
            }
        }

        private void OnTransformDocument( object sender, TransformationResultEventArgs e )
        {
            // The transformation result is read by the browser from the file named in the event.
            this._browser.Navigate( e.FileName );
        }

        /// <summary>
        /// Shared by the tabs, the editor and the validation label; only a file list gets a drop
        /// effect, so any other dragged data keeps the default effect and is refused.
        /// </summary>
        private void OnDragEnter( object sender, DragEventArgs e )
        {
            if ( e.Data.GetDataPresent( DataFormats.FileDrop, false ) ) // Only file list.
            {
                e.Effect = DragDropEffects.All;
            }
        }

        /// <summary>
        /// Only the first dropped path is opened and any others are ignored; a missing or empty
        /// list does nothing.
        /// </summary>
        private void OnDragDrop( object sender, DragEventArgs e )
        {
            var paths = (string[])e.Data.GetData( DataFormats.FileDrop );
            if ( paths != null && paths.Length > 0 )
            {
                this._controller.Open( paths[0] );
            }
        }
    }
}
