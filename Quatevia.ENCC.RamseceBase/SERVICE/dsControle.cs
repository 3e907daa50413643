/*
 * A hand-written typed DataSet that holds the results of checking one file. The constructor
 * creates five tables: detailed errors with their line numbers, an error summary per code, the
 * checked file's name, report headers, and report data rows. Typed accessors fetch each table by
 * its name. Each table class overrides GetRowType and NewRowFromBuilder so that its rows are
 * instances of its own row class, whose properties read and write columns by name. No relations,
 * keys or constraints are declared, so nothing ties a row in one table to a row in another.
 * FichierEnControl is a plain field kept outside the tables.
 */
using System;
using System.Data;
using Quatevia.ENCC.RamseceBase.DOMAINE;

namespace Quatevia.ENCC.RamseceBase.SERVICE
{
    /// <summary>
    /// DataSet typé du résultat des contrôles d'un fichier : erreurs, synthèse des erreurs, fichier et rapports
    /// </summary>
    public partial class dsControle : DataSet
    {
        #region Membres
        /// <summary>
        /// Because this is not stored in a table, XML written from the DataSet does not include it.
        /// </summary>
        FichierImport _fichierEnControl;
        #endregion

        #region Constructeurs / Destructeurs
        public dsControle()
        {
            // DataSetName becomes the root element name when the DataSet is written as XML.
            DataSetName = "dsControle";
            // The name that each table constructor passes to its base is the key its accessor
            // below looks up, so renaming a table means changing that accessor's string too.
            Tables.Add(new ERREURDataTable());
            Tables.Add(new ERREUR_SYNTHESEDataTable());
            Tables.Add(new FICHIERDataTable());
            Tables.Add(new RAPPORTSDataTable());
            Tables.Add(new DATA_RAPPORTDataTable());
        }
        #endregion

        #region Accesseurs
        /// <summary>
        /// Fichier soumis au contrôle
        /// </summary>
        public FichierImport FichierEnControl
        {
            get { return _fichierEnControl; }
            set { _fichierEnControl = value; }
        }
        public ERREURDataTable ERREUR
        {
            // The cast is valid because the constructor added this exact type under this name. If
            // the table had been removed, the name lookup would yield null and so would this
            // property.
            get { return (ERREURDataTable)Tables["ERREUR"]; }
        }
        public ERREUR_SYNTHESEDataTable ERREUR_SYNTHESE
        {
            get { return (ERREUR_SYNTHESEDataTable)Tables["ERREUR_SYNTHESE"]; }
        }
        public FICHIERDataTable FICHIER
        {
            get { return (FICHIERDataTable)Tables["FICHIER"]; }
        }
        public RAPPORTSDataTable RAPPORTS
        {
            get { return (RAPPORTSDataTable)Tables["RAPPORTS"]; }
        }
        public DATA_RAPPORTDataTable DATA_RAPPORT
        {
            get { return (DATA_RAPPORTDataTable)Tables["DATA_RAPPORT"]; }
        }
        #endregion

        #region Tables
        public class ERREURDataTable : DataTable
        {
            /// <summary>
            /// No column has a default value and all of them allow DBNull, so a new row starts with
            /// every column empty.
            /// </summary>
            public ERREURDataTable() : base("ERREUR")
            {
                Columns.Add("CodeControle", typeof(string));
                Columns.Add("NomControle", typeof(string));
                Columns.Add("Erreur", typeof(string));
                Columns.Add("Bloquant", typeof(bool));
                Columns.Add("NumeroLigne", typeof(int));
            }
            /// <summary>
            /// NewRow returns a row not yet attached to the table, so the caller must add it to
            /// Rows for it to count.
            /// </summary>
            public ERREURRow NewERREURRow() { return (ERREURRow)NewRow(); }
            protected override Type GetRowType() { return typeof(ERREURRow); }
            /// <summary>
            /// Together with GetRowType, this makes the table build an ERREURRow for every new row,
            /// which is what makes the cast in NewERREURRow valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ERREURRow(builder); }
        }

        public class ERREUR_SYNTHESEDataTable : DataTable
        {
            public ERREUR_SYNTHESEDataTable() : base("ERREUR_SYNTHESE")
            {
                DataColumn index = Columns.Add("Index", typeof(int));
                // With the default seed 0 and step 1, Index numbers rows 0, 1, 2 in the order they
                // are added, so callers do not set it.
                index.AutoIncrement = true;
                Columns.Add("Code", typeof(string));
                Columns.Add("Libelle", typeof(string));
                Columns.Add("NbErreur", typeof(int));
                // Taux is stored as text, so any percentage formatting is done by whoever fills
                // the row.
                Columns.Add("Taux", typeof(string));
                Columns.Add("Bloquant", typeof(bool));
            }
            public ERREUR_SYNTHESERow NewERREUR_SYNTHESERow() { return (ERREUR_SYNTHESERow)NewRow(); }
            protected override Type GetRowType() { return typeof(ERREUR_SYNTHESERow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ERREUR_SYNTHESERow(builder); }
        }

        public class FICHIERDataTable : DataTable
        {
            public FICHIERDataTable() : base("FICHIER")
            {
                Columns.Add("NomFichier", typeof(string));
            }
            public FICHIERRow NewFICHIERRow() { return (FICHIERRow)NewRow(); }
            protected override Type GetRowType() { return typeof(FICHIERRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FICHIERRow(builder); }
        }

        public class RAPPORTSDataTable : DataTable
        {
            /// <summary>
            /// The name is exposed as a constant so callers can refer to this table without
            /// repeating the string.
            /// </summary>
            public const string TABLE_NAME = "RAPPORTS";

            public RAPPORTSDataTable() : base(TABLE_NAME)
            {
                Columns.Add("NumRapport", typeof(string));
                Columns.Add("Description", typeof(string));
                Columns.Add("Col1Nom", typeof(string));
                Columns.Add("Col2Nom", typeof(string));
                Columns.Add("Col3Nom", typeof(string));
                Columns.Add("Col4Nom", typeof(string));
            }
            /// <summary>
            /// A shortcut for Rows.Count, which includes rows marked deleted but not yet accepted.
            /// </summary>
            public int Count { get { return Rows.Count; } }
            public RAPPORTSRow NewRAPPORTSRow() { return (RAPPORTSRow)NewRow(); }
            protected override Type GetRowType() { return typeof(RAPPORTSRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new RAPPORTSRow(builder); }
        }

        public class DATA_RAPPORTDataTable : DataTable
        {
            public DATA_RAPPORTDataTable() : base("DATA_RAPPORT")
            {
                Columns.Add("CodeRapport", typeof(string));
                Columns.Add("Col1Valeur", typeof(string));
                Columns.Add("Col2Valeur", typeof(string));
                Columns.Add("Col3Valeur", typeof(string));
                Columns.Add("Col4Valeur", typeof(string));
            }
            public DATA_RAPPORTRow NewDATA_RAPPORTRow() { return (DATA_RAPPORTRow)NewRow(); }
            protected override Type GetRowType() { return typeof(DATA_RAPPORTRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DATA_RAPPORTRow(builder); }
        }
        #endregion

        #region Lignes
        public class ERREURRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so outside this assembly rows are obtained only through
            /// the table's NewRow methods.
            /// </summary>
            internal ERREURRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// "as string" turns DBNull into null, so reading an unset text column returns null
            /// rather than throwing.
            /// </summary>
            public string CodeControle { get { return this["CodeControle"] as string; } set { this["CodeControle"] = value; } }
            public string NomControle { get { return this["NomControle"] as string; } set { this["NomControle"] = value; } }
            public string Erreur { get { return this["Erreur"] as string; } set { this["Erreur"] = value; } }
            /// <summary>
            /// The cast to bool throws on DBNull, so Bloquant must be set before it is read; the
            /// same holds for NumeroLigne.
            /// </summary>
            public bool Bloquant { get { return (bool)this["Bloquant"]; } set { this["Bloquant"] = value; } }
            public int NumeroLigne { get { return (int)this["NumeroLigne"]; } set { this["NumeroLigne"] = value; } }
        }

        public class ERREUR_SYNTHESERow : DataRow
        {
            internal ERREUR_SYNTHESERow(DataRowBuilder builder) : base(builder) { }
            public string Code { get { return this["Code"] as string; } set { this["Code"] = value; } }
            public string Libelle { get { return this["Libelle"] as string; } set { this["Libelle"] = value; } }
            /// <summary>
            /// Like Bloquant below it, NbErreur must be set before it is read, because the cast
            /// fails on an empty column.
            /// </summary>
            public int NbErreur { get { return (int)this["NbErreur"]; } set { this["NbErreur"] = value; } }
            public string Taux { get { return this["Taux"] as string; } set { this["Taux"] = value; } }
            public bool Bloquant { get { return (bool)this["Bloquant"]; } set { this["Bloquant"] = value; } }
        }

        public class FICHIERRow : DataRow
        {
            internal FICHIERRow(DataRowBuilder builder) : base(builder) { }
            public string NomFichier { get { return this["NomFichier"] as string; } set { this["NomFichier"] = value; } }
        }

        public class RAPPORTSRow : DataRow
        {
            internal RAPPORTSRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// NumRapport is free text with no uniqueness enforced, so two report headers may share
            /// a value.
            /// </summary>
            public string NumRapport { get { return this["NumRapport"] as string; } set { this["NumRapport"] = value; } }
            public string Description { get { return this["Description"] as string; } set { this["Description"] = value; } }
            public string Col1Nom { get { return this["Col1Nom"] as string; } set { this["Col1Nom"] = value; } }
            public string Col2Nom { get { return this["Col2Nom"] as string; } set { this["Col2Nom"] = value; } }
            public string Col3Nom { get { return this["Col3Nom"] as string; } set { this["Col3Nom"] = value; } }
            public string Col4Nom { get { return this["Col4Nom"] as string; } set { this["Col4Nom"] = value; } }
        }

        public class DATA_RAPPORTRow : DataRow
        {
            internal DATA_RAPPORTRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// CodeRapport is plain text with no declared link to RAPPORTS, so nothing checks that
            /// a matching header row exists.
            /// </summary>
            public string CodeRapport { get { return this["CodeRapport"] as string; } set { this["CodeRapport"] = value; } }
            public string Col1Valeur { get { return this["Col1Valeur"] as string; } set { this["Col1Valeur"] = value; } }
            public string Col2Valeur { get { return this["Col2Valeur"] as string; } set { this["Col2Valeur"] = value; } }
            public string Col3Valeur { get { return this["Col3Valeur"] as string; } set { this["Col3Valeur"] = value; } }
            public string Col4Valeur { get { return this["Col4Valeur"] as string; } set { this["Col4Valeur"] = value; } }
        }
        #endregion
    }
}
