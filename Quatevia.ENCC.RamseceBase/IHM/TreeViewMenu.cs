using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;

namespace Quatevia.ENCC.RamseceBase.IHM
{
    /// <summary>
    /// Menu en arbre des écrans du logiciel (instance unique).
    /// Le menu XML liste un élément Ecran par écran : &lt;Ecran Titre="..." Controle="ucXxx" Etape="A_IDENT_ETAB" /&gt;
    /// </summary>
    public class TreeViewMenu : TreeView
    {
        #region Membres
        private static TreeViewMenu _instance;
        private string _fileName;
        private Control _containerCible;
        private bool _rechargement;
        #endregion

        #region Constructeurs / Destructeurs
        private TreeViewMenu()
        {
            // Keeps the selected screen highlighted while focus is on the displayed screen.
            HideSelection = false;
            AfterSelect += new TreeViewEventHandler(TreeViewMenu_AfterSelect);
        }

        /// <summary>
        /// Retourne l'instance unique du menu
        /// </summary>
        public static TreeViewMenu GetInstance()
        {
            // A disposed instance, for example one closed with its form, is replaced by a fresh
            // one.
            if (_instance == null || _instance.IsDisposed)
            {
                _instance = new TreeViewMenu();
            }
            return _instance;
        }
        #endregion

        #region Accesseurs
        /// <summary>
        /// Contenu XML du menu
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// Conteneur dans lequel l'écran sélectionné est affiché
        /// </summary>
        public Control ContainerCible
        {
            get { return _containerCible; }
            set { _containerCible = value; }
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Reconstruit les noeuds à partir du menu XML
        /// </summary>
        public void RechargerTreeView()
        {
            // The name is taken before Clear so the same screen can be selected again after the
            // rebuild.
            string ecranAffiche = SelectedNode != null ? SelectedNode.Name : null;
            // Blocks AfterSelect while nodes are cleared and reselected, so the screen on display
            // is not recreated.
            _rechargement = true;
            BeginUpdate();
            try
            {
                Nodes.Clear();
                if (!string.IsNullOrEmpty(_fileName))
                {
                    XmlDocument menu = new XmlDocument();
                    // FileName holds XML text, not a path; malformed text makes LoadXml throw.
                    menu.LoadXml(_fileName);
                    foreach (XmlElement ecran in menu.DocumentElement.SelectNodes("Ecran"))
                    {
                        TreeNode noeud = new TreeNode(ecran.GetAttribute("Titre"));
                        noeud.Name = ecran.GetAttribute("Controle");
                        // Enum.Parse throws on an empty or unknown Etape; GererAffichageMenu casts
                        // Tag back to EnumEtape.
                        noeud.Tag = (EnumEtape)Enum.Parse(typeof(EnumEtape), ecran.GetAttribute("Etape"));
                        Nodes.Add(noeud);
                    }
                }
                // l'écran affiché reste sélectionné, sans être recréé
                SelectedNode = ecranAffiche != null && Nodes.ContainsKey(ecranAffiche) ? Nodes[ecranAffiche] : null;
            }
            finally
            {
                EndUpdate();
                // Reset in finally so a parse failure does not leave selection events switched
                // off.
                _rechargement = false;
            }
        }

        /// <summary>
        /// Grise les écrans dont l'étape n'est pas visible (l'écran, ouvert, indique ce qui manque)
        /// </summary>
        public void GererAffichageMenu()
        {
            EtapeSrv srv = new EtapeSrv();
            srv.CreationTableEtape();
            foreach (TreeNode noeud in Nodes)
            {
                // Greyed nodes can still be selected and open their screen.
                noeud.ForeColor = srv.RecupererVisibilite((EnumEtape)noeud.Tag) ? SystemColors.WindowText : SystemColors.GrayText;
            }
        }

        /// <summary>
        /// Reprend l'établissement en cours du répertoire de travail : la fenêtre du menu initialise sa base
        /// et recharge le menu pour lui (évènements déclarés dans Etat), puis l'écran affiché est recréé
        /// </summary>
        public void RechargerUserControle()
        {
            Etat.EtabEnCours = new EtablissementSrv().RecupererEtabEnCours();
            Form fenetre = FindForm();
            // A handler runs only if it belongs to the form hosting this menu; handlers from
            // another form are skipped.
            if (fenetre != null && Etat.EventInit != null && Etat.EventInit.Target == fenetre)
            {
                Etat.EventInit();
            }
            if (fenetre != null && Etat.EventRechargeMenu != null && Etat.EventRechargeMenu.Target == fenetre)
            {
                Etat.EventRechargeMenu();
            }
            // Recreated last so the screen reads the newly loaded establishment.
            if (SelectedNode != null)
            {
                AfficherEcran(SelectedNode);
            }
        }

        /// <summary>
        /// Crée l'écran du noeud et l'affiche dans le conteneur cible
        /// </summary>
        public UserControl AfficherEcran(TreeNode noeud)
        {
            // Matched on the simple type name only: the first UserControl found in any loaded
            // assembly wins. Dynamic assemblies are skipped because GetExportedTypes is not
            // supported on them.
            Type type = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => a.GetExportedTypes())
                .FirstOrDefault(t => t.Name == noeud.Name && typeof(UserControl).IsAssignableFrom(t));
            // The type needs a public parameterless constructor.
            UserControl ecran = type != null ? (UserControl)Activator.CreateInstance(type) : null;
            if (ecran != null && _containerCible != null)
            {
                // Disposing a control removes it from its parent, so Controls[0] is always the
                // next one and the loop ends when the container is empty.
                while (_containerCible.Controls.Count > 0)
                {
                    _containerCible.Controls[0].Dispose();
                }
                ecran.Dock = DockStyle.Fill;
                _containerCible.Controls.Add(ecran);
                ecran.Focus();
            }
            // Null if no type matched; with no container the screen is created and returned but
            // not displayed.
            return ecran;
        }

        private void TreeViewMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!_rechargement)
            {
                AfficherEcran(e.Node);
            }
        }
        #endregion
    }
}
