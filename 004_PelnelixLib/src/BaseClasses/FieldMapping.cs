using System.Collections.Generic;

namespace Pelnelix.Lib.BaseClasses
{
    /// <summary>
    /// Base of the exporters that map source columns to destination columns, by name or by index.
    /// </summary>
    public abstract class FieldMapping
    {
        /// <summary>
        /// Inizializza una nuova istanza della classe
        /// </summary>
        protected FieldMapping()
        {
            this.FieldsMappingInternal = new List<FieldMappingInfo>();
        }

        /// <summary>
        /// Mappature dei campi impostate dal chiamante
        /// </summary>
        public List<FieldMappingInfo> FieldsMapping
        {
            get { return this.FieldsMappingInternal; }
        }

        /// <summary>
        /// Mappature dei campi impostate dal chiamante
        /// </summary>
        protected List<FieldMappingInfo> FieldsMappingInternal { get; set; }

        /// <summary>
        /// Se true anche i campi non mappati vengono elaborati
        /// </summary>
        public bool ElaboratesNotMappedFields { get; set; }

        /// <summary>
        /// Mappatura di un campo: sorgente e destinazione per nome o per indice
        /// </summary>
        public class FieldMappingInfo
        {
            public FieldMappingInfo(string fromFieldName)
            {
                this.FromFieldName = fromFieldName;
                this.FromFieldIndex = -1;
                this.ToBeProcessed = true;
            }

            public FieldMappingInfo(int fromFieldIndex)
            {
                this.FromFieldIndex = fromFieldIndex;
                this.ToBeProcessed = true;
            }

            public FieldMappingInfo(string fromFieldName, string toFieldName) : this(fromFieldName)
            {
                this.ToFieldName = toFieldName;
            }

            public FieldMappingInfo(int fromFieldIndex, string toFieldName) : this(fromFieldIndex)
            {
                this.ToFieldName = toFieldName;
            }

            public FieldMappingInfo(string fromFieldName, bool isSearchKey) : this(fromFieldName)
            {
                this.IsSearchKey = isSearchKey;
            }

            public FieldMappingInfo(string fromFieldName, string toFieldName, bool isSearchKey) : this(fromFieldName, toFieldName)
            {
                this.IsSearchKey = isSearchKey;
            }

            public string FromFieldName { get; set; }
            public int FromFieldIndex { get; set; }
            public bool FromIsByName { get { return !this.FromIsByIndex; } }
            public bool FromIsByIndex { get { return this.FromFieldIndex >= 0; } }

            public string ToFieldName { get; set; }

            /// <summary>
            /// Impostando l'indice la destinazione diventa per indice
            /// </summary>
            public int ToFieldIndex { get; set; } = -1;

            public bool ToIsByIndex { get { return this.ToFieldIndex >= 0; } }
            public bool ToIsByName { get { return !this.ToIsByIndex; } }

            /// <summary>
            /// Se false il campo non viene esportato
            /// </summary>
            public bool ToBeProcessed { get; set; }

            /// <summary>
            /// Il campo fa parte della chiave di ricerca delle righe esistenti
            /// </summary>
            public bool IsSearchKey { get; set; }
        }
    }
}
