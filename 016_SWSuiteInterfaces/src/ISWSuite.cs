using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Pelnelix.Authentication.ServiceWrapper;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.Interfaces.Model;

namespace SWSuite.Interfaces
{
    /// <summary>
    /// Represents the Software Suite, which is a metadata provider for addins, core features, etc. that use the Pelnelix
    /// shared blocks set.
    /// </summary>
    public interface ISWSuite
    {
        /// <summary>
        /// Gets the component folder.
        /// </summary>
        /// <param name="componentId">The component id.</param>
        /// <returns>The folder for the given component.</returns>
        string GetComponentFolder(Guid componentId);

        /// <summary>
        /// Stores a string inside the ComponentSettings file.
        /// </summary>
        /// <param name="componentId">The component identifier.</param>
        /// <param name="key">The key.</param>
        /// <param name="str">The string.</param>
        void StoreString(Guid componentId, string key, string str);

        /// <summary>
        /// Loads a string from the ComponentSettings file.
        /// </summary>
        /// <param name="componentId">The component identifier.</param>
        /// <param name="key">The key.</param>
        /// <returns>The string.</returns>
        string LoadString(Guid componentId, string key);

        /// <summary>
        /// Gets a new progress dialog.
        /// Do not keep a reference to it, as this class can be volatile.
        /// </summary>
        /// <param name="state">An user-defined state to pass through this progress dialog.</param>
        /// <param name="indeterminate">if set to <c>true</c>, the progress bar will be an indeterminate one (circular).</param>
        /// <param name="autoClose">if set to <c>true</c>, the progress dialog will be closed when callBack() completes.</param>
        /// <param name="canCancel">if set to <c>true</c>, a "cancel" command will be available on the progress dialog.</param>
        /// <param name="callBack">The function that represents the job being done.</param>
        /// <param name="primaryTitle">The primary title.</param>
        /// <param name="secondaryTitle">The secondary title.</param>
        /// <param name="customUI">The UI of this dialog.</param>
        /// <param name="customUITitle">The title of UI of this dialog.</param>
        /// <returns>An iterator to the progress dialog shell class.</returns>
        ISWSuiteProgressDialog GetProgressDialog(object state, bool indeterminate, bool autoClose, bool canCancel,
            ISWSuiteProgressDialogCallBack callBack, string primaryTitle, string secondaryTitle,
            FrameworkElement customUI, string customUITitle);

        /// <summary>
        /// Returns SolidWorks main window handle.
        /// </summary>
        /// <returns>A pointer to SW main window handle.</returns>
        IntPtr GetMainWindowHandle();

        /// <summary>
        /// Gets all handled custom properties for all of the components.
        /// </summary>
        /// <param name="scope">The scope.</param>
        /// <returns>All custom properties that are being handled.</returns>
        List<ISWSuiteHandledCustomProperty> GetHandledCustomProperties(SWSuiteHandledCustomPropertyScope scope);
        
        /// <summary>
        /// Check if user has been authenticated. If he/she wasn't, a autentication page will display.
        /// </summary>
        /// <param name="showMessages">if set to <c>true</c> login page will only be displayed if some message is available.</param>
        /// <param name="authenticateEvenIfOutOfMant">if set to <c>true</c> the login page will be displayed even without messages.</param>
        /// <returns>True if the user has been correctly authenticated.</returns>
        bool AutenticationProcessPassed(bool showMessages, bool authenticateEvenIfOutOfMant);

        /// <summary>
        /// Increments the usage stats for a given feature.
        /// </summary>
        /// <param name="componentId">The component identifier.</param>
        /// <param name="featureId">The feature identifier.</param>
        /// <param name="featureDescr">The feature description.</param>
        /// <param name="step">The step.</param>
        void IncrementUsageStats(Guid componentId, int featureId, string featureDescr, int step);

        /// <summary>
        /// Tries to get the preview image associated with a document.
        /// If the entire CAD package is in a grouped folder (like SW root directory), an image generation will be forced based on the
        /// thumbnails.xml file.
        /// </summary>
        /// <param name="fileName">Full path to the document; null if no image is present.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <returns>A string containing the path to the preview image in PNG format or null.</returns>
        string GetPreviewImage(string fileName, int width, int height);

        /// <summary>
        /// Gets the related drawings for a given part/assembly.
        /// </summary>
        /// <param name="partOrAssemblyFullPath">The part or assembly full path.</param>
        /// <param name="app">The app. You can create it with:
        /// app = (SwDMApplication4)new SwDMClassFactory().GetApplication(key);
        /// </param>
        /// <returns>A list of the related drawings.</returns>
        List<SWSuiteRelatedDrawingInfo> GetRelatedDrawings(string partOrAssemblyFullPath, SolidWorks.Interop.swdocumentmgr.ISwDMApplication4 app);

        /// <summary>
        /// Gets the related drawings for a given part/assembly.
        /// </summary>
        /// <param name="partOrAssemblyFullPath">The part or assembly full path.</param>
        /// <returns>A list of the related drawings.</returns>
        List<SWSuiteRelatedDrawingInfo> GetRelatedDrawings(string partOrAssemblyFullPath);

        /// <summary>
        /// Displays a custom tooltip similar to the "Help tooltip", which can contain a picture, a text description and a link.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="description">The description.</param>
        /// <param name="linkText">The link text.</param>
        /// <param name="linkUri">The link URI.</param>
        /// <param name="thumb">The thumb; it will be scaled and cut as needed, if bigger than 100x100 pixels.</param>
        /// <param name="useDisp">if set to <c>true</c> the tooltip will contain a hash made with the fields' parameters and
        /// eventually can get displayed only once.</param>
        void ShowToolTip(string title, string description, string linkText, string linkUri, System.Drawing.Bitmap thumb, bool useDisp);

        /// <summary>
        /// Opens the update loader form.
        /// </summary>
        /// <param name="latestLoaderVersion">The latest loader version.</param>
        void ShowUpdateLoaderForm(string latestLoaderVersion);

        /// <summary>
        /// Gets the current authenticated user data.
        /// </summary>
        /// <returns>User data if logged, null otherwise.</returns>
        AuthenticatedUserData GetAuthData();

        /// <summary>
        /// Sets the authentication data. Can be used for logout too (argument can be null).
        /// </summary>
        /// <param name="data">The data.</param>
        void SetAuthData(AuthenticatedUserData data);

        /// <summary>
        /// Adds a WPF control to a ISldWorks Taskpane teab.
        /// </summary>
        /// <param name="taskPane">The task pane.</param>
        /// <param name="control">The control.</param>
        void AddControlToTaskpaneView(ITaskpaneView taskPane, UIElement control);

        /// <summary>
        /// Gets the main(major) SolidWorks version.
        /// </summary>
        /// <returns>An int contaning the version number.</returns>
        int GetMainSolidWorksVersion();

        /// <summary>
        /// Gets the name of the product - this doesn't correspond to the SolidWorks folder,
        /// this is Pelnelix 'product name'.
        /// </summary>
        /// <returns>A string containing the product name</returns>
        string GetProductName();

        /// <summary>
        /// Gets the product version - this doesn't correspond to the SolidWorks version,
        /// this is Pelnelix 'product version'.
        /// </summary>
        /// <returns>A string containing the version.</returns>
        System.Version GetProductVersion();
    }

    /// <summary>
    /// Represents the command manager associated with a specific Pelnelix product.
    /// Commands shown by this manager will be stored only within its association and not for the SW application all over.
    /// </summary>
    public interface ISWSuiteCommandManager
    {
        /// <summary>
        /// Adds a menu popup item.
        /// </summary>
        /// <param name="sourceComponent">The source component.</param>
        /// <param name="docType">Type of the doc.</param>
        /// <param name="selectionType">Type of the selection.</param>
        /// <param name="menuName">Name of the menu.</param>
        /// <param name="menuDescr">The menu description.</param>
        /// <returns>Command ID.</returns>
        int AddMenuPopupItem(ISWSuiteComponentCallbackResponder sourceComponent, swDocumentTypes_e docType,
            swSelectType_e selectionType, string menuName, string menuDescr);

        /// <summary>
        /// Adds a command item.
        /// </summary>
        /// <param name="sourceComponent">The source component.</param>
        /// <param name="docType">Type of the document.</param>
        /// <param name="commandType">Type of the command.</param>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        /// <param name="icon">The icon.</param>
        /// <returns>Command ID</returns>
        int AddCommand(ISWSuiteComponentCallbackResponder sourceComponent, SWSuiteDocType docType,
            swCommandItemType_e commandType, string name, string description, System.Drawing.Bitmap icon);
    }
}
