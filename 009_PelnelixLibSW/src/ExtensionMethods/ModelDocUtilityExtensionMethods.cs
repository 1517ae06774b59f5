using Pelnelix.Lib.SW;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;

namespace Pelnelix.Lib.SW.ExtensionMethods
{
    /// <summary>
    /// Metodi di estensione per la classe "ModelDoc2" (classe delegata all'handling
    /// dei documenti di SolidWorks appartenenti ai tipi "SWDocumentTypes.*").
    /// </summary>
    public static class ModelDocUtilityExtensionMethods
    {
        /// <summary>
        /// Verifica se il documento è un assembly.
        /// </summary>
        /// <param name="doc">Riferimento al documento di SolidWorks.</param>
        /// <returns>True se il documento è un assembly.</returns>
        public static Boolean IsAssembly(this ModelDoc2 doc)
        {
            // Every method in this class forwards its arguments unchanged to ModelDocUtility.
            // Behaviour on a null document or a document of the wrong type is whatever
            // ModelDocUtility does in that case.
            return ModelDocUtility.IsAssembly(doc);
        }

        /// <summary>
        /// Verifica se il documento è una parte.
        /// </summary>
        /// <param name="doc">Riferimento al documento di SolidWorks.</param>
        /// <returns>True se il documento è una parte.</returns>
        public static Boolean IsPart(this ModelDoc2 doc)
        {
            return ModelDocUtility.IsPart(doc);
        }

        /// <summary>
        /// Verifica se il documento è un disegno.
        /// </summary>
        /// <param name="doc">Riferimento al documento di SolidWorks.</param>
        /// <returns>True se il documento è un disegno.</returns>
        public static Boolean IsDrawing(this ModelDoc2 doc)
        {
            return ModelDocUtility.IsDrawing(doc);
        }

        /// <summary>
        /// Verifica se il documento è una parte o un assembly.
        /// </summary>
        /// <param name="doc">Riferimento al documento di SolidWorks.</param>
        /// <returns>True se il documento è una parte o un assembly.</returns>
        public static Boolean IsPartOrAssembly(this ModelDoc2 doc)
        {
            return ModelDocUtility.IsPartOrAssembly(doc);
        }

        /// <summary>
        /// Verifica se il documento è salvato.
        /// </summary>
        /// <param name="doc">Riferimento al documento di SolidWorks.</param>
        /// <returns>True se il documento è salvato.</returns>
        public static Boolean IsSaved(this ModelDoc2 doc)
        {
            return ModelDocUtility.IsSaved(doc);
        }

        /// <summary>
        /// Verifica se il documento è diverso rispetto all'ultimo salvataggio.
        /// </summary>
        /// <param name="doc">Riferimento al documento di SolidWorks.</param>
        /// <returns>True se il documento è diverso.</returns>
        public static Boolean IsDirty(this ModelDoc2 doc)
        {
            return ModelDocUtility.IsDirty(doc);
        }

        /// <summary>
        /// Confronta questo documento con un altro.
        /// </summary>
        /// <param name="doc">Riferimento al documento di SolidWorks.</param>
        /// <param name="docToCompare">Riferimento all'altro documento di SolidWorks.</param>
        /// <returns>True se questo documento è uguale all'altro.</returns>
        public static Boolean IsEqualTo(this ModelDoc2 doc, ModelDoc2 docToCompare)
        {
            // Equality is whatever ModelDocUtility.DocumentsAreEqual decides. This extension adds
            // no check of its own on the two documents.
            return ModelDocUtility.DocumentsAreEqual(doc, docToCompare);
        }

        /// <summary>
        /// Ottiene l'elenco degli ID di tutte le configurazioni.
        /// </summary>
        /// <param name="doc">Riferimento al documento di SolidWorks.</param>
        /// <returns>Elenco degli ID delle configurazioni.</returns>
        public static List<String> GetAllConfigurationNames(this ModelDoc2 doc)
        {
            // The list holds configuration names as ModelDocUtility returns them. Treat it as the
            // caller's own list for this call.
            return ModelDocUtility.GetConfigurationNames(doc);
        }

        /// <summary>
        /// Legge la configurazione attiva.
        /// </summary>
        /// <param name="doc">Riferimento al documento di SolidWorks.</param>
        /// <returns>Riferimento alla configurazione attiva.</returns>
        public static Configuration ActiveConfiguration(this ModelDoc2 doc)
        {
            // Returns the SolidWorks Configuration object for the active configuration, not its
            // name.
            return ModelDocUtility.GetActiveConfiguration(doc);
        }

        /// <summary>
        /// Restituisce tutte le caratteristiche di questo modello.
        /// </summary>
        /// <param name="doc">Riferimento al documento di SolidWorks.</param>
        /// <param name="alsoSuppressed">Flag boleana che sifica se recuperare 
        /// anche le caratteristiche soppresse.</param>
        /// <param name="del">Funzione su classe "Feature" per il filtraggio delle caratteristiche.</param>
        /// <returns>Elenco delle caratteristiche di questo modello.</returns>
        public static List<Feature> FindFeatures(this ModelDoc2 doc, Boolean alsoSuppressed = false, Func<Feature, Boolean> del = null)
        {
            // The parameter order differs from FindFeature and TraverseFeatures. Here the
            // suppressed flag comes first and the filter is optional, so both may be omitted. A
            // null filter is passed through as is.
            return ModelDocUtility.FindFeatures(doc, alsoSuppressed, del);
        }

        /// <summary>
        /// Restituisce la caratteristica di questo modello, filtrata in condizione della funzione "Func<Feature, bool> del".
        /// </summary>
        /// <param name="doc">Riferimento al documento di SolidWorks.</param>
        /// <param name="del">Funzione sulla classe "Feature" per il filtraggio della caratteristica.</param>
        /// <param name="alsoSuppressed">Flag boleana che sifica se recuperare anche le caratteristiche soppresse.</param>
        /// <returns>Riferimento alla caratteristica di questo modello.</returns>
        public static Feature FindFeature(this ModelDoc2 doc, Func<Feature, Boolean> del, Boolean alsoSuppressed = false)
        {
            // Here the filter comes first and is required. Because the two parameter types differ,
            // swapping positional arguments with FindFeatures fails to compile rather than
            // silently changing meaning.
            return ModelDocUtility.FindFeature(doc, del, alsoSuppressed);
        }

        /// <summary>
        /// Attraversa l'albero di tutte le caratteristiche di questo modello.
        /// </summary>
        /// <param name="doc">Riferimento al documento di SolidWorks.</param>
        /// <param name="del">Funzione sulla classe "Feature" per il filtraggio della caratteristica.</param>
        /// <param name="alsoSuppressed">Flag boleana che sifica se recuperare anche le caratteristiche soppresse.</param>
        public static void TraverseFeatures(this ModelDoc2 doc, Func<Feature, Boolean> del, Boolean alsoSuppressed = false)
        {
            // What the filter's Boolean result means for continuing or stopping the walk is
            // defined by ModelDocUtility.TraverseFeatures, not here.
            ModelDocUtility.TraverseFeatures(doc, del, alsoSuppressed);
        }

        /// <summary>
        /// Restituisce le caratteristiche di beading cosmetico tipo "Cosmetic weld bead" 
        /// in un albero delle caratteristiche.
        /// </summary>
        /// <param name="doc">Riferimento al documento di SolidWorks.</param>
        /// <returns>Riferimento alla caratteristica di beading cosmetico.</returns>
        public static List<CosmeticWeldBeadFolder> GetCosmeticWeldBeadFolders(this ModelDoc2 doc)
        {
            // The result is a List<CosmeticWeldBeadFolder>, not a single folder. Which folders are
            // collected is decided by ModelDocUtility.
            return ModelDocUtility.GetCosmeticWeldBeadFolders(doc);
        }
    }
}
