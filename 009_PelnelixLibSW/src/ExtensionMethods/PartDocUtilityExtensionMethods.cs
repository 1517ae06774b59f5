using Pelnelix.Lib.SW;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;

namespace Pelnelix.Lib.SW.ExtensionMethods
{
    /// <summary>
    /// Metodi di estensione per la classe "PartDoc" (classe delegata all'handling dei
    /// documenti di SolidWorks appartenenti al tipo "swDocPART").
    /// </summary>
    public static class PartDocUtilityExtensionMethods
    {
        /// <summary>
        /// Restituisce l'elenco dei BODI del modello corrente.
        /// </summary>
        /// <param name="prtDoc">Riferimento al documento di SolidWorks.</param>
        /// <param name="bodyType">Tipo di BODY della parte (default "0": corpi solidi).</param>
        /// <param name="visibleOnly">Flag booleana che sifica se recuperare solo i corpi visibili (default "TRUE").</param>
        /// <returns>Elenco dei BODI della parte.</returns>
        public static List<Body2> GetAllBodies(this PartDoc prtDoc, swBodyType_e bodyType = swBodyType_e.swSolidBody, Boolean visibleOnly = true)
        {
            // With the defaults, only visible solid bodies are returned. Pass visibleOnly false to
            // include hidden bodies, or another swBodyType_e value such as swSheetBody.
            return PartDocUtility.GetAllBodies(prtDoc, bodyType, visibleOnly);
        }

        /// <summary>
        /// Stabilisce se la parte è di tipo "Sheet Metal".
        /// </summary>
        /// <param name="prtDoc">Riferimento al documento di SolidWorks.</param>
        /// <returns>True se il documento è una parte di tipo lamiera.</returns>
        public static Boolean IsSheetMetal(this PartDoc prtDoc)
        {
            // The sheet metal test is delegated to PartDocUtility.IsSheetMetal.
            return PartDocUtility.IsSheetMetal(prtDoc);
        }

        /// <summary>
        /// Restituisce i dossier di Cutlist della parte o NULL in caso contrario.
        /// </summary>
        /// <param name="prtDoc">Riferimento al documento di SolidWorks.</param>
        /// <returns>Riferimento al dossier di Cutlist.</returns>
        public static List<Feature> GetCutListFolders(this PartDoc prtDoc)
        {
            // Callers should handle both a null result and an empty list, because the summary
            // allows null.
            return PartDocUtility.GetCutListFolders(prtDoc);
        }
    }
}
