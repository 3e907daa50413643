namespace Quatevia.ENCC.RamseceBase.SERVICE {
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
    public class Requete {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="La propriété est utilisée par la page .ascx.")]
        internal Requete() {
        }
        
        /// <summary>
        ///   Retourne l'instance de ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.ENCC.RamseceBase.SERVICE.Requete", typeof(Requete).Assembly);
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
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS CORRESP_SEJOUR (ID INTEGER PRIMARY KEY AUTOINCREMENT,  FICHPMSI CHAR(254) NOT NULL, SEJPMSI CHAR(20) NOT NULL, CC4_NUMSEJ_INTERNE CHAR(50)).
        /// </summary>
        public static string CREATION_TABLE_CORRESP_SEJOUR {
            get {
                return ResourceManager.GetString("CREATION_TABLE_CORRESP_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS CTL_SEQ (ID INTEGER PRIMARY KEY AUTOINCREMENT, FICHPMSI CHAR(254) NOT NULL, FICHSAE CHAR(254) NOT NULL , CTL_SEQ CHAR(254) NOT NULL ).
        /// </summary>
        public static string CREATION_TABLE_CTL_SEQ {
            get {
                return ResourceManager.GetString("CREATION_TABLE_CTL_SEQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS ERREUR (ID INTEGER PRIMARY KEY AUTOINCREMENT,  FICHPMSI CHAR(254) NOT NULL, SEJPMSI CHAR(20) NOT NULL, CC4_NUMSEJ_INTERNE CHAR(50), ID_ERREUR INTEGER NOT NULL, ERREUR CHAR(254) NOT NULL, TYPE_ERREUR CHAR(254) NOT NULL ) .
        /// </summary>
        public static string CREATION_TABLE_ERREUR {
            get {
                return ResourceManager.GetString("CREATION_TABLE_ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS Etablissement (id INTEGER PRIMARY KEY AUTOINCREMENT, FINESS CHAR(254) NOT NULL, invtd CHAR(254),isvtd  CHAR(254), indgen CHAR(254), numrum CHAR(254), isind CHAR(254), invisib CHAR(254), dateobs CHAR(254), dopsysp CHAR(254), dfpsysp CHAR(254), numarchi CHAR(254), codcpamc CHAR(254), codpaie CHAR(254), codpaiance CHAR(254), sertday CHAR(254), datedeb CHAR(254), datefin CHAR(254), mflux CHAR(254), aflux CHAR(254), tflux CHAR(254), cpamcmc CHAR(254), ndejo CHAR(254), ntupe CHAR(254), ntupt CHAR(254), ntupps CHAR(254), nrumdh CHAR(254), nhmldi CHAR(254), ncat CHAR(254), donorg1 CHAR(254), typidsej CHAR(254), nfij CHAR(254), typnuminnss CHAR(254), versrep CHAR(254), datemadessa CHAR(254), epmsi CHAR(254), rehosp CHAR(254) );.
        /// </summary>
        public static string CREATION_TABLE_ETABLISSEMENT {
            get {
                return ResourceManager.GetString("CREATION_TABLE_ETABLISSEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS ETAPE (id INTEGER PRIMARY KEY AUTOINCREMENT , FICHPMSI CHAR(254) NOT NULL, SEJPMSI CHAR(20) NOT NULL, CC4_NUMSEJ_INTERNE CHAR(50), FINESS CHAR(254) NOT NULL, GRP CHAR(254) NOT NULL, UM CHAR(254) NOT NULL, IND_ACT_EXTERNE CHAR(3) NOT NULL, DATE_ENTREE CHAR(12) NOT NULL, DATE_SORTIE CHAR(12) NOT NULL, VISIBLE CHAR(254) NOT NULL, VALIDE CHAR(254) ).
        /// </summary>
        public static string CREATION_TABLE_ETAPE {
            get {
                return ResourceManager.GetString("CREATION_TABLE_ETAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS ETP_CALC (id INTEGER PRIMARY KEY AUTOINCREMENT, GHMVALID char(254) , GHMERROR char(254) , ERRCODE char(254) , CODEGHM char(254) , CODEGHS char(254) , SEVERITE char(254) , Valo char(254), CAT char(254) , ErrValo char(254) , CPType char(254) , CCAM char(254) , ETPCALC char(254) , ETPCALCANONME char(254) , ETPCLASS char(254) , ETPVALID char(254) , ETPERROR char(254)).
        /// </summary>
        public static string CREATION_TABLE_ETP_CALC {
            get {
                return ResourceManager.GetString("CREATION_TABLE_ETP_CALC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS ETP_REEL (id INTEGER PRIMARY KEY AUTOINCREMENT, ID_SA CHAR(254), LANG CHAR(254), T_UM_ACTV CHAR(254), NUM_UM CHAR(254), UCD CHAR(254), LSO CHAR(254), XDYNID CHAR(254), ETP CHAR(254), ANESTREAN CHAR(254), ORIINTERNE CHAR(254), INDEXO CHAR(254), NOCTURNE CHAR(254), BIOLO CHAR(254), CYTO CHAR(254), ACTESCOMPL CHAR(254)).
        /// </summary>
        public static string CREATION_TABLE_ETP_REEL {
            get {
                return ResourceManager.GetString("CREATION_TABLE_ETP_REEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS FICHIER (id INTEGER PRIMARY KEY AUTOINCREMENT,  FICHPMSI CHAR(254) NOT NULL, Nom_Fich_Orig CHAR(254) NOT NULL, Nom_Fich CHAR(254) NOT NULL, lib_Code CHAR(254) NOT NULL, Code_Complet CHAR(254) NOT NULL, Version CHAR(254) NOT NULL, vendor CHAR(254) NOT NULL, Code_Etab CHAR(254) NOT NULL, Date_Emission CHAR(254), Date_Creat CHAR(254) NOT NULL, datef CHAR(254) NOT NULL, Date_Debut CHAR(254), Date_Fin CHAR(254), Date_Journee CHAR(254), id_export CHAR(254) NOT NULL, Nb_Sejour CHAR(254) NOT NULL, Nb_Journees CHAR(254), Nb_RUM CHAR(254), Nb_Sejour_Corrigé CHAR(254) DEFAULT 0, Nb_Journees_Corrigé CHAR(254) DEFAULT 0, Nb_RUM_Corrigé CHAR(254) DEFAULT 0, Import CHAR(254) , Version_Import CHAR(254) , date_import CHAR(254) , error_import CHAR(254) , contenu CHAR(254) , etapeCourant CHAR(254), reportDirectory CHAR(254), sortedAnoDirectory CHAR(254), cleanFile CHAR(254), preparedFile CHAR(254), fileEntry CHAR(254), transformFile CHAR(254), parseGhm CHAR(254), nbEntryInFile CHAR(254)).
        /// </summary>
        public static string CREATION_TABLE_FICHIER {
            get {
                return ResourceManager.GetString("CREATION_TABLE_FICHIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS T_RSD_RESIDENT_RSD (RSD_ID INTEGER PRIMARY KEY AUTOINCREMENT, RSD_ANO TEXT, RSD_IIR.
        /// </summary>
        public static string CREATION_TABLE_IMPORT {
            get {
                return ResourceManager.GetString("CREATION_TABLE_IMPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS ANOMALIES (id INTEGER PRIMARY KEY AUTOINCREMENT, filename CHAR(254) NOT NULL, ligne CHAR(254) NOT NULL, ident CHAR(254) NOT NULL, erreur CHAR(254) NOT NULL).
        /// </summary>
        public static string CREATION_TABLE_MINUTES {
            get {
                return ResourceManager.GetString("CREATION_TABLE_MINUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS PARAM (id INTEGER PRIMARY KEY AUTOINCREMENT ,  Date CHAR(254) , Nom  CHAR(254) , Good  CHAR(254) , Bad CHAR(254) , Nb CHAR(254) , NBerr  CHAR(254) , pbCali CHAR(254) , Version  CHAR(254) ).
        /// </summary>
        public static string CREATION_TABLE_PARAM {
            get {
                return ResourceManager.GetString("CREATION_TABLE_PARAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS T_RSD_RESIDENT_RSD (RSD_ID INTEGER PRIMARY KEY AUTOINCREMENT, RSD_ANO TEXT, RSD_IIR.
        /// </summary>
        public static string CREATION_TABLE_RESIDENT {
            get {
                return ResourceManager.GetString("CREATION_TABLE_RESIDENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS SA (id INTEGER PRIMARY KEY AUTOINCREMENT, FICHPMSI CHAR(255) NOT NULL, SEJPMSI CHAR(20) NOT NULL, CC4_NUMSEJ_INTERNE CHAR(50), FINESS CHAR(255) NOT NULL,GRP CHAR(255) NOT NULL, NUMACTE NOT NULL, DATEACTE CHAR(20) NOT NULL, dconvca CHAR(254), typenum CHAR(254), CODECCAM CHAR(254) NOT NULL,MODALITE CHAR(254) NOT NULL, dophosp CHAR(254),ECROPTANESTH CHAR(254), ASSCHIR CHAR(254), DATEFIN CHAR(20), NUMSEQ CHAR(254), TYPACTE CHAR(254),TYPASSO CHAR(254),NUMINTERV CHAR(254),INDTFILL CHAR(254),DATEDEBUT CHAR(20), DELAI CHAR(254), ATEDEBUT CHAR(254),INDACT CHAR(254), HDEBUT CHAR(255), HFIN CHAR(255), CONSCORP CHAR(254), INDINFNEO CHAR(254), TYPACCID CHAR(254), LATERALITE CHAR(10), PHASEPSY CHAR(3), INDACTNOCT CHAR(3), CODETRANS CHAR(5), DEPART CHAR(254), MODEDIFF CHAR(254), LIT CHAR(254), PRIXACTE CHAR(254), RECUPER CHAR(254), ACCWEB CHAR(254), SEJAUTO CHAR(3), ANEST CHAR(254), INCOMATMED CHAR(254), INDANEST CHAR(3), NORDANES CHAR(5), INDANESTDEBHOR CHAR(3), CODENABL CHAR(254), CODEENMED CHAR(254), PRATBIO CHAR(3), INDMANIPRAT CHAR(3), INDCORMORPH CHAR(3), INDTDOC CHAR(3), INDPSYST CHAR(254), PRSALA CHAR(254), PRPOSTIF CHAR(254), PRSTART CHAR(254), INDACEDDAY CHAR(254), COMPL CHAR(1000), VALID TEXT).
        /// </summary>
        public static string CREATION_TABLE_SA {
            get {
                return ResourceManager.GetString("CREATION_TABLE_SA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS UM_SAC (id INTEGER PRIMARY KEY AUTOINCREMENT, ID_SA CHAR(254), RSS CHAR(254), FINESS CHAR(254), GRP CHAR(254), NUM_UM CHAR(254), LANG CHAR(254), T_UM CHAR(254), DATE_ENTREE_UM CHAR(254), DATE_SORTIE_UM CHAR(254), AN_CHG CHAR(254), FULL_ANNEE CHAR(254), INDA_INDICATION CHAR(254), INDA_NGAP CHAR(254), INDT_N_ANONNME CHAR(254), CAISSE CHAR(254), RECUP_NATINF CHAR(254), DGF_R_RECUP CHAR(254), DRMCF CHAR(254), MOTIF_RECUP CHAR(254), MOTIF_REA_SC CHAR(254), MOTIF_REA_BIO CHAR(254), DATE_INSERT CHAR(12), DATE_MAJ CHAR(12)).
        /// </summary>
        public static string CREATION_TABLE_UMSA {
            get {
                return ResourceManager.GetString("CREATION_TABLE_UMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS VARCOMPL (id INTEGER PRIMARY KEY AUTOINCREMENT , FICHPMSI CHAR(254) NOT NULL, SEJPMSI CHAR(20) NOT NULL, CC4_NUMSEJ_INTERNE CHAR(50), NUMFICH CHAR(254) NOT NULL , NUMSEJ CHAR(254) NOT NULL , VARCOMPL CHAR(254) NOT NULL ).
        /// </summary>
        public static string CREATION_TABLE_VARCOMPL {
            get {
                return ResourceManager.GetString("CREATION_TABLE_VARCOMPL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS VERRAMSECE (id INTEGER PRIMARY KEY AUTOINCREMENT, FICHPMSI CHAR(254), VERSRAMSE CHAR(254), FINESS CHAR(254), KEYRAMS CHAR(254), DATERAMS CHAR(254) ).
        /// </summary>
        public static string CREATION_TABLE_VERRAMSECE {
            get {
                return ResourceManager.GetString("CREATION_TABLE_VERRAMSECE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM ERREUR WHERE (FICHPMSI = 
        /// {0}).
        /// </summary>
        public static string DELETE_ERREUR_PAR_IDFICHIER {
            get {
                return ResourceManager.GetString("DELETE_ERREUR_PAR_IDFICHIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM Etablissement.
        /// </summary>
        public static string DELETE_ETABLISSEMENT {
            get {
                return ResourceManager.GetString("DELETE_ETABLISSEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM ETP_CALC.
        /// </summary>
        public static string DELETE_ETP_CALC {
            get {
                return ResourceManager.GetString("DELETE_ETP_CALC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM ETP_REEL.
        /// </summary>
        public static string DELETE_ETP_REEL {
            get {
                return ResourceManager.GetString("DELETE_ETP_REEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM FICHIER.
        /// </summary>
        public static string DELETE_FICHIER {
            get {
                return ResourceManager.GetString("DELETE_FICHIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM ANOMALIES WHERE filename = 
        /// {0}.
        /// </summary>
        public static string DELETE_MINUTES {
            get {
                return ResourceManager.GetString("DELETE_MINUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM ETAPE.
        /// </summary>
        public static string DELETE_TOUTES_ETAPE {
            get {
                return ResourceManager.GetString("DELETE_TOUTES_ETAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM VARCOMPL.
        /// </summary>
        public static string DELETE_VARCOMPL {
            get {
                return ResourceManager.GetString("DELETE_VARCOMPL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DELETE FROM VERRAMSECE.
        /// </summary>
        public static string DELETE_VERRAMSECE {
            get {
                return ResourceManager.GetString("DELETE_VERRAMSECE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE IF EXISTS CORRESP_SEJOUR.
        /// </summary>
        public static string DROP_CORRESP_SEJOUR {
            get {
                return ResourceManager.GetString("DROP_CORRESP_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DROP TABLE IF EXISTS {0}.
        /// </summary>
        public static string DROP_TABLE {
            get {
                return ResourceManager.GetString("DROP_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS MINUTES (Id INTEGER PRIMARY KEY AUTOINCREMENT, cg003Iir TEXT, cg003NumAnonyme INTEG.
        /// </summary>
        public static string INIT_MINUTES {
            get {
                return ResourceManager.GetString("INIT_MINUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS VARCOMPL (Id INTEGER PRIMARY KEY AUTOINCREMENT, IIR TEXT, NUM_ANONYME INTEGER, TYPE.
        /// </summary>
        public static string INIT_VAR_COMPL {
            get {
                return ResourceManager.GetString("INIT_VAR_COMPL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO CORRESP_SEJOUR (FICHPMSI , SEJPMSI ) VALUES (?,?).
        /// </summary>
        public static string INSERTION_CORRESP_SEJOUR {
            get {
                return ResourceManager.GetString("INSERTION_CORRESP_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO CTL_SEQ (FICHPMSI , FICHSAE, CTL_SEQ ) VALUES (?,?,?).
        /// </summary>
        public static string INSERTION_CTL_SEQ {
            get {
                return ResourceManager.GetString("INSERTION_CTL_SEQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ERREUR (FICHPMSI, SEJPMSI, CC4_NUMSEJ_INTERNE, ID_ERREUR, ERREUR, TYPE_ERREUR) VALUES( ?,?,?,?,?,?).
        /// </summary>
        public static string INSERTION_ERREUR {
            get {
                return ResourceManager.GetString("INSERTION_ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO Etablissement (FINESS , invtd , isvtd, indgen, numrum, isind, invisib, dateobs, dopsysp, dfpsysp, numarchi, codcpamc, codpaie, codpaiance, sertday, datedeb, datefin, mflux, aflux, tflux, cpamcmc, ndejo, ntupe, ntupt, ntupps, nrumdh, nhmldi, ncat, donorg1, typidsej, nfij, typnuminnss, versrep, datemadessa, epmsi, rehosp ) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?, ?).
        /// </summary>
        public static string INSERTION_ETABLISSEMENT {
            get {
                return ResourceManager.GetString("INSERTION_ETABLISSEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ETAPE (FICHPMSI , SEJPMSI, CC4_NUMSEJ_INTERNE, FINESS, GRP, UM, IND_ACT_EXTERNE, DATE_ENTREE, DATE_SORTIE, VISIBLE, VALIDE) VALUES(?,?,?,?,?,?,?,?,?,?,?).
        /// </summary>
        public static string INSERTION_ETAPE {
            get {
                return ResourceManager.GetString("INSERTION_ETAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ETP_CALC (GHMVALID, GHMERROR, ERRCODE, CODEGHM, CODEGHS, SEVERITE, Valo, CAT, ErrValo, CPType, CCAM, ETPCALC, ETPCALCANONME, ETPCLASS, ETPVALID, ETPERROR) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?).
        /// </summary>
        public static string INSERTION_ETP_CALC {
            get {
                return ResourceManager.GetString("INSERTION_ETP_CALC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ETP_REEL (ID_SA, LANG, T_UM_ACTV, NUM_UM, UCD, LSO, XDYNID, ETP, ANESTREAN, ORIINTERNE, INDEXO, NOCTURNE, BIOLO, CYTO, ACTESCOMPL) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?, ?).
        /// </summary>
        public static string INSERTION_ETP_REEL {
            get {
                return ResourceManager.GetString("INSERTION_ETP_REEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO FICHIER (FICHPMSI, Nom_Fich_Orig , Nom_Fich , lib_Code , Code_Complet, Version , vendor , Code_Etab, Date_Emission, Date_Creat, datef , Date_Debut , Date_Fin , Date_Journee , id_export , Nb_Sejour, Nb_Journees, Nb_RUM, Nb_Sejour_Corrigé, Nb_Journees_Corrigé, Nb_RUM_Corrigé, Import, Version_Import , date_import , error_import ,contenu,etapeCourant,reportDirectory,sortedAnoDirectory,cleanFile,preparedFile,fileEntry,transformFile,parseGhm,nbEntryInFile) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?).
        /// </summary>
        public static string INSERTION_FICHIER {
            get {
                return ResourceManager.GetString("INSERTION_FICHIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO ANOMALIES (filename, ligne, ident, erreur) VALUES (?,?,?,?).
        /// </summary>
        public static string INSERTION_MINUTES {
            get {
                return ResourceManager.GetString("INSERTION_MINUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO PARAM (Date , Nom , Good , Bad , Nb , NBerr , pbCali , Version) VALUES (?,?,?,?,?,?,?,?).
        /// </summary>
        public static string INSERTION_PARAM {
            get {
                return ResourceManager.GetString("INSERTION_PARAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO SA (FICHPMSI, SEJPMSI, CC4_NUMSEJ_INTERNE, FINESS, GRP, NUMACTE, DATEACTE, dconvca, typenum, CODECCAM, MODALITE, dophosp,ECROPTANESTH, ASSCHIR, DATEFIN, NUMSEQ, TYPACTE,TYPASSO, NUMINTERV, INDTFILL,DATEDEBUT, DELAI, ATEDEBUT,INDACT, HDEBUT, HFIN, CONSCORP,INDINFNEO, TYPACCID, LATERALITE, PHASEPSY, INDACTNOCT, CODETRANS, DEPART, MODEDIFF, LIT, PRIXACTE, RECUPER, ACCWEB, SEJAUTO, ANEST, INCOMATMED, INDANEST, NORDANES,  INDANESTDEBHOR, CODENABL, CODEENMED, PRATBIO, INDMANIPRAT, INDCORMORPH, INDTDOC, INDPSYST, PRSALA, PRPOSTIF, PRSTART, INDACEDDAY,COMPL, VALID) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?).
        /// </summary>
        public static string INSERTION_SA {
            get {
                return ResourceManager.GetString("INSERTION_SA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO UM_SAC (ID_SA, RSS , FINESS , GRP , NUM_UM , LANG , T_UM , DATE_ENTREE_UM , DATE_SORTIE_UM , AN_CHG , FULL_ANNEE , INDA_INDICATION , INDA_NGAP , INDT_N_ANONNME , CAISSE , RECUP_NATINF , DGF_R_RECUP , DRMCF , MOTIF_RECUP , MOTIF_REA_SC , MOTIF_REA_BIO, DATE_INSERT, DATE_MAJ) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?).
        /// </summary>
        public static string INSERTION_UMSA {
            get {
                return ResourceManager.GetString("INSERTION_UMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO VARCOMPL (FICHPMSI , SEJPMSI , CC4_NUMSEJ_INTERNE , NUMFICH , NUMSEJ , VARCOMPL ) VALUES (?,?,?,?,?,?).
        /// </summary>
        public static string INSERTION_VARCOMPL {
            get {
                return ResourceManager.GetString("INSERTION_VARCOMPL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO VERRAMSECE (FICHPMSI, VERSRAMSE, FINESS, KEYRAMS, DATERAMS) VALUES(?,?,?,?,?).
        /// </summary>
        public static string INSERTION_VERRAMSECE {
            get {
                return ResourceManager.GetString("INSERTION_VERRAMSECE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INSERT INTO T_RSD_RESIDENT_RSD (RSD_ANO, RSD_IIR, RSD_FP, RSD_NAISSANCE, RSD_SEXE, NUM_RA3) VALUES (@RSD_ANO, .
        /// </summary>
        public static string INSERT_RESIDENT {
            get {
                return ResourceManager.GetString("INSERT_RESIDENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT CC4_NUMSEJ_INTERNE FROM CORRESP_SEJOUR WHERE FICHPMSI = {0}.
        /// </summary>
        public static string SELECT_CC4_NUMSEJ_INTERNE {
            get {
                return ResourceManager.GetString("SELECT_CC4_NUMSEJ_INTERNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT   CC4_NUMSEJ_INTERNE FROM CORRESP_SEJOUR WHERE FICHPMSI = {0} AND SEJPMSI = {1}.
        /// </summary>
        public static string SELECT_CC4_NUMSEJ_PMSI {
            get {
                return ResourceManager.GetString("SELECT_CC4_NUMSEJ_PMSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT COUNT(*) FROM FICHIER WHERE FICHPMSI = {0} AND Import = &apos;OK&apos;.
        /// </summary>
        public static string SELECT_COUNT_FICHIER_IMPORTOK {
            get {
                return ResourceManager.GetString("SELECT_COUNT_FICHIER_IMPORTOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT FICHPMSI, lib_Code, Code_Complet, error_import, Import, Version_Import, Version, vendor, Code_Etab,Date_Emission , Date_Creat, Date_Debut, Date_Fin, Nb_Sejour, Nb_Journees, Nb_RUM, Import, Date_Import, id_export,contenu, etapeCourant FROM FICHIER ORDER BY error_import.
        /// </summary>
        public static string SELECT_ERREUR_GROUPBY {
            get {
                return ResourceManager.GetString("SELECT_ERREUR_GROUPBY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM ERREUR where FICHPMSI={0} order by FICHPMSI DESC , SEJPMSI , CC4_NUMSEJ_INTERNE ,ID_ERREUR.
        /// </summary>
        public static string SELECT_ERREUR_PAR_IDFICHIER {
            get {
                return ResourceManager.GetString("SELECT_ERREUR_PAR_IDFICHIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT id, FINESS, invtd, isvtd, indgen, numrum, isind, invisib, dateobs, dopsysp, dfpsysp, numarchi, codcpamc, codpaie, codpaiance, sertday, datedeb, datefin, mflux, aflux, tflux, cpamcmc, ndejo, ntupe, ntupt, ntupps, nrumdh, nhmldi, ncat, donorg1, typidsej, nfij, typnuminnss, versrep, datemadessa, epmsi, rehosp FROM Etablissement.
        /// </summary>
        public static string SELECT_ETABLISSEMENT {
            get {
                return ResourceManager.GetString("SELECT_ETABLISSEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM ETAPE where FICHPMSI= 
        /// {0} order by id.
        /// </summary>
        public static string SELECT_ETAPE {
            get {
                return ResourceManager.GetString("SELECT_ETAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT COUNT(*) FROM ETAPE where FICHPMSI= {0}.
        /// </summary>
        public static string SELECT_ETAPE_EXIST {
            get {
                return ResourceManager.GetString("SELECT_ETAPE_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT VALIDE FROM ETAPE where FICHPMSI= {0} and SEJPMSI = {1}.
        /// </summary>
        public static string SELECT_ETAPE_VALIDE {
            get {
                return ResourceManager.GetString("SELECT_ETAPE_VALIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT VISIBLE FROM ETAPE where FICHPMSI= {0} and SEJPMSI = {1}.
        /// </summary>
        public static string SELECT_ETAPE_VISIBLE {
            get {
                return ResourceManager.GetString("SELECT_ETAPE_VISIBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM ETP_CALC WHERE id = {0}.
        /// </summary>
        public static string SELECT_ETP_CALC {
            get {
                return ResourceManager.GetString("SELECT_ETP_CALC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM ETP_REEL WHERE id = {0}.
        /// </summary>
        public static string SELECT_ETP_REEL {
            get {
                return ResourceManager.GetString("SELECT_ETP_REEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM FICHIER order by error_import,FICHPMSI.
        /// </summary>
        public static string SELECT_FICHIER {
            get {
                return ResourceManager.GetString("SELECT_FICHIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM FICHIER where FICHPMSI={0} order by error_import,FICHPMSI.
        /// </summary>
        public static string SELECT_FICHIER_PAR_ID {
            get {
                return ResourceManager.GetString("SELECT_FICHIER_PAR_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM ANOMALIES WHERE filename=&apos;{0}&apos;.
        /// </summary>
        public static string SELECT_MINUTES {
            get {
                return ResourceManager.GetString("SELECT_MINUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT id, RSS FROM UM_SAC WHERE NUM_UM={0} AND finess=&apos;{1}&apos; AND rss=&apos;{2}&apos;.
        /// </summary>
        public static string SELECT_NUMUM_UMSA {
            get {
                return ResourceManager.GetString("SELECT_NUMUM_UMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT Date,Nom,Good,Bad,Nb,NBerr ,pbCali ,Version FROM PARAM.
        /// </summary>
        public static string SELECT_PARAM {
            get {
                return ResourceManager.GetString("SELECT_PARAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT RSD_ID, RSD_ANO, RSD_IIR, RSD_FP, RSD_NAISSANCE, RSD_SEXE, NUM_RA3 FROM T_RSD_RESIDENT_RSD ORDER BY RSD.
        /// </summary>
        public static string SELECT_RESIDENT {
            get {
                return ResourceManager.GetString("SELECT_RESIDENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT UM_SAC.id, FINESS,GRP, UM_SAC.NUM_UM, RSS, UM_SAC.LANG, T_UM_ACTV FROM ETP_REEL,UM_SAC WHERE ETP_REEL.ID_SA = UM_SAC.ID.
        /// </summary>
        public static string SELECT_SA {
            get {
                return ResourceManager.GetString("SELECT_SA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT id FROM SA where NUMACTE={0} and CODECCAM={1} and DATEACTE={2} and CODETRANS={3} and DEPART={4}.
        /// </summary>
        public static string SELECT_SA_NUMERO {
            get {
                return ResourceManager.GetString("SELECT_SA_NUMERO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM SA where CODECCAM={0} and TYPACTE={1}.
        /// </summary>
        public static string SELECT_SA_PAR_TYPE {
            get {
                return ResourceManager.GetString("SELECT_SA_PAR_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM  CTL_SEQ WHERE FICHPMSI = {0} .
        /// </summary>
        public static string SELECT_TABLE_CTL_SEQ {
            get {
                return ResourceManager.GetString("SELECT_TABLE_CTL_SEQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT typidsej FROM Etablissement where FINESS = 
        /// {0}.
        /// </summary>
        public static string SELECT_TYPEIDENTSEJ_ETABLISSEMENT {
            get {
                return ResourceManager.GetString("SELECT_TYPEIDENTSEJ_ETABLISSEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT NUM_UM, ID_SA FROM UM_SAC.
        /// </summary>
        public static string SELECT_UMSA {
            get {
                return ResourceManager.GetString("SELECT_UMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM VARCOMPL where NUMSEJ={0}.
        /// </summary>
        public static string SELECT_VARCOMPL {
            get {
                return ResourceManager.GetString("SELECT_VARCOMPL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SELECT * FROM VERRAMSECE WHERE KEYRAMS = 
        /// {0} .
        /// </summary>
        public static string SELECT_VERRAMSECE {
            get {
                return ResourceManager.GetString("SELECT_VERRAMSECE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS CORRESP_SEJOUR.
        /// </summary>
        public static string TABLE_CORRESP_SEJOUR {
            get {
                return ResourceManager.GetString("TABLE_CORRESP_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS CTL_SEQ.
        /// </summary>
        public static string TABLE_CTL_SEQ {
            get {
                return ResourceManager.GetString("TABLE_CTL_SEQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS ERREUR.
        /// </summary>
        public static string TABLE_ERREUR {
            get {
                return ResourceManager.GetString("TABLE_ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS ETABLISSEMENT.
        /// </summary>
        public static string TABLE_ETABLISSEMENT {
            get {
                return ResourceManager.GetString("TABLE_ETABLISSEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS ETAPE.
        /// </summary>
        public static string TABLE_ETAPE {
            get {
                return ResourceManager.GetString("TABLE_ETAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS ETP_CALC.
        /// </summary>
        public static string TABLE_ETP_CALC {
            get {
                return ResourceManager.GetString("TABLE_ETP_CALC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS ETP_REEL.
        /// </summary>
        public static string TABLE_ETP_REEL {
            get {
                return ResourceManager.GetString("TABLE_ETP_REEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS FICHIER.
        /// </summary>
        public static string TABLE_FICHIER {
            get {
                return ResourceManager.GetString("TABLE_FICHIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS ANOMALIES.
        /// </summary>
        public static string TABLE_MINUTES {
            get {
                return ResourceManager.GetString("TABLE_MINUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS PARAM.
        /// </summary>
        public static string TABLE_PARAM {
            get {
                return ResourceManager.GetString("TABLE_PARAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS SA.
        /// </summary>
        public static string TABLE_SA {
            get {
                return ResourceManager.GetString("TABLE_SA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS UM_SAC.
        /// </summary>
        public static string TABLE_UMSA {
            get {
                return ResourceManager.GetString("TABLE_UMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS VARCOMPL.
        /// </summary>
        public static string TABLE_VARCOMPL {
            get {
                return ResourceManager.GetString("TABLE_VARCOMPL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATE TABLE IF NOT EXISTS  VERRAMSECE.
        /// </summary>
        public static string TABLE_VERRAMSECE {
            get {
                return ResourceManager.GetString("TABLE_VERRAMSECE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPDATE ETABLISSEMENT SET EtabCourant = 0.
        /// </summary>
        public static string UPDATE_ETAB_SETFALSE_COURRANT {
            get {
                return ResourceManager.GetString("UPDATE_ETAB_SETFALSE_COURRANT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPDATE ETAPE set UM={0} where FICHPMSI={1} and SEJPMSI ={2}.
        /// </summary>
        public static string UPDATE_ETAPE {
            get {
                return ResourceManager.GetString("UPDATE_ETAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPDATE ETAPE set VISIBLE={0} where FICHPMSI={1} and SEJPMSI ={2}.
        /// </summary>
        public static string UPDATE_ETAPE_VISIBLE {
            get {
                return ResourceManager.GetString("UPDATE_ETAPE_VISIBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPDATE FICHIER SET  Nb_Sejour_Corrigé ={0} , Nb_Journees_Corrigé = {1}, Nb_RUM_Corrigé={2} where FICHPMSI = {3}.
        /// </summary>
        public static string UPDATE_FICHIER {
            get {
                return ResourceManager.GetString("UPDATE_FICHIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPDATE FICHIER SET Import=&apos;ANN&apos; WHERE FICHPMSI = {0}.
        /// </summary>
        public static string UPDATE_FICHIER_ANNULER_PARID {
            get {
                return ResourceManager.GetString("UPDATE_FICHIER_ANNULER_PARID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPDATE FICHIER SET etapeCourant={0} where FICHPMSI = {1}.
        /// </summary>
        public static string UPDATE_FICHIER_ETAPE {
            get {
                return ResourceManager.GetString("UPDATE_FICHIER_ETAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPDATE UM_SAC SET T_UM = {0} where NUM_UM={1} and grp = {2}.
        /// </summary>
        public static string UPDATE_UM_SAC {
            get {
                return ResourceManager.GetString("UPDATE_UM_SAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPDATE VERRAMSECE SET  KEYRAMS={0}, DATERAMS={1} WHERE VERSRAMSE = {2}.
        /// </summary>
        public static string UPDATE_VERRAMSECE {
            get {
                return ResourceManager.GetString("UPDATE_VERRAMSECE", resourceCulture);
            }
        }
    }
}
