namespace Quatevia.ENCC.RamseceBase.COMMON.Properties {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.ENCC.RamseceBase.COMMON.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Avertissement.
        /// </summary>
        internal static string uc_Etab_Avert_Titre {
            get {
                return ResourceManager.GetString("uc_Etab_Avert_Titre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L'établissement en cours est désormais :.
        /// </summary>
        internal static string uc_Etab_ConfirmMessageChangementEtabEnCours {
            get {
                return ResourceManager.GetString("uc_Etab_ConfirmMessageChangementEtabEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L'établissement a été enregistré..
        /// </summary>
        internal static string uc_Etab_ConfirmMessageEnregistre {
            get {
                return ResourceManager.GetString("uc_Etab_ConfirmMessageEnregistre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L'établissement en cours est :.
        /// </summary>
        internal static string uc_Etab_ConfirmMessageSelectionCourant {
            get {
                return ResourceManager.GetString("uc_Etab_ConfirmMessageSelectionCourant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirmation.
        /// </summary>
        internal static string uc_Etab_ConfirmTitre {
            get {
                return ResourceManager.GetString("uc_Etab_ConfirmTitre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous enregistrer les modifications en cours ?.
        /// </summary>
        internal static string uc_Etab_DemandeEnregistrer {
            get {
                return ResourceManager.GetString("uc_Etab_DemandeEnregistrer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indiquez si une autre unité spécifique est en activité..
        /// </summary>
        internal static string uc_Etab_Erreur_AutreUnite {
            get {
                return ResourceManager.GetString("uc_Etab_Erreur_AutreUnite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce numéro FINESS géographique est déjà utilisé par un autre établissement..
        /// </summary>
        internal static string uc_Etab_Erreur_Doublon {
            get {
                return ResourceManager.GetString("uc_Etab_Erreur_Doublon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le numéro FINESS géographique est invalide (9 caractères, clé de contrôle)..
        /// </summary>
        internal static string uc_Etab_Erreur_FINESS_Geo {
            get {
                return ResourceManager.GetString("uc_Etab_Erreur_FINESS_Geo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le numéro FINESS juridique est invalide (9 caractères, clé de contrôle)..
        /// </summary>
        internal static string uc_Etab_Erreur_FINESS_Juridique {
            get {
                return ResourceManager.GetString("uc_Etab_Erreur_FINESS_Juridique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L'option tarifaire est obligatoire..
        /// </summary>
        internal static string uc_Etab_Erreur_OptTarif {
            get {
                return ResourceManager.GetString("uc_Etab_Erreur_OptTarif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indiquez si un PASA est en activité..
        /// </summary>
        internal static string uc_Etab_Erreur_PASA {
            get {
                return ResourceManager.GetString("uc_Etab_Erreur_PASA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indiquez la présence d'une pharmacie à usage intérieur (PUI)..
        /// </summary>
        internal static string uc_Etab_Erreur_PUI {
            get {
                return ResourceManager.GetString("uc_Etab_Erreur_PUI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La raison sociale est obligatoire..
        /// </summary>
        internal static string uc_Etab_Erreur_Raison_Vide {
            get {
                return ResourceManager.GetString("uc_Etab_Erreur_Raison_Vide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le statut est obligatoire..
        /// </summary>
        internal static string uc_Etab_Erreur_Statut {
            get {
                return ResourceManager.GetString("uc_Etab_Erreur_Statut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indiquez si une UHR est en activité..
        /// </summary>
        internal static string uc_Etab_Erreur_UHR {
            get {
                return ResourceManager.GetString("uc_Etab_Erreur_UHR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indiquez si une UHR et un PASA sont en activité..
        /// </summary>
        internal static string uc_Etab_Erreur_UHRPASA {
            get {
                return ResourceManager.GetString("uc_Etab_Erreur_UHRPASA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indiquez si une unité de vie protégée Alzheimer est en activité..
        /// </summary>
        internal static string uc_Etab_Erreur_UniteAlzh {
            get {
                return ResourceManager.GetString("uc_Etab_Erreur_UniteAlzh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indiquez si une unité Alzheimer et un PASA sont en activité..
        /// </summary>
        internal static string uc_Etab_Erreur_UniteAlzhPASA {
            get {
                return ResourceManager.GetString("uc_Etab_Erreur_UniteAlzhPASA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vérifiez la saisie.
        /// </summary>
        internal static string uc_Etab_Erreur_Verifier {
            get {
                return ResourceManager.GetString("uc_Etab_Erreur_Verifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours.
        /// </summary>
        internal static string uc_Etab_Grid_Col_EtabCourant {
            get {
                return ResourceManager.GetString("uc_Etab_Grid_Col_EtabCourant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FINESS géo..
        /// </summary>
        internal static string uc_Etab_Grid_Col_FINESS_Geo {
            get {
                return ResourceManager.GetString("uc_Etab_Grid_Col_FINESS_Geo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FINESS jur..
        /// </summary>
        internal static string uc_Etab_Grid_Col_FINESS_Juridique {
            get {
                return ResourceManager.GetString("uc_Etab_Grid_Col_FINESS_Juridique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        internal static string uc_Etab_Grid_Col_RaisonSociale {
            get {
                return ResourceManager.GetString("uc_Etab_Grid_Col_RaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisissez un nombre de places valide..
        /// </summary>
        internal static string uc_Etab_NbPlaceToolTip0 {
            get {
                return ResourceManager.GetString("uc_Etab_NbPlaceToolTip0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tarif partiel.
        /// </summary>
        internal static string uc_Etab_OptTarifaire_1 {
            get {
                return ResourceManager.GetString("uc_Etab_OptTarifaire_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tarif global.
        /// </summary>
        internal static string uc_Etab_OptTarifaire_2 {
            get {
                return ResourceManager.GetString("uc_Etab_OptTarifaire_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Privé non lucratif.
        /// </summary>
        internal static string uc_Etab_Statut_Entite_Geo {
            get {
                return ResourceManager.GetString("uc_Etab_Statut_Entite_Geo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Privé commercial.
        /// </summary>
        internal static string uc_Etab_Statut_Entite_Juridique {
            get {
                return ResourceManager.GetString("uc_Etab_Statut_Entite_Juridique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Public rattaché à un ES.
        /// </summary>
        internal static string uc_Etab_Statut_Site_Auto_Asso {
            get {
                return ResourceManager.GetString("uc_Etab_Statut_Site_Auto_Asso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Public non rattaché à un ES.
        /// </summary>
        internal static string uc_Etab_Statut_Site_SANTE {
            get {
                return ResourceManager.GetString("uc_Etab_Statut_Site_SANTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous supprimer l'établissement.
        /// </summary>
        internal static string uc_Etab_Suppr_Quest {
            get {
                return ResourceManager.GetString("uc_Etab_Suppr_Quest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppression.
        /// </summary>
        internal static string uc_Etab_Suppr_Titre {
            get {
                return ResourceManager.GetString("uc_Etab_Suppr_Titre", resourceCulture);
            }
        }
    }
}
