using Pelnelix.Lib.UI.WPF.Interop;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.SaveAsComponent.ModelView;
using System;

namespace SWSuite.SaveAsComponent
{
    public partial class MainClass
    {
        /// <summary>
        /// "Save component as": takes the selected component, or the active document when nothing is
        /// selected, asks the new name, the drawings and the replace mode, then saves and counts the use.
        /// </summary>
        public bool Callback(int callBackId, IntPtr mainWindowHandle)
        {
            if (SaveComponentCommandIdPopUpParts == callBackId ||
                SaveComponentCommandIdPopUp == callBackId || SaveComponentCommandId == callBackId)
            {
                ModelDoc2 swModel = (ModelDoc2)SwApp.ActiveDoc;
                if (swModel != null)
                {
                    SelectionMgr swSelMgr = (SelectionMgr)swModel.SelectionManager;
                    Component2 component = null;
                    if ((swSelectType_e)swSelMgr.GetSelectedObjectType2(1) == swSelectType_e.swSelCOMPONENTS)
                    {
                        component = (Component2)swSelMgr.GetSelectedObject6(1, -1);
                    }

                    SaveAsViewModel settings = new SaveAsViewModel(_Suite)
                    {
                        IsRealComponent = component != null,
                        OldPath = component != null ? GetComponentFile(component) : swModel.GetPathName()
                    };

                    ReplaceInfoDialog dialog = new ReplaceInfoDialog() { DataContext = settings };
                    if (FormInterop.WPFWinShowDialog(mainWindowHandle, dialog) == true)
                    {
                        try
                        {
                            if (component != null)
                            {
                                ModelDoc2 parent = GetParentModelDocFromComponent(component, out bool isTopParent);
                                SaveComponentAs(parent, component, settings);
                            }
                            else
                            {
                                SaveModelAs(swModel, settings);
                            }
                            IncrementStats();
                            SwApp.SendMsgToUser2(Localization.Strings.SavedComponentAs,
                                (int)swMessageBoxIcon_e.swMbInformation, (int)swMessageBoxBtn_e.swMbOk);
                        }
                        catch (Exception ex)
                        {
                            SwApp.SendMsgToUser2(ex.Message, (int)swMessageBoxIcon_e.swMbStop, (int)swMessageBoxBtn_e.swMbOk);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Selects the component alone and replaces it with the new file, in every instance or only
        /// the selected one, keeping the configuration of the same name and the mates.
        /// </summary>
        private bool ReplaceComponentInAssembly(ModelDoc2 assembly, Component2 component, string newPath, bool allInstances)
        {
            component.Select4(false, null, false);
            return ((AssemblyDoc)assembly).ReplaceComponents2(newPath, string.Empty, allInstances, 0, true);
        }
    }
}
