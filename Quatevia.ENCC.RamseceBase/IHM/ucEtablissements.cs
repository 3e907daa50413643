/*
 * Shows the network's establishments in a grid bound to a list fetched from EtablissementSrv, with
 * an edit panel below for the selected row. Selecting a row copies its entity into the panel
 * through AfficherEtablissement. Valider and Sélectionner run VerifierSaisie, copy the panel back
 * into that entity, save it through the service, then reload the grid and reselect the saved row
 * by FINESS_Geo. The methods share _listeEtab (the grid's data source), _IdentEnCours (the entity
 * in the panel) and the base class's Etat (ModifEnCours, EtabEnCours, BaseEtab). Two flags,
 * _chargementGrid and _rowValidating, stop handlers from re-entering while the grid is rebound or
 * a row change is being validated. A row whose FINESS_Geo is empty is an unsaved entry added by
 * Ajouter with Id -1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Quatevia.ENCC.RamseceBase.COMMON.Properties;
using Quatevia.ENCC.RamseceBase.COMMON;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;

namespace Quatevia.ENCC.RamseceBase.IHM
{
    /// <summary>
    /// User control for the establishment list; needs to be hosted in a frmMainBase, since several
    /// paths cast ParentForm to that type.
    /// </summary>
    public class ucEtablissements : ucBase
    {
        /// <summary>
        /// Service used for every load, save and delete on this screen.
        /// </summary>
        private EtablissementSrv _srvEtab;
        /// <summary>
        /// Bound as the grid's DataSource and replaced on each reload; RowValidating indexes it
        /// with the grid's CurrentRow.Index.
        /// </summary>
        private QuateviaList<Etablissement> _listeEtab;
        /// <summary>
        /// Entity shown in the edit panel: first read from the service on Load, then taken from the
        /// selected row by AfficherEtablissement, and written back by EnregistrerEtablissement.
        /// </summary>
        private Etablissement _IdentEnCours;

        /// <summary>
        /// True while RowValidating runs; blocks re-entry and stops EnregistrerEtablissement from
        /// rebinding the grid in the middle of that event.
        /// </summary>
        private bool _rowValidating;
        /// <summary>
        /// True while code rebinds the grid or moves its current cell, so SelectionChanged does not
        /// refill the panel halfway through.
        /// </summary>
        private bool _chargementGrid;

        /// <summary>
        /// The service is created before anything can load; GererEtatModif and ChargerEcran run
        /// after InitializeComponent because both need the designer controls to exist.
        /// </summary>
        public ucEtablissements()
        {
            _srvEtab = new EtablissementSrv();

            InitializeComponent();

            GererEtatModif(this);

            ChargerEcran();
        }

        #region Evènements fenêtre

        /// <summary>
        /// Takes the current establishment from the service, then fills the grid; the empty
        /// argument means "select Etat.EtabEnCours".
        /// </summary>
        private void ucEtablissements_Load(object sender, EventArgs e)
        {
            try
            {
                _IdentEnCours = _srvEtab.RecupererEtabEnCours();

                ChargerListeEtab("");
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
        }

        /// <summary>
        /// Reloads the list each time the control gets focus, so the panel always goes back to the
        /// saved values and any unsaved placeholder row is dropped.
        /// </summary>
        private void ucEtablissements_Enter(object sender, EventArgs e)
        {
            try
            {
                ChargerListeEtab("");
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
        }

        #endregion

        #region Evènements items de la fenêtre

        /// <summary>
        /// Fills the fixed combo lists and adds the grid columns. The order of the Statut items
        /// matters: AfficherEtablissement selects index (int)Statut - 1, and saving maps the index
        /// back through Enum.GetValues. For example, a Statut stored as 2 shows as the second item,
        /// and saving index 1 returns the enum's second value by numeric order. The two mappings
        /// agree when the enum values, sorted, are 1 to 4. The items are appended, so calling this
        /// twice lists them twice.
        /// </summary>
        public override void ChargerEcran()
        {
            try
            {
                #region Statut

                cbStatut.Items.Add(Resources.uc_Etab_Statut_Entite_Juridique);
                cbStatut.Items.Add(Resources.uc_Etab_Statut_Entite_Geo);
                cbStatut.Items.Add(Resources.uc_Etab_Statut_Site_Auto_Asso);
                cbStatut.Items.Add(Resources.uc_Etab_Statut_Site_SANTE);
                cbStatut.Text = string.Empty;
                #endregion

                // The OptionTarif value stored on the entity is the selected index itself: 0 for
                // the first item, 1 for the second.
                cbOptTarifaire.Items.Add(Resources.uc_Etab_OptTarifaire_1);
                cbOptTarifaire.Items.Add(Resources.uc_Etab_OptTarifaire_2);
                cbOptTarifaire.Text = string.Empty;

                InitialiserColonnes();
            }
            catch (Exception ex)
            {
                TraiterErreur(ex);
            }
        }

        /// <summary>
        /// Save hook called from outside the control. With no current row there is nothing to save,
        /// so it reports success. Otherwise it saves without forcing a change of current
        /// establishment, and that returns true at once when no edit is pending.
        /// </summary>
        public override bool EnregistrerSaisie()
        {
            bool result = false;
            try
            {
                if (grEtablissements != null && grEtablissements.CurrentRow != null)
                {
                    result = EnregistrerEtablissement(false);
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                TraiterErreur(ex);
            }
            return result;
        }

        /// <summary>
        /// Drops the panel's content without restoring the entity's values; _IdentEnCours stays as
        /// it was until the next AfficherEtablissement.
        /// </summary>
        public override bool AnnulerSaisie()
        {
            Etat.ModifEnCours = false;
            ViderLaSaisieEnCours();

            return true;
        }

        #endregion

        #region Evènements boutons

        /// <summary>
        /// Any informational exception passed on by Ajouter (for example from a save it triggers)
        /// is shown here.
        /// </summary>
        private void btAjouter_Click(object sender, EventArgs e)
        {
            try
            {
                Ajouter();
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
        }

        /// <summary>
        /// Wait cursor while the delete and its service calls run; the finally block resets the
        /// cursor even when an error is shown.
        /// </summary>
        private void btSupprimer_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                Supprimer();
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves only if an edit is pending. Validation failures come back as exceptions shown by
        /// AfficherErreur, or as field tooltips.
        /// </summary>
        private void btValider_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                EnregistrerEtablissement(false);
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Cell 0 is bound to FINESS_Geo, so an empty value marks the unsaved placeholder. For a
        /// saved row, redisplaying discards the edits. For a placeholder, Supprimer removes it when
        /// other rows exist, and the reload then fetches a fresh list. If the placeholder is the
        /// only row, Supprimer leaves it alone, the reload comes back empty and Ajouter creates a
        /// blank entry again.
        /// </summary>
        private void btAnnuler_Click(object sender, EventArgs e)
        {
            try
            {
                if (_IdentEnCours != null && grEtablissements.CurrentRow != null && grEtablissements.CurrentRow.Cells[0].Value.ToString() != string.Empty)
                {
                    AfficherEtablissement();
                }
                else if (_listeEtab.Count > 0)
                {
                    Supprimer();

                    ChargerListeEtab("");
                }
                else
                {
                    AfficherEtablissement();
                }
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
        }

        /// <summary>
        /// Passing true forces the save even when nothing was edited, and makes the shown
        /// establishment the current one.
        /// </summary>
        private void btSelectionner_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (grEtablissements != null)
                {
                    EnregistrerEtablissement(true);
                }
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Gestion des etablissements 

        /// <summary>
        /// Rebuilds the grid from the service and selects the row whose FINESS_Geo equals the
        /// argument, or the current establishment's when the argument is empty. If no row matches,
        /// the first row is selected. An empty list opens a blank entry through Ajouter.
        /// Informational exceptions go back to the caller for display; other errors go to
        /// TraiterErreur.
        /// </summary>
        private void ChargerListeEtab(string finessASelectionner)
        {
            try
            {
                if (string.IsNullOrEmpty(finessASelectionner))
                {
                    // Without a current establishment the target is the empty string, which
                    // matches no loaded row, so row 0 is selected.
                    finessASelectionner = Etat.EtabEnCours != null ? Etat.EtabEnCours.FINESS_Geo : "";
                }

                // A fresh fetch replaces the list, which is how any unsaved placeholder disappears
                // on reload.
                _listeEtab = _srvEtab.RecupererLesEtablissement();

                // The sort column and direction are read before rebinding so they can be applied
                // again afterwards. With no sorted column, column 0 ascending is used. For
                // example, column 2 sorted descending gives colindex 2, and the sort below is
                // Descending again.
                ListSortDirection sort = ListSortDirection.Ascending;

                if (grEtablissements.SortOrder == SortOrder.Descending)
                {
                    sort = ListSortDirection.Descending;
                }

                int colindex = 0;
                if (grEtablissements.SortedColumn != null)
                {
                    colindex = grEtablissements.SortedColumn.Index;
                }

                // Rebinding and sorting fire SelectionChanged; the flag keeps the panel from being
                // filled until the right row is chosen.
                _chargementGrid = true;

                grEtablissements.AutoGenerateColumns = false;
                grEtablissements.DataSource = _listeEtab;
                grEtablissements.Refresh();
                grEtablissements.Sort(grEtablissements.Columns[colindex], sort);

                _chargementGrid = false;

                if (grEtablissements.Rows.Count > 0)
                {
                    int ligne = 0;
                    // The search runs over display order, after the sort, so ligne is a grid row
                    // index, not a list index.
                    for (int i = 0; i < grEtablissements.Rows.Count; i++)
                    {
                        if (((Etablissement)grEtablissements.Rows[i].DataBoundItem).FINESS_Geo == finessASelectionner)
                        {
                            ligne = i;
                            break;
                        }
                    }

                    // Setting CurrentCell once the flag is cleared can fire SelectionChanged; the
                    // explicit call after it makes sure the panel shows the chosen row either way.
                    grEtablissements.CurrentCell = grEtablissements.Rows[ligne].Cells[0];

                    AfficherEtablissement();
                }
                else
                {
                    Ajouter();
                }
            }
            catch (QuateviaInfoException ie)
            {
                throw ie;
            }
            catch (Exception ex)
            {
                TraiterErreur(ex);
            }
        }

        /// <summary>
        /// Adds the four bound columns once. The Count guard skips a second call. Other code relies
        /// on this order: Cells[0] is FINESS_Geo and Cells[3] is the EtabCourant checkbox.
        /// </summary>
        private void InitialiserColonnes()
        {
            try
            {
                if (grEtablissements.Columns.Count > 1)
                {
                    return;
                }

                DataGridViewTextBoxColumn tb_col0 = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "FINESS_Geo", //nom de la propriété de l'objet lié à la colonne (Dans la classe Etablissement)
                    HeaderText = Resources.uc_Etab_Grid_Col_FINESS_Geo, //Titre de la colonne
                    ReadOnly = true,
                    Width = 80,
                    SortMode = DataGridViewColumnSortMode.Automatic
                };
                grEtablissements.Columns.Add(tb_col0);

                DataGridViewTextBoxColumn tb_col1 = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "FINESS_Juridique",
                    HeaderText = Resources.uc_Etab_Grid_Col_FINESS_Juridique,
                    ReadOnly = true,
                    Width = 80,
                    SortMode = DataGridViewColumnSortMode.Automatic
                };
                grEtablissements.Columns.Add(tb_col1);

                DataGridViewTextBoxColumn tb_col2 = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "RaisonSociale",
                    HeaderText = Resources.uc_Etab_Grid_Col_RaisonSociale,
                    ReadOnly = true,
                    Width = 320,
                    SortMode = DataGridViewColumnSortMode.Automatic
                };
                grEtablissements.Columns.Add(tb_col2);

                DataGridViewCheckBoxColumn check_col = new DataGridViewCheckBoxColumn
                {
                    DataPropertyName = "EtabCourant",
                    HeaderText = Resources.uc_Etab_Grid_Col_EtabCourant,
                    ReadOnly = true,
                    Width = 80,
                    SortMode = DataGridViewColumnSortMode.Automatic
                };
                grEtablissements.Columns.Add(check_col);
            }
            catch (Exception ex)
            {
                TraiterErreur(ex);
            }
        }

        #endregion

        #region Grid 

        /// <summary>
        /// Refills the panel whenever the user moves to another row, except while code is rebinding
        /// the grid.
        /// </summary>
        private void grEtablissements_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_chargementGrid)
                {
                    AfficherEtablissement();
                }
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
        }

        /// <summary>
        /// Runs when the grid is about to leave a row, and only for user navigation: the control
        /// must be visible and the grid focused. With edits pending, the user is asked whether to
        /// save. Yes cancels the move if the save fails. No on a placeholder removes it and cancels
        /// the move; No on a saved row lets the move go ahead, and the edits are lost when the new
        /// row is shown. With no edits, a placeholder is removed in the same way. Any exception
        /// cancels the move.
        /// </summary>
        private void grEtablissements_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // The re-entry check comes first because saving or removing a row can make the
                // grid validate again.
                if (!_rowValidating && Visible && grEtablissements.Focused)
                {
                    _rowValidating = true;

                    try
                    {
                        if (Etat.ModifEnCours)
                        {
                            if (MessageQuatevia.MessageAsk(string.Empty, Resources.uc_Etab_DemandeEnregistrer))
                            {
                                e.Cancel = !EnregistrerSaisie();
                            }
                            else if (_listeEtab[grEtablissements.CurrentRow.Index].FINESS_Geo == string.Empty)
                            {
                                _listeEtab.RemoveAt(grEtablissements.CurrentRow.Index);
                                e.Cancel = true;
                            }
                        }
                        else if (_listeEtab[grEtablissements.CurrentRow.Index].FINESS_Geo == string.Empty)
                        {
                            _listeEtab.RemoveAt(grEtablissements.CurrentRow.Index);
                            e.Cancel = true;
                        }
                    }
                    finally
                    {
                        // Reset in finally so one failed validation cannot block every later one.
                        _rowValidating = false;
                    }
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                AfficherErreur(ex);
            }
        }

        /// <summary>
        /// Sorts on the clicked column. When the grid's current order is None or Descending it
        /// sorts Descending; when it is Ascending it sorts Ascending.
        /// </summary>
        private void grEtablissements_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (grEtablissements.SortOrder != SortOrder.Ascending)
                {
                    grEtablissements.Sort(grEtablissements.Columns[e.ColumnIndex], ListSortDirection.Descending);
                }
                else
                {
                    grEtablissements.Sort(grEtablissements.Columns[e.ColumnIndex], ListSortDirection.Ascending);
                }
            }
            catch (Exception ex)
            {
                AfficherErreur(ex);
            }
        }

        #endregion

        #region Methodes 

        /// <summary>
        /// Appends one blank establishment and selects it for entry. Only one unsaved row is
        /// allowed: if the last grid row already has an empty FINESS_Geo, nothing happens. Pending
        /// edits are saved first if the user agrees, and a failed save aborts the add. If the user
        /// refuses, the edits are dropped.
        /// </summary>
        private void Ajouter()
        {
            try
            {
                if (grEtablissements.Rows.Count > 0 && grEtablissements.Rows[grEtablissements.Rows.Count - 1].Cells[0].Value.ToString() == string.Empty)
                {
                    return;
                }
                else if (Etat.ModifEnCours && MessageQuatevia.MessageAsk(Resources.uc_Etab_Avert_Titre, Resources.uc_Etab_DemandeEnregistrer))
                {
                    if (!EnregistrerEtablissement(false))
                    {
                        return;
                    }
                }

                // Keeps SelectionChanged quiet while the new row is added and selected; the panel
                // is cleared explicitly just below.
                _chargementGrid = true;

                // Id -1 lets VerifierSaisie leave this entry out of its duplicate check. Its empty
                // FINESS_Geo makes AfficherEtablissement leave the panel blank.
                Etablissement etab = new Etablissement { Id = -1 };
                _listeEtab.Add(etab);
                // Relies on the bound list having already put the new row into the grid, as its
                // last row.
                grEtablissements.CurrentCell = grEtablissements.Rows[grEtablissements.Rows.Count - 1].Cells[0];

                AfficherEtablissement();

                txtFinessGeo.Focus();

                _chargementGrid = false;
            }
            catch (QuateviaInfoException ie)
            {
                throw ie;
            }
            catch (Exception ex)
            {
                TraiterErreur(ex);
            }
        }

        /// <summary>
        /// Deletes the shown establishment after confirmation, or removes an unsaved placeholder
        /// row.
        /// </summary>
        public bool Supprimer()
        {
            bool result = false;
            try
            {
                if (grEtablissements.CurrentRow != null)
                {
                    if (grEtablissements.CurrentRow.Cells[0].Value.ToString() != string.Empty)
                    {
                        // The confirmation names _IdentEnCours, which AfficherEtablissement set
                        // from the selected row.
                        if (MessageQuatevia.MessageAsk(Resources.uc_Etab_Suppr_Titre, Resources.uc_Etab_Suppr_Quest + _IdentEnCours.FINESS_Geo + " : " + _IdentEnCours.RaisonSociale))
                        {
                            // Keeps a reference so the FINESS_Geo and folder path can still be
                            // read once the entity is deleted and removed from the list.
                            Etablissement etabASupprimer = _IdentEnCours;

                            _srvEtab.SupprimerEtablissement(_IdentEnCours);

                            _listeEtab.Remove(_IdentEnCours);

                            // Deleting the current establishment needs a replacement current one.
                            // If others remain, the first in the list is saved as current, the
                            // establishment base is closed, and the grid reloads on it. If none
                            // remain, the current establishment is cleared, the menu and title are
                            // refreshed, and a blank entry is opened.
                            if (Etat.EtabEnCours.FINESS_Geo == etabASupprimer.FINESS_Geo)
                            {
                                if (_listeEtab.Count > 0)
                                {
                                    _srvEtab.Enregistrer(_listeEtab[0], true);

                                    // The base is closed before Etat.EtabEnCours changes, so it is
                                    // the deleted establishment's base that gets closed.
                                    Etat.BaseEtab.FermetureBase();

                                    Etat.EtabEnCours = _listeEtab[0];

                                    ChargerListeEtab(_listeEtab[0].FINESS_Geo);

                                    ((frmMainBase)ParentForm).MAJ_InfoTitre();

                                    MessageQuatevia.MessageInfo(Resources.uc_Etab_ConfirmTitre, Resources.uc_Etab_ConfirmMessageChangementEtabEnCours + Etat.EtabEnCours.FINESS_Geo);
                                }
                                else
                                {
                                    Etat.BaseEtab.FermetureBase(); 
                                    Etat.EtabEnCours = null;

                                    ((frmMainBase)ParentForm).RechargerMenu();
                                    ((frmMainBase)ParentForm).MAJ_InfoTitre();

                                    Ajouter();
                                }
                            }
                            else
                            {
                                // Deleting a non-current establishment only needs a reload, which
                                // reselects the current one.
                                ChargerListeEtab(string.Empty);
                            }

                            // The folder is removed after the list and state are updated; in the
                            // current-establishment branches this is after its base was closed. A
                            // failed delete is ignored, so the record removal still stands.
                            if (System.IO.Directory.Exists(etabASupprimer.CheminEtablissement))
                            {
                                try
                                {
                                    System.IO.Directory.Delete(etabASupprimer.CheminEtablissement, true);
                                }
                                catch { }
                            }

                            Etat.ModifEnCours = false;
                        }
                    }
                    else if (grEtablissements.Rows.Count > 1)
                    {
                        // Placeholder branch: the row is only in the grid's list and never saved,
                        // so removing the grid row is enough. With a single row nothing is
                        // removed.
                        grEtablissements.Rows.RemoveAt(grEtablissements.CurrentRow.Index);

                        if (grEtablissements.CurrentRow != null)
                        {
                            grEtablissements.CurrentRow.Selected = true;
                        }

                        Etat.ModifEnCours = false;
                    }
                }
            }
            catch (Exception ex)
            {
                TraiterErreur(ex);
            }
            return result;
        }

        /// <summary>
        /// Copies the panel into _IdentEnCours and saves it. selectEtabCourant asks the service to
        /// make the establishment current, and the method also forces this in two cases: no
        /// establishment is current yet, or FINESS_Geo changed. That includes every new entry,
        /// since its FINESS_Geo starts empty. Returns false when a field check fails with a
        /// tooltip. Informational exceptions go to the caller. With no pending edit and no forced
        /// selection it returns true without saving.
        /// </summary>
        private bool EnregistrerEtablissement(bool selectEtabCourant)
        {
            bool result = false;
            try
            {
                bool modifFines = false;
                string ancienChemin = null;

                if (Etat.ModifEnCours | selectEtabCourant)
                {
                    if (VerifierSaisie())
                    {
                        if (_IdentEnCours == null)
                        {
                            _IdentEnCours = new Etablissement();
                        }

                        // Reads Etat.EtabEnCours.FINESS_Geo, so a current establishment object
                        // must be set at this point.
                        if (string.IsNullOrEmpty(Etat.EtabEnCours.FINESS_Geo))
                        {
                            selectEtabCourant = true;
                        }

                        // Example: changing a saved row's code from X to Y sets modifFines and
                        // forces selection, and records the old folder path below. A new entry
                        // (code empty, now typed) forces selection but records no old path.
                        if (_IdentEnCours.FINESS_Geo != txtFinessGeo.Text)
                        {
                            modifFines = true;
                            selectEtabCourant = true;
                        }

                        if (!string.IsNullOrEmpty(_IdentEnCours.FINESS_Geo) && _IdentEnCours.FINESS_Geo != txtFinessGeo.Text)
                        {
                            // Read before FINESS_Geo is overwritten below, so it is the path the
                            // entity had before the edit.
                            ancienChemin = _IdentEnCours.CheminEtablissement;
                        }

                        _IdentEnCours.FINESS_Geo = txtFinessGeo.Text;
                        _IdentEnCours.FINESS_Juridique = txtFinessJurid.Text;
                        _IdentEnCours.RaisonSociale = txtRaisonSociale.Text;
                        // Maps the combo index to the enum value at that position in
                        // Enum.GetValues, which is the reverse of the "- 1" used when displaying.
                        _IdentEnCours.Statut = (Etablissement.EnumStatut)Enum.GetValues(typeof(Etablissement.EnumStatut)).GetValue(cbStatut.SelectedIndex);
                        _IdentEnCours.OptionTarif = cbOptTarifaire.SelectedIndex;
                        // VerifierSaisie has already required one button of each yes/no pair to be
                        // checked, so every flag below gets a value.
                        if (rbPUI_Oui.Checked)
                        {
                            _IdentEnCours.PresencePUI = true;
                        }
                        else if (rbPUI_Non.Checked)
                        {
                            _IdentEnCours.PresencePUI = false;
                        }
                        if (rbPASA_Oui.Checked)
                        {
                            _IdentEnCours.PASAEnActivite = true;
                        }
                        else if (rbPASA_Non.Checked)
                        {
                            _IdentEnCours.PASAEnActivite = false;
                        }
                        if (rbUHR_Oui.Checked)
                        {
                            _IdentEnCours.UHREnActivite = true;
                        }
                        else if (rbUHR_Non.Checked)
                        {
                            _IdentEnCours.UHREnActivite = false;
                        }
                        if (rbAlzheimer_Oui.Checked)
                        {
                            _IdentEnCours.UniteAlzheimer = true;
                        }
                        else if (rbAlzheimer_Non.Checked)
                        {
                            _IdentEnCours.UniteAlzheimer = false;
                        }
                        if (rbUHRPASA_Oui.Checked)
                        {
                            _IdentEnCours.UHR_PASA = true;
                        }
                        else if (rbUHRPASA_Non.Checked)
                        {
                            _IdentEnCours.UHR_PASA = false;
                        }
                        if (rbAlzheimerPASA_Oui.Checked)
                        {
                            _IdentEnCours.Alzheimer_PASA = true;
                        }
                        else if (rbAlzheimerPASA_Non.Checked)
                        {
                            _IdentEnCours.Alzheimer_PASA = false;
                        }
                        if (rbAutreUnite_Oui.Checked)
                        {
                            _IdentEnCours.AutreUnite = true;
                        }
                        else if (rbAutreUnite_Non.Checked)
                        {
                            _IdentEnCours.AutreUnite = false;
                        }
                        // These conversions follow VerifierSaisie's TryParse checks on the same
                        // texts, so they parse.
                        _IdentEnCours.NbPlaceHP = Convert.ToInt32(txtNbPlaceHP.Text);
                        _IdentEnCours.NbPlaceHT = Convert.ToInt32(txtNbPlaceHT.Text);
                        _IdentEnCours.NbPlaceAJ = Convert.ToInt32(txtNbPlaceAJ.Text);
                        _IdentEnCours.NbPlaceAideSoc = Convert.ToInt32(txtNbPlaceAideSoc.Text);

                        // Only ever set here, never cleared: once the entity is flagged current it
                        // stays flagged locally, even on a plain save.
                        _IdentEnCours.EtabCourant = _IdentEnCours.EtabCourant | selectEtabCourant;

                        _srvEtab.Enregistrer(_IdentEnCours, selectEtabCourant);

                        // Once the FINESS_Geo of an existing entry has changed, the open
                        // establishment base is closed; the old folder is deleted further down.
                        if (!string.IsNullOrEmpty(ancienChemin))
                        {
                            Etat.BaseEtab.FermetureBase(); 
                        }

                        if (_IdentEnCours.EtabCourant)
                        {
                            Etat.EtabEnCours = _IdentEnCours;
                        }

                        // modifFines always forces selectEtabCourant above, so in effect the
                        // identification step is validated whenever FINESS_Geo changed.
                        if (selectEtabCourant & modifFines)
                        {
                            EtapeSrv etapeSrv = new EtapeSrv();
                            etapeSrv.ValiderEtape(EnumEtape.A_IDENT_ETAB);
                        }

                        Etat.ModifEnCours = false;

                        // Inside RowValidating the grid is already changing rows, so it is not
                        // rebound there.
                        if (!_rowValidating)
                        {
                            ChargerListeEtab(_IdentEnCours.FINESS_Geo);
                        }

                        // Removal happens after the save and the base closure. A failed delete is
                        // ignored and leaves the old folder on disk.
                        if (!string.IsNullOrEmpty(ancienChemin) && System.IO.Directory.Exists(ancienChemin))
                        {
                            try
                            {
                                System.IO.Directory.Delete(ancienChemin, true);
                            }
                            catch (Exception) { }
                        }

                        // After a reload, _IdentEnCours is the freshly loaded row object, so this
                        // copies the name onto the object held in Etat.EtabEnCours before the
                        // title is refreshed.
                        if (_IdentEnCours.EtabCourant)
                        {
                            Etat.EtabEnCours.RaisonSociale = _IdentEnCours.RaisonSociale;
                        }
                        ((frmMainBase)ParentForm).MAJ_InfoTitre();

                        if (selectEtabCourant)
                        {
                            MessageQuatevia.MessageInfo(Resources.uc_Etab_ConfirmTitre, Resources.uc_Etab_ConfirmMessageSelectionCourant + Etat.EtabEnCours.FINESS_Geo);
                        }
                        else
                        {
                            MessageQuatevia.MessageInfo(Resources.uc_Etab_ConfirmTitre, Resources.uc_Etab_ConfirmMessageEnregistre);
                        }

                        result = true;
                    }
                }
                else
                {
                    result = true;
                }
            }
            catch (QuateviaInfoException ie)
            {
                throw ie;
            }
            catch (Exception ex)
            {
                TraiterErreur(ex);
            }
            return result;
        }

        /// <summary>
        /// Clears the panel, takes the selected row's entity, and fills the controls from it. With
        /// no selected row the previous _IdentEnCours is kept. A placeholder with an empty
        /// FINESS_Geo leaves the panel blank for entry.
        /// </summary>
        private void AfficherEtablissement()
        {
            try
            {
                ViderLaSaisieEnCours();

                if (grEtablissements.SelectedRows.Count > 0)
                {
                    _IdentEnCours = (Etablissement)grEtablissements.SelectedRows[0].DataBoundItem;
                }

                if (_IdentEnCours != null && _IdentEnCours.FINESS_Geo != string.Empty)
                {
                    txtFinessGeo.Text = _IdentEnCours.FINESS_Geo;
                    txtFinessJurid.Text = _IdentEnCours.FINESS_Juridique;
                    txtRaisonSociale.Text = _IdentEnCours.RaisonSociale;
                    // Statut values start at 1 while combo indexes start at 0; a stored 3 selects
                    // the third item.
                    cbStatut.SelectedIndex = (int)_IdentEnCours.Statut - 1;
                    cbOptTarifaire.SelectedIndex = _IdentEnCours.OptionTarif;
                    rbPUI_Oui.Checked = _IdentEnCours.PresencePUI == true;
                    rbPUI_Non.Checked = _IdentEnCours.PresencePUI == false;
                    rbPASA_Oui.Checked = _IdentEnCours.PASAEnActivite == true;
                    rbPASA_Non.Checked = _IdentEnCours.PASAEnActivite == false;
                    rbUHR_Oui.Checked = _IdentEnCours.UHREnActivite == true;
                    rbUHR_Non.Checked = _IdentEnCours.UHREnActivite == false;
                    rbAlzheimer_Oui.Checked = _IdentEnCours.UniteAlzheimer == true;
                    rbAlzheimer_Non.Checked = _IdentEnCours.UniteAlzheimer == false;
                    rbUHRPASA_Oui.Checked = _IdentEnCours.UHR_PASA == true;
                    rbUHRPASA_Non.Checked = _IdentEnCours.UHR_PASA == false;
                    rbAlzheimerPASA_Oui.Checked = _IdentEnCours.Alzheimer_PASA == true;
                    rbAlzheimerPASA_Non.Checked = _IdentEnCours.Alzheimer_PASA == false;
                    rbAutreUnite_Oui.Checked = _IdentEnCours.AutreUnite == true;
                    rbAutreUnite_Non.Checked = _IdentEnCours.AutreUnite == false;
                    txtNbPlaceHP.Text = _IdentEnCours.NbPlaceHP.ToString();
                    txtNbPlaceHT.Text = _IdentEnCours.NbPlaceHT.ToString();
                    txtNbPlaceAJ.Text = _IdentEnCours.NbPlaceAJ.ToString();
                    txtNbPlaceAideSoc.Text = _IdentEnCours.NbPlaceAideSoc.ToString();
                }

                // Reset after the fill, so the panel starts with no pending edit whatever the
                // programmatic changes triggered.
                Etat.ModifEnCours = false;
            }
            catch (Exception ex)
            {
                TraiterErreur(ex);
            }
        }

        #endregion

        #region Controle des entrees 

        /// <summary>
        /// Checks the panel before a save. Structural errors (duplicate or invalid code, empty
        /// name, missing choice) throw an informational exception, titled here and passed back up
        /// for display. Invalid place counts show a tooltip on the field and return false instead.
        /// </summary>
        public bool VerifierSaisie()
        {
            bool result = false;
            try
            {
                #region Faire les controles

                #region Test de la cle primaire = txtFinessGeo

                // Collects the codes of every other entry, with the entity being edited left out
                // by Id. When _IdentEnCours is null the dictionary stays empty and no duplicate
                // can be found.
                Dictionary<string, int> dico = new Dictionary<string, int>();
                foreach (Etablissement itEtab in _listeEtab)
                {
                    if (_IdentEnCours != null && _IdentEnCours.Id != itEtab.Id)
                    {
                        dico.Add(itEtab.FINESS_Geo, itEtab.Id);
                    }
                }

                // The lookup uses the trimmed, upper-cased input against codes stored as they are.
                // Input " ab1 " is looked up as "AB1", so it matches only a stored "AB1".
                if (dico.ContainsKey(txtFinessGeo.Text.Trim().ToUpper()))
                {
                    throw new QuateviaInfoException(Resources.uc_Etab_Erreur_Doublon);
                }
                #endregion

                // The box is trimmed before VerifFiness runs, and the trimmed text is what gets
                // saved.
                txtFinessGeo.Text = txtFinessGeo.Text.Trim();
                if (!EtablissementSrv.VerifFiness(txtFinessGeo.Text))
                {
                    throw new QuateviaInfoException(Resources.uc_Etab_Erreur_FINESS_Geo);
                }

                // This code is checked as typed, without trimming.
                if (!EtablissementSrv.VerifFiness(txtFinessJurid.Text))
                {
                    throw new QuateviaInfoException(Resources.uc_Etab_Erreur_FINESS_Juridique);
                }

                txtRaisonSociale.Text = txtRaisonSociale.Text.Trim();
                if (string.IsNullOrEmpty(txtRaisonSociale.Text))
                {
                    throw new QuateviaInfoException(Resources.uc_Etab_Erreur_Raison_Vide);
                }

                if (cbStatut.SelectedIndex < 0)
                {
                    throw new QuateviaInfoException(Resources.uc_Etab_Erreur_Statut);
                }

                if (cbOptTarifaire.SelectedIndex < 0)
                {
                    throw new QuateviaInfoException(Resources.uc_Etab_Erreur_OptTarif);
                }

                if (!rbPUI_Oui.Checked && !rbPUI_Non.Checked)
                {
                    throw new QuateviaInfoException(Resources.uc_Etab_Erreur_PUI);
                }

                if (!rbPASA_Oui.Checked && !rbPASA_Non.Checked)
                {
                    throw new QuateviaInfoException(Resources.uc_Etab_Erreur_PASA);
                }

                if (!rbUHR_Oui.Checked && !rbUHR_Non.Checked)
                {
                    throw new QuateviaInfoException(Resources.uc_Etab_Erreur_UHR);
                }

                if (!rbAlzheimer_Oui.Checked && !rbAlzheimer_Non.Checked)
                {
                    throw new QuateviaInfoException(Resources.uc_Etab_Erreur_UniteAlzh);
                }
                if (!rbUHRPASA_Oui.Checked && !rbUHRPASA_Non.Checked)
                {
                    throw new QuateviaInfoException(Resources.uc_Etab_Erreur_UHRPASA);
                }

                if (!rbAlzheimerPASA_Oui.Checked && !rbAlzheimerPASA_Non.Checked)
                {
                    throw new QuateviaInfoException(Resources.uc_Etab_Erreur_UniteAlzhPASA);
                }

                if (!rbAutreUnite_Oui.Checked && !rbAutreUnite_Non.Checked)
                {
                    throw new QuateviaInfoException(Resources.uc_Etab_Erreur_AutreUnite);
                }

                // Bed counts: HP must be at least 1; HT, AJ and aide-sociale may be 0. For
                // example, HP "0" fails while HT "0" passes. Text that does not parse fails either
                // way.
                int nb_inf = 0;
                if (!int.TryParse(txtNbPlaceHP.Text, out nb_inf) || nb_inf <= 0)
                {
                    MessageQuatevia.MesssageToolTip(string.Empty, Resources.uc_Etab_NbPlaceToolTip0, txtNbPlaceHP);
                    return false;
                }
                nb_inf = 0;
                if (!int.TryParse(txtNbPlaceHT.Text, out nb_inf) || nb_inf < 0)
                {
                    MessageQuatevia.MesssageToolTip(string.Empty, Resources.uc_Etab_NbPlaceToolTip0, txtNbPlaceHT);
                    return false;
                }
                nb_inf = 0;
                if (!int.TryParse(txtNbPlaceAJ.Text, out nb_inf) || nb_inf < 0)
                {
                    MessageQuatevia.MesssageToolTip(string.Empty, Resources.uc_Etab_NbPlaceToolTip0, txtNbPlaceAJ);
                    return false;
                }
                if (!int.TryParse(txtNbPlaceAideSoc.Text, out nb_inf) || nb_inf < 0)
                {
                    MessageQuatevia.MesssageToolTip(string.Empty, Resources.uc_Etab_NbPlaceToolTip0, txtNbPlaceAideSoc);
                    return false;
                }
                #endregion

                result = true;
            }
            catch (QuateviaInfoException ie)
            {
                ie.TitreFenetre = Resources.uc_Etab_Erreur_Verifier;
                throw ie;
            }
            catch (Exception ex)
            {
                TraiterErreur(ex);
            }
            return result;
        }

        #endregion

        #region Methodes utilitaire 

        /// <summary>
        /// Hands each direct child of gbEtab to ViderControles, including the panels that hold the
        /// yes/no radio pairs and the action buttons.
        /// </summary>
        private void ViderLaSaisieEnCours()
        {
            foreach (Control ctr in gbEtab.Controls)
            {
                ViderControles(ctr);
            }
        }

        #endregion

        /// <summary>
        /// Restyles column 3, the EtabCourant checkbox, after each row is painted: flat, grey and
        /// read-only. It depends on InitialiserColonnes having put that column fourth.
        /// </summary>
        private void grEtablissements_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridViewCell cell = grEtablissements.Rows[e.RowIndex].Cells[3];
            var flatCheckBoxCell = cell as DataGridViewCheckBoxCell;
            flatCheckBoxCell.FlatStyle = FlatStyle.Flat;
            flatCheckBoxCell.Style.ForeColor = Color.DarkGray;
            cell.ReadOnly = true;
        }

        #region Code genere par le Concepteur Windows Form

        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources gérées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container; the controls themselves are released by the base
            // Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is read-only, selects full rows with no multi-select, so
        /// SelectedRows[0] is the current row, and users cannot add rows, so new rows come only
        /// from Ajouter. The grid's RowPostPaint, RowValidating and SelectionChanged, the five
        /// buttons, and the control's Load and Enter are wired here. The FINESS boxes allow 9
        /// characters and the count boxes 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitre = new System.Windows.Forms.Label();
            this.gbListeEtab = new System.Windows.Forms.GroupBox();
            this.grEtablissements = new System.Windows.Forms.DataGridView();
            this.btAjouter = new System.Windows.Forms.Button();
            this.btSupprimer = new System.Windows.Forms.Button();
            this.gbEtab = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtNbPlaceAideSoc = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtNbPlaceAJ = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtNbPlaceHT = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtNbPlaceHP = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rbAutreUnite_Non = new System.Windows.Forms.RadioButton();
            this.rbAutreUnite_Oui = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbAlzheimer_Non = new System.Windows.Forms.RadioButton();
            this.rbAlzheimer_Oui = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbPUI_Non = new System.Windows.Forms.RadioButton();
            this.rbPUI_Oui = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbUHR_Non = new System.Windows.Forms.RadioButton();
            this.rbUHR_Oui = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbPASA_Non = new System.Windows.Forms.RadioButton();
            this.rbPASA_Oui = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.cbOptTarifaire = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFinessJurid = new System.Windows.Forms.TextBox();
            this.cbStatut = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRaisonSociale = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFinessGeo = new System.Windows.Forms.TextBox();
            this.btAnnuler = new System.Windows.Forms.Button();
            this.btSelectionner = new System.Windows.Forms.Button();
            this.btValider = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rbUHRPASA_Non = new System.Windows.Forms.RadioButton();
            this.rbUHRPASA_Oui = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rbAlzheimerPASA_Non = new System.Windows.Forms.RadioButton();
            this.rbAlzheimerPASA_Oui = new System.Windows.Forms.RadioButton();
            this.label16 = new System.Windows.Forms.Label();
            this.gbListeEtab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grEtablissements)).BeginInit();
            this.gbEtab.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitre
            // 
            this.lblTitre.AutoSize = true;
            this.lblTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitre.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblTitre.Location = new System.Drawing.Point(5, 2);
            this.lblTitre.Name = "lblTitre";
            this.lblTitre.Size = new System.Drawing.Size(235, 20);
            this.lblTitre.TabIndex = 0;
            this.lblTitre.Text = "Etablissements  du r?seau";
            // 
            // gbListeEtab
            // 
            this.gbListeEtab.BackColor = System.Drawing.Color.Transparent;
            this.gbListeEtab.Controls.Add(this.grEtablissements);
            this.gbListeEtab.Controls.Add(this.btAjouter);
            this.gbListeEtab.Controls.Add(this.btSupprimer);
            this.gbListeEtab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gbListeEtab.Location = new System.Drawing.Point(13, 34);
            this.gbListeEtab.Name = "gbListeEtab";
            this.gbListeEtab.Size = new System.Drawing.Size(686, 201);
            this.gbListeEtab.TabIndex = 0;
            this.gbListeEtab.TabStop = false;
            this.gbListeEtab.Text = "Liste des ?tablissements";
            // 
            // grEtablissements
            // 
            this.grEtablissements.AllowUserToAddRows = false;
            this.grEtablissements.AllowUserToDeleteRows = false;
            this.grEtablissements.AllowUserToOrderColumns = true;
            this.grEtablissements.AllowUserToResizeRows = false;
            this.grEtablissements.CausesValidation = false;
            this.grEtablissements.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grEtablissements.Location = new System.Drawing.Point(7, 19);
            this.grEtablissements.MultiSelect = false;
            this.grEtablissements.Name = "grEtablissements";
            this.grEtablissements.ReadOnly = true;
            this.grEtablissements.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grEtablissements.Size = new System.Drawing.Size(673, 147);
            this.grEtablissements.StandardTab = true;
            this.grEtablissements.TabIndex = 0;
            this.grEtablissements.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grEtablissements_RowPostPaint);
            this.grEtablissements.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grEtablissements_RowValidating);
            this.grEtablissements.SelectionChanged += new System.EventHandler(this.grEtablissements_SelectionChanged);
            // 
            // btAjouter
            // 
            this.btAjouter.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btAjouter.Location = new System.Drawing.Point(226, 172);
            this.btAjouter.Name = "btAjouter";
            this.btAjouter.Size = new System.Drawing.Size(75, 23);
            this.btAjouter.TabIndex = 1;
            this.btAjouter.Text = "Ajouter";
            this.btAjouter.UseVisualStyleBackColor = true;
            this.btAjouter.Click += new System.EventHandler(this.btAjouter_Click);
            // 
            // btSupprimer
            // 
            this.btSupprimer.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btSupprimer.Location = new System.Drawing.Point(339, 172);
            this.btSupprimer.Name = "btSupprimer";
            this.btSupprimer.Size = new System.Drawing.Size(75, 23);
            this.btSupprimer.TabIndex = 2;
            this.btSupprimer.Text = "Supprimer";
            this.btSupprimer.UseVisualStyleBackColor = true;
            this.btSupprimer.Click += new System.EventHandler(this.btSupprimer_Click);
            // 
            // gbEtab
            // 
            this.gbEtab.Controls.Add(this.panel6);
            this.gbEtab.Controls.Add(this.panel7);
            this.gbEtab.Controls.Add(this.label14);
            this.gbEtab.Controls.Add(this.txtNbPlaceAideSoc);
            this.gbEtab.Controls.Add(this.label13);
            this.gbEtab.Controls.Add(this.txtNbPlaceAJ);
            this.gbEtab.Controls.Add(this.label12);
            this.gbEtab.Controls.Add(this.txtNbPlaceHT);
            this.gbEtab.Controls.Add(this.label11);
            this.gbEtab.Controls.Add(this.txtNbPlaceHP);
            this.gbEtab.Controls.Add(this.panel5);
            this.gbEtab.Controls.Add(this.panel4);
            this.gbEtab.Controls.Add(this.panel3);
            this.gbEtab.Controls.Add(this.panel2);
            this.gbEtab.Controls.Add(this.panel1);
            this.gbEtab.Controls.Add(this.cbOptTarifaire);
            this.gbEtab.Controls.Add(this.label2);
            this.gbEtab.Controls.Add(this.label1);
            this.gbEtab.Controls.Add(this.txtFinessJurid);
            this.gbEtab.Controls.Add(this.cbStatut);
            this.gbEtab.Controls.Add(this.label8);
            this.gbEtab.Controls.Add(this.label4);
            this.gbEtab.Controls.Add(this.txtRaisonSociale);
            this.gbEtab.Controls.Add(this.label5);
            this.gbEtab.Controls.Add(this.txtFinessGeo);
            this.gbEtab.Controls.Add(this.btAnnuler);
            this.gbEtab.Controls.Add(this.btSelectionner);
            this.gbEtab.Controls.Add(this.btValider);
            this.gbEtab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gbEtab.Location = new System.Drawing.Point(13, 251);
            this.gbEtab.Name = "gbEtab";
            this.gbEtab.Size = new System.Drawing.Size(686, 428);
            this.gbEtab.TabIndex = 1;
            this.gbEtab.TabStop = false;
            this.gbEtab.Text = "Identification de l\'?tablissement";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label14.Location = new System.Drawing.Point(17, 350);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(249, 15);
            this.label14.TabIndex = 24;
            this.label14.Text = "Nombre de place d\'AIDE SOCIALE AU LOGEMENT :";
            // 
            // txtNbPlaceAideSoc
            // 
            this.txtNbPlaceAideSoc.BackColor = System.Drawing.SystemColors.Window;
            this.txtNbPlaceAideSoc.ForeColor = System.Drawing.Color.MidnightBlue;
            this.txtNbPlaceAideSoc.Location = new System.Drawing.Point(373, 347);
            this.txtNbPlaceAideSoc.MaxLength = 10;
            this.txtNbPlaceAideSoc.Name = "txtNbPlaceAideSoc";
            this.txtNbPlaceAideSoc.Size = new System.Drawing.Size(80, 21);
            this.txtNbPlaceAideSoc.TabIndex = 13;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label13.Location = new System.Drawing.Point(17, 323);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(208, 15);
            this.label13.TabIndex = 22;
            this.label13.Text = "Nombre de place de CENTRE D\'AJ :";
            // 
            // txtNbPlaceAJ
            // 
            this.txtNbPlaceAJ.BackColor = System.Drawing.SystemColors.Window;
            this.txtNbPlaceAJ.ForeColor = System.Drawing.Color.MidnightBlue;
            this.txtNbPlaceAJ.Location = new System.Drawing.Point(373, 320);
            this.txtNbPlaceAJ.MaxLength = 10;
            this.txtNbPlaceAJ.Name = "txtNbPlaceAJ";
            this.txtNbPlaceAJ.Size = new System.Drawing.Size(80, 21);
            this.txtNbPlaceAJ.TabIndex = 12;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label12.Location = new System.Drawing.Point(17, 296);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(320, 15);
            this.label12.TabIndex = 20;
            this.label12.Text = "Nombre de place d\'hospitalisation temps complet (HT) :";
            // 
            // txtNbPlaceHT
            // 
            this.txtNbPlaceHT.BackColor = System.Drawing.SystemColors.Window;
            this.txtNbPlaceHT.ForeColor = System.Drawing.Color.MidnightBlue;
            this.txtNbPlaceHT.Location = new System.Drawing.Point(373, 293);
            this.txtNbPlaceHT.MaxLength = 10;
            this.txtNbPlaceHT.Name = "txtNbPlaceHT";
            this.txtNbPlaceHT.Size = new System.Drawing.Size(80, 21);
            this.txtNbPlaceHT.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label11.Location = new System.Drawing.Point(18, 269);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(320, 15);
            this.label11.TabIndex = 15;
            this.label11.Text = "Nombre de place d\'hospitalisation partiel (AJ, HDJ, HTS\\Plein air) :";
            // 
            // txtNbPlaceHP
            // 
            this.txtNbPlaceHP.BackColor = System.Drawing.SystemColors.Window;
            this.txtNbPlaceHP.ForeColor = System.Drawing.Color.MidnightBlue;
            this.txtNbPlaceHP.Location = new System.Drawing.Point(373, 266);
            this.txtNbPlaceHP.MaxLength = 10;
            this.txtNbPlaceHP.Name = "txtNbPlaceHP";
            this.txtNbPlaceHP.Size = new System.Drawing.Size(80, 21);
            this.txtNbPlaceHP.TabIndex = 10;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rbAutreUnite_Non);
            this.panel5.Controls.Add(this.rbAutreUnite_Oui);
            this.panel5.Controls.Add(this.label10);
            this.panel5.Location = new System.Drawing.Point(358, 210);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(322, 19);
            this.panel5.TabIndex = 8;
            // 
            // rbAutreUnite_Non
            // 
            this.rbAutreUnite_Non.AutoSize = true;
            this.rbAutreUnite_Non.Location = new System.Drawing.Point(239, -2);
            this.rbAutreUnite_Non.Name = "rbAutreUnite_Non";
            this.rbAutreUnite_Non.Size = new System.Drawing.Size(48, 19);
            this.rbAutreUnite_Non.TabIndex = 1;
            this.rbAutreUnite_Non.TabStop = true;
            this.rbAutreUnite_Non.Text = "Non";
            this.rbAutreUnite_Non.UseVisualStyleBackColor = true;
            // 
            // rbAutreUnite_Oui
            // 
            this.rbAutreUnite_Oui.AutoSize = true;
            this.rbAutreUnite_Oui.Location = new System.Drawing.Point(153, -2);
            this.rbAutreUnite_Oui.Name = "rbAutreUnite_Oui";
            this.rbAutreUnite_Oui.Size = new System.Drawing.Size(44, 19);
            this.rbAutreUnite_Oui.TabIndex = 0;
            this.rbAutreUnite_Oui.TabStop = true;
            this.rbAutreUnite_Oui.Text = "Oui";
            this.rbAutreUnite_Oui.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label10.Location = new System.Drawing.Point(12, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(124, 15);
            this.label10.TabIndex = 31;
            this.label10.Text = "Autre unite am?nag?e :";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbAlzheimer_Non);
            this.panel4.Controls.Add(this.rbAlzheimer_Oui);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Location = new System.Drawing.Point(6, 235);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(322, 19);
            this.panel4.TabIndex = 6;
            // 
            // rbAlzheimer_Non
            // 
            this.rbAlzheimer_Non.AutoSize = true;
            this.rbAlzheimer_Non.Location = new System.Drawing.Point(239, -2);
            this.rbAlzheimer_Non.Name = "rbAlzheimer_Non";
            this.rbAlzheimer_Non.Size = new System.Drawing.Size(48, 19);
            this.rbAlzheimer_Non.TabIndex = 1;
            this.rbAlzheimer_Non.TabStop = true;
            this.rbAlzheimer_Non.Text = "Non";
            this.rbAlzheimer_Non.UseVisualStyleBackColor = true;
            // 
            // rbAlzheimer_Oui
            // 
            this.rbAlzheimer_Oui.AutoSize = true;
            this.rbAlzheimer_Oui.Location = new System.Drawing.Point(153, -2);
            this.rbAlzheimer_Oui.Name = "rbAlzheimer_Oui";
            this.rbAlzheimer_Oui.Size = new System.Drawing.Size(44, 19);
            this.rbAlzheimer_Oui.TabIndex = 0;
            this.rbAlzheimer_Oui.TabStop = true;
            this.rbAlzheimer_Oui.Text = "Oui";
            this.rbAlzheimer_Oui.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label9.Location = new System.Drawing.Point(12, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(94, 15);
            this.label9.TabIndex = 31;
            this.label9.Text = "Unit? alzheimer :";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbPUI_Non);
            this.panel3.Controls.Add(this.rbPUI_Oui);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Location = new System.Drawing.Point(6, 160);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(346, 19);
            this.panel3.TabIndex = 5;
            // 
            // rbPUI_Non
            // 
            this.rbPUI_Non.AutoSize = true;
            this.rbPUI_Non.Location = new System.Drawing.Point(239, -2);
            this.rbPUI_Non.Name = "rbPUI_Non";
            this.rbPUI_Non.Size = new System.Drawing.Size(48, 19);
            this.rbPUI_Non.TabIndex = 1;
            this.rbPUI_Non.TabStop = true;
            this.rbPUI_Non.Text = "Non";
            this.rbPUI_Non.UseVisualStyleBackColor = true;
            // 
            // rbPUI_Oui
            // 
            this.rbPUI_Oui.AutoSize = true;
            this.rbPUI_Oui.Location = new System.Drawing.Point(154, -2);
            this.rbPUI_Oui.Name = "rbPUI_Oui";
            this.rbPUI_Oui.Size = new System.Drawing.Size(44, 19);
            this.rbPUI_Oui.TabIndex = 0;
            this.rbPUI_Oui.TabStop = true;
            this.rbPUI_Oui.Text = "Oui";
            this.rbPUI_Oui.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label7.Location = new System.Drawing.Point(12, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 15);
            this.label7.TabIndex = 31;
            this.label7.Text = "Pr?sence d\'une PUI :";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbUHR_Non);
            this.panel2.Controls.Add(this.rbUHR_Oui);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Location = new System.Drawing.Point(7, 210);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(345, 19);
            this.panel2.TabIndex = 9;
            // 
            // rbUHR_Non
            // 
            this.rbUHR_Non.AutoSize = true;
            this.rbUHR_Non.Location = new System.Drawing.Point(238, -2);
            this.rbUHR_Non.Name = "rbUHR_Non";
            this.rbUHR_Non.Size = new System.Drawing.Size(48, 19);
            this.rbUHR_Non.TabIndex = 1;
            this.rbUHR_Non.TabStop = true;
            this.rbUHR_Non.Text = "Non";
            this.rbUHR_Non.UseVisualStyleBackColor = true;
            // 
            // rbUHR_Oui
            // 
            this.rbUHR_Oui.AutoSize = true;
            this.rbUHR_Oui.Location = new System.Drawing.Point(152, -2);
            this.rbUHR_Oui.Name = "rbUHR_Oui";
            this.rbUHR_Oui.Size = new System.Drawing.Size(44, 19);
            this.rbUHR_Oui.TabIndex = 0;
            this.rbUHR_Oui.TabStop = true;
            this.rbUHR_Oui.Text = "Oui";
            this.rbUHR_Oui.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label6.Location = new System.Drawing.Point(11, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 15);
            this.label6.TabIndex = 31;
            this.label6.Text = "En activit? UHR :";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbPASA_Non);
            this.panel1.Controls.Add(this.rbPASA_Oui);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(6, 186);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(346, 19);
            this.panel1.TabIndex = 7;
            // 
            // rbPASA_Non
            // 
            this.rbPASA_Non.AutoSize = true;
            this.rbPASA_Non.Location = new System.Drawing.Point(239, -2);
            this.rbPASA_Non.Name = "rbPASA_Non";
            this.rbPASA_Non.Size = new System.Drawing.Size(48, 19);
            this.rbPASA_Non.TabIndex = 1;
            this.rbPASA_Non.TabStop = true;
            this.rbPASA_Non.Text = "Non";
            this.rbPASA_Non.UseVisualStyleBackColor = true;
            // 
            // rbPASA_Oui
            // 
            this.rbPASA_Oui.AutoSize = true;
            this.rbPASA_Oui.Location = new System.Drawing.Point(153, -2);
            this.rbPASA_Oui.Name = "rbPASA_Oui";
            this.rbPASA_Oui.Size = new System.Drawing.Size(44, 19);
            this.rbPASA_Oui.TabIndex = 0;
            this.rbPASA_Oui.TabStop = true;
            this.rbPASA_Oui.Text = "Oui";
            this.rbPASA_Oui.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label3.Location = new System.Drawing.Point(12, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 15);
            this.label3.TabIndex = 31;
            this.label3.Text = "En activit? PASA :";
            // 
            // cbOptTarifaire
            // 
            this.cbOptTarifaire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOptTarifaire.FormattingEnabled = true;
            this.cbOptTarifaire.Location = new System.Drawing.Point(158, 128);
            this.cbOptTarifaire.Name = "cbOptTarifaire";
            this.cbOptTarifaire.Size = new System.Drawing.Size(135, 23);
            this.cbOptTarifaire.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label2.Location = new System.Drawing.Point(17, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 15);
            this.label2.TabIndex = 8;
            this.label2.Text = "Option tarifaire :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label1.Location = new System.Drawing.Point(17, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "FINESS Juridique :";
            // 
            // txtFinessJurid
            // 
            this.txtFinessJurid.BackColor = System.Drawing.SystemColors.Window;
            this.txtFinessJurid.ForeColor = System.Drawing.Color.MidnightBlue;
            this.txtFinessJurid.Location = new System.Drawing.Point(158, 46);
            this.txtFinessJurid.MaxLength = 9;
            this.txtFinessJurid.Name = "txtFinessJurid";
            this.txtFinessJurid.Size = new System.Drawing.Size(80, 21);
            this.txtFinessJurid.TabIndex = 1;
            // 
            // cbStatut
            // 
            this.cbStatut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatut.FormattingEnabled = true;
            this.cbStatut.Location = new System.Drawing.Point(158, 100);
            this.cbStatut.Name = "cbStatut";
            this.cbStatut.Size = new System.Drawing.Size(194, 23);
            this.cbStatut.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label8.Location = new System.Drawing.Point(17, 103);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 15);
            this.label8.TabIndex = 6;
            this.label8.Text = "Statut de l\'entit? :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label4.Location = new System.Drawing.Point(18, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 15);
            this.label4.TabIndex = 4;
            this.label4.Text = "Raison social e :";
            // 
            // txtRaisonSociale
            // 
            this.txtRaisonSociale.ForeColor = System.Drawing.Color.MidnightBlue;
            this.txtRaisonSociale.Location = new System.Drawing.Point(158, 73);
            this.txtRaisonSociale.MaxLength = 200;
            this.txtRaisonSociale.Name = "txtRaisonSociale";
            this.txtRaisonSociale.Size = new System.Drawing.Size(510, 21);
            this.txtRaisonSociale.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label5.Location = new System.Drawing.Point(17, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(123, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "FINESS G?ographique :";
            // 
            // txtFinessGeo
            // 
            this.txtFinessGeo.BackColor = System.Drawing.SystemColors.Window;
            this.txtFinessGeo.ForeColor = System.Drawing.Color.MidnightBlue;
            this.txtFinessGeo.Location = new System.Drawing.Point(158, 20);
            this.txtFinessGeo.MaxLength = 9;
            this.txtFinessGeo.Name = "txtFinessGeo";
            this.txtFinessGeo.Size = new System.Drawing.Size(80, 21);
            this.txtFinessGeo.TabIndex = 0;
            // 
            // btAnnuler
            // 
            this.btAnnuler.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btAnnuler.Location = new System.Drawing.Point(358, 381);
            this.btAnnuler.Name = "btAnnuler";
            this.btAnnuler.Size = new System.Drawing.Size(75, 26);
            this.btAnnuler.TabIndex = 15;
            this.btAnnuler.Text = "Annuler";
            this.btAnnuler.UseVisualStyleBackColor = true;
            this.btAnnuler.Click += new System.EventHandler(this.btAnnuler_Click);
            // 
            // btSelectionner
            // 
            this.btSelectionner.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btSelectionner.Location = new System.Drawing.Point(511, 371);
            this.btSelectionner.Name = "btSelectionner";
            this.btSelectionner.Size = new System.Drawing.Size(158, 46);
            this.btSelectionner.TabIndex = 17;
            this.btSelectionner.Text = "S?lectionner comme etablissement courant";
            this.btSelectionner.UseVisualStyleBackColor = false;
            this.btSelectionner.Click += new System.EventHandler(this.btSelectionner_Click);
            // 
            // btValider
            // 
            this.btValider.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btValider.Location = new System.Drawing.Point(226, 381);
            this.btValider.Name = "btValider";
            this.btValider.Size = new System.Drawing.Size(75, 26);
            this.btValider.TabIndex = 14;
            this.btValider.Text = "Valider";
            this.btValider.UseVisualStyleBackColor = true;
            this.btValider.Click += new System.EventHandler(this.btValider_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.rbUHRPASA_Non);
            this.panel6.Controls.Add(this.rbUHRPASA_Oui);
            this.panel6.Controls.Add(this.label15);
            this.panel6.Location = new System.Drawing.Point(358, 160);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(311, 19);
            this.panel6.TabIndex = 25;
            // 
            // rbUHRPASA_Non
            // 
            this.rbUHRPASA_Non.AutoSize = true;
            this.rbUHRPASA_Non.Location = new System.Drawing.Point(239, -2);
            this.rbUHRPASA_Non.Name = "rbUHRPASA_Non";
            this.rbUHRPASA_Non.Size = new System.Drawing.Size(48, 19);
            this.rbUHRPASA_Non.TabIndex = 1;
            this.rbUHRPASA_Non.TabStop = true;
            this.rbUHRPASA_Non.Text = "Non";
            this.rbUHRPASA_Non.UseVisualStyleBackColor = true;
            // 
            // rbUHRPASA_Oui
            // 
            this.rbUHRPASA_Oui.AutoSize = true;
            this.rbUHRPASA_Oui.Location = new System.Drawing.Point(154, -2);
            this.rbUHRPASA_Oui.Name = "rbUHRPASA_Oui";
            this.rbUHRPASA_Oui.Size = new System.Drawing.Size(44, 19);
            this.rbUHRPASA_Oui.TabIndex = 0;
            this.rbUHRPASA_Oui.TabStop = true;
            this.rbUHRPASA_Oui.Text = "Oui";
            this.rbUHRPASA_Oui.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label15.Location = new System.Drawing.Point(12, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 15);
            this.label15.TabIndex = 31;
            this.label15.Text = "UHR-PASA :";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.rbAlzheimerPASA_Non);
            this.panel7.Controls.Add(this.rbAlzheimerPASA_Oui);
            this.panel7.Controls.Add(this.label16);
            this.panel7.Location = new System.Drawing.Point(358, 186);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(311, 19);
            this.panel7.TabIndex = 26;
            // 
            // rbAlzheimerPASA_Non
            // 
            this.rbAlzheimerPASA_Non.AutoSize = true;
            this.rbAlzheimerPASA_Non.Location = new System.Drawing.Point(239, -2);
            this.rbAlzheimerPASA_Non.Name = "rbAlzheimerPASA_Non";
            this.rbAlzheimerPASA_Non.Size = new System.Drawing.Size(48, 19);
            this.rbAlzheimerPASA_Non.TabIndex = 1;
            this.rbAlzheimerPASA_Non.TabStop = true;
            this.rbAlzheimerPASA_Non.Text = "Non";
            this.rbAlzheimerPASA_Non.UseVisualStyleBackColor = true;
            // 
            // rbAlzheimerPASA_Oui
            // 
            this.rbAlzheimerPASA_Oui.AutoSize = true;
            this.rbAlzheimerPASA_Oui.Location = new System.Drawing.Point(153, -2);
            this.rbAlzheimerPASA_Oui.Name = "rbAlzheimerPASA_Oui";
            this.rbAlzheimerPASA_Oui.Size = new System.Drawing.Size(44, 19);
            this.rbAlzheimerPASA_Oui.TabIndex = 0;
            this.rbAlzheimerPASA_Oui.TabStop = true;
            this.rbAlzheimerPASA_Oui.Text = "Oui";
            this.rbAlzheimerPASA_Oui.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label16.Location = new System.Drawing.Point(12, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(128, 15);
            this.label16.TabIndex = 31;
            this.label16.Text = "Unit? Alzheimer-PASA :";
            // 
            // ucEtablissements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbEtab);
            this.Controls.Add(this.gbListeEtab);
            this.Controls.Add(this.lblTitre);
            this.Name = "ucEtablissements";
            this.Size = new System.Drawing.Size(714, 671);
            this.Load += new System.EventHandler(this.ucEtablissements_Load);
            this.Enter += new System.EventHandler(this.ucEtablissements_Enter);
            this.gbListeEtab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grEtablissements)).EndInit();
            this.gbEtab.ResumeLayout(false);
            this.gbEtab.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Composants

        private Label lblTitre;
        private GroupBox gbListeEtab;
        private Button btAjouter;
        private Button btSupprimer;
        private GroupBox gbEtab;
        private Button btSelectionner;
        private Button btAnnuler;
        private Button btValider;
        private DataGridView grEtablissements;
        /// <summary>
        /// Each yes/no radio pair sits in its own panel, so WinForms treats each pair as a separate
        /// exclusive group inside gbEtab.
        /// </summary>
        private Panel panel3;
        private RadioButton rbPUI_Non;
        private RadioButton rbPUI_Oui;
        private Label label7;
        private Panel panel2;
        private RadioButton rbUHR_Non;
        private RadioButton rbUHR_Oui;
        private Label label6;
        private Panel panel1;
        private RadioButton rbPASA_Non;
        private RadioButton rbPASA_Oui;
        private Label label3;
        private ComboBox cbOptTarifaire;
        private Label label2;
        private Label label1;
        private TextBox txtFinessJurid;
        private ComboBox cbStatut;
        private Label label8;
        private Label label4;
        private TextBox txtRaisonSociale;
        private Label label5;
        private TextBox txtFinessGeo;
        private Label label11;
        private TextBox txtNbPlaceHP;
        private Panel panel5;
        private RadioButton rbAutreUnite_Non;
        private RadioButton rbAutreUnite_Oui;
        private Label label10;
        private Panel panel4;
        private RadioButton rbAlzheimer_Non;
        private RadioButton rbAlzheimer_Oui;
        private Label label9;
        private Label label13;
        private TextBox txtNbPlaceAJ;
        private Label label12;
        private TextBox txtNbPlaceHT;
        private Label label14;
        private TextBox txtNbPlaceAideSoc;
        private Panel panel6;
        private RadioButton rbUHRPASA_Non;
        private RadioButton rbUHRPASA_Oui;
        private Label label15;
        private Panel panel7;
        private RadioButton rbAlzheimerPASA_Non;
        private RadioButton rbAlzheimerPASA_Oui;
        private Label label16;

        #endregion
        #endregion
    }
}
