namespace Quatevia.ENCC.RamseceBase.DAL {
    /// <summary>
    ///   Une classe de ressource fortement typée pour la recherche des chaînes localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MessageErreur {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MessageErreur() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.ENCC.RamseceBase.DAL.MessageErreur", typeof(MessageErreur).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de la connection à la base..
        /// </summary>
        internal static string ERR_CNX_BASE {
            get {
                return ResourceManager.GetString("ERR_CNX_BASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à un problème est survenu lors de la connexion à la nouvelle base de données..
        /// </summary>
        internal static string ERR_CNX_BASE_NEW {
            get {
                return ResourceManager.GetString("ERR_CNX_BASE_NEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de la récupération des paramètre de connection à la base..
        /// </summary>
        internal static string ERR_CONFIG_BASE {
            get {
                return ResourceManager.GetString("ERR_CONFIG_BASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à un problème est survenu lors de la récupération les paramètres de connexion à la nouvelle base de données..
        /// </summary>
        internal static string ERR_CONFIG_BASE_NEW {
            get {
                return ResourceManager.GetString("ERR_CONFIG_BASE_NEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à un problème est survenu lors de la création des table da la nouvelle base..
        /// </summary>
        internal static string ERR_CREATION_TABLE {
            get {
                return ResourceManager.GetString("ERR_CREATION_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à un problème est survenu lors de l&apos;insertion des données..
        /// </summary>
        internal static string ERR_INSERTION_TABLE {
            get {
                return ResourceManager.GetString("ERR_INSERTION_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à un problème est survenu lors de la selection des données dans la base..
        /// </summary>
        internal static string ERR_SELECTION_TABLE {
            get {
                return ResourceManager.GetString("ERR_SELECTION_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à un problème est survenu lors de la mise à jour des données..
        /// </summary>
        internal static string ERR_UPDATE_TABLE {
            get {
                return ResourceManager.GetString("ERR_UPDATE_TABLE", resourceCulture);
            }
        }
    }
}
