using System;
using System.Collections.Generic;

namespace Pelnelix.Lib.Text
{
    /// <summary>
    /// One parsed line. Error rows have no cells, only OriginalLineValue and ErrorDetail.
    /// </summary>
    public class CSVRow
    {
        /// <summary>
        /// restituisce l'indice sul file del CSVrow preso in causa
        /// </summary>
        public int RowNumber { get; set; }

        /// <summary>
        /// Restituisce il numero di celle di questa riga
        /// </summary>
        public int CellCount
        {
            get { return Cells.Count; }
        }

        /// <summary>
        /// Dice se questa riga è riga di intestazione
        /// </summary>
        public bool IsHeader
        {
            // Decided by RowNumber alone: any row numbered 0 counts as the header.
            get { return RowNumber == 0; }
        }

        /// <summary>
        /// Restituisce le celle della riga
        /// </summary>
        public List<CSVCell> Cells { get; set; }

        public CSVRow()
        {
            Cells = new List<CSVCell>();
        }

        /// <summary>
        /// Restituisce True se questa riga riporta un problema sul numero di celle
        /// è true se il numero di celle è diverso da quello della riga di Intestazione
        /// </summary>
        public bool WarnCellCount { get; private set; }

        /// <summary>
        /// Restituisce True se durante la lettura di questa riga c'è stato un errore
        /// in questo caso look at: ErrorDetail
        /// </summary>
        public bool IsError { get; internal set; }

        /// <summary>
        /// Restituisce l'eventuale eccezione avvenuta durante il parsing di questa riga
        /// </summary>
        public Exception ErrorDetail { get; internal set; }

        /// <summary>
        /// Restituisce in valori originali di questa riga (in caso di errore di parsing)
        /// </summary>
        public string OriginalLineValue { get; internal set; }

        // Calcola se il numero di celle di questa riga è diverso da quello della riga di Intestazione
        internal void ComputeRowWarning(int headerCellCount)
        {
            // Stored, not live. It goes stale when Cells or the header change, until it is
            // recomputed.
            WarnCellCount = CellCount != headerCellCount;
        }
    }
}
