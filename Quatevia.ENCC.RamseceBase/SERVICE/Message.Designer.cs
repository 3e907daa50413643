#pragma warning disable 1591

namespace Quatevia.ENCC.RamseceBase.SERVICE {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, pour la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Message {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Message() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.ENCC.RamseceBase.SERVICE.Message", typeof(Message).Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à AR_INTROUVABLE.
        /// </summary>
        public static string ARCHIVE_INTROUVABLE {
            get {
                return ResourceManager.GetString("ARCHIVE_INTROUVABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR_AUCUN_FICHIER.
        /// </summary>
        public static string AUCUN_FICHIER {
            get {
                return ResourceManager.GetString("AUCUN_FICHIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à AUTRE.
        /// </summary>
        public static string AUTRE_UNITE_PRIVATIF_LIBERTE {
            get {
                return ResourceManager.GetString("AUTRE_UNITE_PRIVATIF_LIBERTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  : valeur attendue O ou N (hospitalisation à domicile déclarée)..
        /// </summary>
        public static string CTRL_SPEC239 {
            get {
                return ResourceManager.GetString("CTRL_SPEC239", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  : ne doit pas être renseigné sans hospitalisation à domicile..
        /// </summary>
        public static string CTRL_SPEC240 {
            get {
                return ResourceManager.GetString("CTRL_SPEC240", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors du contrôle du fichier..
        /// </summary>
        public static string ERREUR_CONTROLE_FICHIER {
            get {
                return ResourceManager.GetString("ERREUR_CONTROLE_FICHIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de la suppression de la table .
        /// </summary>
        public static string ERREUR_DESTRUCTION_TABLE {
            get {
                return ResourceManager.GetString("ERREUR_DESTRUCTION_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ASA_H.
        /// </summary>
        public static string ERREUR_LIGNE_ASA_H {
            get {
                return ResourceManager.GetString("ERREUR_LIGNE_ASA_H", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ASA_MP.
        /// </summary>
        public static string ERREUR_LIGNE_ASA_MP {
            get {
                return ResourceManager.GetString("ERREUR_LIGNE_ASA_MP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ENTETE.
        /// </summary>
        public static string ERREUR_LIGNE_ENTETE {
            get {
                return ResourceManager.GetString("ERREUR_LIGNE_ENTETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IDE.
        /// </summary>
        public static string ERREUR_LIGNE_IDE {
            get {
                return ResourceManager.GetString("ERREUR_LIGNE_IDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NBTOT_ETP.
        /// </summary>
        public static string ERREUR_LIGNE_NBTOT_ETP {
            get {
                return ResourceManager.GetString("ERREUR_LIGNE_NBTOT_ETP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NBTOT_MIN.
        /// </summary>
        public static string ERREUR_LIGNE_NBTOT_MIN {
            get {
                return ResourceManager.GetString("ERREUR_LIGNE_NBTOT_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NB_CHAMP.
        /// </summary>
        public static string ERREUR_LIGNE_NB_CHAMP {
            get {
                return ResourceManager.GetString("ERREUR_LIGNE_NB_CHAMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TYPE_ACTIV.
        /// </summary>
        public static string ERREUR_LIGNE_TYPE_ACTIV {
            get {
                return ResourceManager.GetString("ERREUR_LIGNE_TYPE_ACTIV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun rapport à afficher : aucun fichier n'a été importé..
        /// </summary>
        public static string ERREUR_RAPPORT_INTROUVABLE {
            get {
                return ResourceManager.GetString("ERREUR_RAPPORT_INTROUVABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de la suppression de la table .
        /// </summary>
        public static string ERREUR_SUPPRESSION_TABLE {
            get {
                return ResourceManager.GetString("ERREUR_SUPPRESSION_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR_AU_MOINS_N_SIGNATURE.
        /// </summary>
        public static string ERR_SIGNATURE_NULL {
            get {
                return ResourceManager.GetString("ERR_SIGNATURE_NULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR_BLOQUANTE_T%.
        /// </summary>
        public static string ERREUR_BLOQUANTE {
            get {
                return ResourceManager.GetString("ERREUR_BLOQUANTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR_CREATION_TABLE :{0}_SVP_Verifier.
        /// </summary>
        public static string ERREUR_CREATION_TABLE {
            get {
                return ResourceManager.GetString("ERREUR_CREATION_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR_DROP_TABLE :{0}_SVP_Verifier.
        /// </summary>
        public static string ERREUR_DROP_TABLE {
            get {
                return ResourceManager.GetString("ERREUR_DROP_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR_FICHIER_IMPORT_INTROUVABLE.
        /// </summary>
        public static string ERREUR_FICHIER_IMPORT_INTROUVABLE {
            get {
                return ResourceManager.GetString("ERREUR_FICHIER_IMPORT_INTROUVABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR_IDENTIFICATION_INTROUVABLE.
        /// </summary>
        public static string ERREUR_IDENTIFICATION_INTROUVABLE {
            get {
                return ResourceManager.GetString("ERREUR_IDENTIFICATION_INTROUVABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR_INSERTION_TABLE :{0}_SVP_Verifier.
        /// </summary>
        public static string ERREUR_INSERTION_TABLE {
            get {
                return ResourceManager.GetString("ERREUR_INSERTION_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR_INSERTION_UMSA.
        /// </summary>
        public static string ERREUR_INSERTION_UMSA {
            get {
                return ResourceManager.GetString("ERREUR_INSERTION_UMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR_SUPP_ETAPE_CONTROLE.
        /// </summary>
        public static string ERREUR_SUPP_ETAPE {
            get {
                return ResourceManager.GetString("ERREUR_SUPP_ETAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR_SUPP_FICHIER.
        /// </summary>
        public static string ERREUR_SUPP_FICHIER {
            get {
                return ResourceManager.GetString("ERREUR_SUPP_FICHIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR_SUPP_INDENTIFICATION.
        /// </summary>
        public static string ERREUR_SUPP_IDENT {
            get {
                return ResourceManager.GetString("ERREUR_SUPP_IDENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR_UMSA.
        /// </summary>
        public static string ERREUR_UMSA {
            get {
                return ResourceManager.GetString("ERREUR_UMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR_UPDATE_ETAPE_CONTROLE.
        /// </summary>
        public static string ERREUR_UPDATE_ETAPE {
            get {
                return ResourceManager.GetString("ERREUR_UPDATE_ETAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR_UPDATE_INDENTIFICATION.
        /// </summary>
        public static string ERREUR_UPDATE_IDENT {
            get {
                return ResourceManager.GetString("ERREUR_UPDATE_IDENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR_UPDATE_RHS.
        /// </summary>
        public static string ERREUR_UPDATE_RHS {
            get {
                return ResourceManager.GetString("ERREUR_UPDATE_RHS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EXPORT_EPOP.
        /// </summary>
        public static string EXPORT_EPOP {
            get {
                return ResourceManager.GetString("EXPORT_EPOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EXPORT_PARAM_KO.
        /// </summary>
        public static string EXPORT_PARAM_KO {
            get {
                return ResourceManager.GetString("EXPORT_PARAM_KO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EXPORT_PARAM_OK.
        /// </summary>
        public static string EXPORT_PARAM_OK {
            get {
                return ResourceManager.GetString("EXPORT_PARAM_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PASA.
        /// </summary>
        public static string HEBERGEMENT_ADULTE {
            get {
                return ResourceManager.GetString("HEBERGEMENT_ADULTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HP.
        /// </summary>
        public static string HEBERGEMENT_ADULTES {
            get {
                return ResourceManager.GetString("HEBERGEMENT_ADULTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UH.
        /// </summary>
        public static string HEBERGEMENT_ENFANT {
            get {
                return ResourceManager.GetString("HEBERGEMENT_ENFANT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HT.
        /// </summary>
        public static string HEBERGEMENT_ENFANTS {
            get {
                return ResourceManager.GetString("HEBERGEMENT_ENFANTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IMPORT_PARAM_KO.
        /// </summary>
        public static string IMPORT_PARAM_KO {
            get {
                return ResourceManager.GetString("IMPORT_PARAM_KO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IMPORT_PARAM_OK.
        /// </summary>
        public static string IMPORT_PARAM_OK {
            get {
                return ResourceManager.GetString("IMPORT_PARAM_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IMPOSSIBLE_D_EZIPPER.
        /// </summary>
        public static string IMPOSSIBLE_DEZIPPER {
            get {
                return ResourceManager.GetString("IMPOSSIBLE_DEZIPPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce fichier est obligatoire..
        /// </summary>
        public static string INFO_FICHIER_OBLIGATOIRE {
            get {
                return ResourceManager.GetString("INFO_FICHIER_OBLIGATOIRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L'import ne peut aboutir : le fichier comporte des anomalies bloquantes. Corrigez-les dans votre fichier et recommencez l'import..
        /// </summary>
        public static string INFO_IMPORT_FICHIER_FAUTEBLOQUANTE {
            get {
                return ResourceManager.GetString("INFO_IMPORT_FICHIER_FAUTEBLOQUANTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier a été importé ; il comporte des anomalies non bloquantes..
        /// </summary>
        public static string INFO_IMPORT_FICHIER_FAUTENONBLOQUANTE {
            get {
                return ResourceManager.GetString("INFO_IMPORT_FICHIER_FAUTENONBLOQUANTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier a été importé sans erreur..
        /// </summary>
        public static string INFO_IMPORT_FICHIER_OK {
            get {
                return ResourceManager.GetString("INFO_IMPORT_FICHIER_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La clé de contrôle de la première ligne est invalide..
        /// </summary>
        public static string LIBELLE_CLE_CONTROLE_INVALIDE {
            get {
                return ResourceManager.GetString("LIBELLE_CLE_CONTROLE_INVALIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à fichier_RecueilETPCalcule.ctr.txt.
        /// </summary>
        public static string LIBELLE_ERREURS_FIC_RECUEILETP {
            get {
                return ResourceManager.GetString("LIBELLE_ERREURS_FIC_RECUEILETP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre d'ETP ASH est négatif..
        /// </summary>
        public static string LIBELLE_ERREUR_ASA_H {
            get {
                return ResourceManager.GetString("LIBELLE_ERREUR_ASA_H", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre d'ETP ASA/AMP est négatif..
        /// </summary>
        public static string LIBELLE_ERREUR_ASA_MP {
            get {
                return ResourceManager.GetString("LIBELLE_ERREUR_ASA_MP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre d'ETP IDE est négatif..
        /// </summary>
        public static string LIBELLE_ERREUR_IDE {
            get {
                return ResourceManager.GetString("LIBELLE_ERREUR_IDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre total d'ETP est négatif..
        /// </summary>
        public static string LIBELLE_ERREUR_NBTOT_ETP {
            get {
                return ResourceManager.GetString("LIBELLE_ERREUR_NBTOT_ETP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre total de minutes est négatif..
        /// </summary>
        public static string LIBELLE_ERREUR_NBTOT_MIN {
            get {
                return ResourceManager.GetString("LIBELLE_ERREUR_NBTOT_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type d'activité est inconnu..
        /// </summary>
        public static string LIBELLE_ERREUR_TYPEACTIV {
            get {
                return ResourceManager.GetString("LIBELLE_ERREUR_TYPEACTIV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RECUVARCOMPL.
        /// </summary>
        public static string LIB_CLE_PRIVATE {
            get {
                return ResourceManager.GetString("LIB_CLE_PRIVATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LIEN_OUVERTURE_RAPPORT_ERREURS.
        /// </summary>
        public static string LIEN_RAPPORT_ERREUR {
            get {
                return ResourceManager.GetString("LIEN_RAPPORT_ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à fichier_VariablesComplementaires.ctr.txt.
        /// </summary>
        public static string NOM_FIC_DETAIL_ERREURS_VARIABLECOMPL {
            get {
                return ResourceManager.GetString("NOM_FIC_DETAIL_ERREURS_VARIABLECOMPL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à VariablesComplementaires.tra.
        /// </summary>
        public static string NOM_FIC_EXPORT_VARIABLECOMPL {
            get {
                return ResourceManager.GetString("NOM_FIC_EXPORT_VARIABLECOMPL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à VariablesComplementaires.in.
        /// </summary>
        public static string NOM_FIC_VARIABLECOMPL {
            get {
                return ResourceManager.GetString("NOM_FIC_VARIABLECOMPL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PAS_AUTHORISATION.
        /// </summary>
        public static string NOT_AUTHORISATION {
            get {
                return ResourceManager.GetString("NOT_AUTHORISATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EXPORT_PARAM_KO.
        /// </summary>
        public static string PARAM_ENREGISTRER_OK {
            get {
                return ResourceManager.GetString("PARAM_ENREGISTRER_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PARAM_REP_OK.
        /// </summary>
        public static string PARAM_REP_OK {
            get {
                return ResourceManager.GetString("PARAM_REP_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PA.
        /// </summary>
        public static string PHASE_AIGUE {
            get {
                return ResourceManager.GetString("PHASE_AIGUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez sélectionner le fichier des résidents à importer..
        /// </summary>
        public static string QUESTION_SELECT_PATH_RESIDENT {
            get {
                return ResourceManager.GetString("QUESTION_SELECT_PATH_RESIDENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Importation.
        /// </summary>
        public static string TITRE_IMPORTATION {
            get {
                return ResourceManager.GetString("TITRE_IMPORTATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TRANSMISSION_INDISPO_HAD.
        /// </summary>
        public static string TRANSMISSION_INDISPO_HAD {
            get {
                return ResourceManager.GetString("TRANSMISSION_INDISPO_HAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N.
        /// </summary>
        public static string VAL_NON {
            get {
                return ResourceManager.GetString("VAL_NON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à O.
        /// </summary>
        public static string VAL_OUI {
            get {
                return ResourceManager.GetString("VAL_OUI", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
