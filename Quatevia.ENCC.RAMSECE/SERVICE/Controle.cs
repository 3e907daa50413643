/*
 * Declares the identifiers of the imported files and the fixed texts used to report problems found
 * when checking them. In EnumFichierImport several names share one value, so Residence, FICHIERSIH
 * and FICHIERVALIDATION compare equal. A switch can hold only one case label per value, and
 * turning a value back into a name may give any of its aliases. EnumFichier reuses the numbers 1,
 * 2 and 4 that EnumFichierImport gives the same files, so a cast between the two enums keeps the
 * file. Controle holds only constants.
 */
namespace Quatevia.ENCC.RAMSECE.SERVICE
{
    /// <summary>
    /// Identifiants des fichiers importés (table FICHIER) : 0 résidents, 1 AGGIR/PATHOS, 2 variables complémentaires,
    /// 3 minutes, 4 ETP réel, 5 ETP calculé. Plusieurs noms désignent le même fichier.
    /// </summary>
    public enum EnumFichierImport
    {
        /// <summary>fichier des résidents</summary>
        Residence = 0,
        /// <summary>fichier des résidents, issu du système d'information</summary>
        FICHIERSIH = 0,
        /// <summary>fichier des résidents, qui valide le recueil</summary>
        FICHIERVALIDATION = 0,
        /// <summary>fichier AGGIR/PATHOS (catégories de dépendance et de soins)</summary>
        Categorie = 1,
        /// <summary>fichier des variables complémentaires (référentiel des unités)</summary>
        ReferentielDesUF = 2,
        /// <summary>fichier des variables complémentaires (recueil complémentaire)</summary>
        FICHIERRECUCOMP = 2,
        /// <summary>fichier des variables complémentaires (fin du recueil par résident)</summary>
        FICHIERRECUFIN = 2,
        /// <summary>fichier des ETP réels</summary>
        RecueilETPReel = 4,
        /// <summary>fichier des ETP calculés</summary>
        RecueilETPExterne = 5
    }

    /// <summary>
    /// Fichiers contrôlés avant de valider l'étape du recueil des minutes
    /// </summary>
    public enum EnumFichier
    {
        /// <summary>fichier AGGIR/PATHOS</summary>
        EventiNonSante = 1,
        /// <summary>fichier des variables complémentaires</summary>
        MultipleAffectationSPE = 2,
        /// <summary>fichier des ETP réels</summary>
        EvenementiSanteSpecifiques = 4
    }

    /// <summary>
    /// Libellés des contrôles des fichiers importés
    /// </summary>
    public static class Controle
    {
        /// <summary>
        /// Field separator of the import lines. ValeursScripts.SEPARATEUR_COLONNE holds the same
        /// ';' as its own constant, so changing one leaves the other as it is.
        /// </summary>
        public const char DELIMITEUR = ';';

        /// <summary>
        /// The trailing space here and the leading space and final ": " of the next constant let
        /// them be joined directly: LIB_FICHIER + "X" + LIB_FICHIER_FICHIERVARIABLECOMPL gives
        /// "Fichier X (variables complémentaires) : ".
        /// </summary>
        public const string LIB_FICHIER = "Fichier ";
        public const string LIB_FICHIER_FICHIERVARIABLECOMPL = " (variables complémentaires) : ";
        /// <summary>
        /// One message covers two different faults of the first line, the control key and the field
        /// count, so the text alone does not say which one was found.
        /// </summary>
        public const string LIB_CSYNTAXE_PREMIERELIGNEFICHIER_NONVALIDE = "La première ligne du fichier n'est pas valide (clé de contrôle ou nombre de champs).";

        /// <summary>
        /// Field names in lower case, so they can be inserted inside a sentence, unlike the LIB_CG
        /// texts, which are full sentences.
        /// </summary>
        public const string L1_2_Nbrecolonne = "nombre de colonnes";
        public const string L1_3_Delimiteur = "délimiteur";
        public const string L2E_Iir = "IIR";
        public const string L2E_CodePersonnel = "code personnel";
        public const string L2E_CodeActivite = "code activité";
        public const string L2E_NbMinute = "nombre de minutes";
        public const string L2E_NbDemieJourneeConcernees = "nombre de résidents concernés";

        /// <summary>
        /// Each text starts with its control code followed by " - ", and that code matches the
        /// constant name, so renumbering a control means changing both the name and the text.
        /// </summary>
        public const string LIB_CG001 = "CG001 - Le délimiteur de champs (;) est absent de la ligne.";
        public const string LIB_CG002 = "CG002 - Le nombre de champs de la ligne est incorrect.";
        public const string LIB_CG004 = "CG004 - La valeur n'est pas un nombre décimal valide.";
        public const string LIB_CG006 = "CG006 - L'identifiant du résident (IIR) est absent.";
        public const string LIB_CG008 = "CG008 - La catégorie de personnel est inconnue.";
        public const string LIB_CG014 = "CG014 - Le résident (IIR) est absent du fichier des résidents.";
        /// <summary>
        /// LIB_CG019 and LIB_CG037 carry the same sentence, so only the code prefix tells the two
        /// controls apart in a report.
        /// </summary>
        public const string LIB_CG019 = "CG019 - La clé de contrôle de la première ligne est invalide.";
        public const string LIB_CG027 = "CG027 - Le type d'hébergement est inconnu.";
        /// <summary>
        /// CG028 and CG029 compare the declared type of stay with the establishment's places:
        /// temporary stay with no temporary places, or permanent stay with no permanent places.
        /// </summary>
        public const string LIB_CG028 = "CG028 - Hébergement temporaire déclaré alors que l'établissement n'a pas de place d'hébergement temporaire.";
        public const string LIB_CG029 = "CG029 - Hébergement permanent déclaré alors que l'établissement n'a pas de place d'hébergement permanent.";
        public const string LIB_CG037 = "CG037 - La clé de contrôle de la première ligne est invalide.";
        public const string LIB_CG040 = "CG040 - Le type de prise en charge est inconnu.";
        /// <summary>
        /// §CHAMP2§ is a literal token inside the text, not a String.Format placeholder. Any
        /// replacement must search for it exactly, section signs included, or it stays in the
        /// message as written.
        /// </summary>
        public const string LIB_CG052 = "CG052 - Le type de prise en charge §CHAMP2§ ne correspond à aucune unité déclarée par l'établissement.";
        public const string LIB_CG065 = "CG065 - T2A au long cours : valeur attendue O ou N.";
        public const string LIB_CG066 = "CG066 - L'autre unité de prise en charge n'est pas précisée.";
        public const string LIB_CG067 = "CG067 - Hospitalisation de plus de 48h : valeur attendue O ou N.";
        public const string LIB_CG088 = "CG088 - Hospitalisation prévue : valeur attendue O ou N.";
        /// <summary>
        /// CG094 is a cross-field rule: a planned hospitalisation needs the over-48h
        /// hospitalisation answer, so it depends on the field that CG067 checks.
        /// </summary>
        public const string LIB_CG094 = "CG094 - Hospitalisation prévue renseignée sans hospitalisation de plus de 48h.";
        public const string LIB_CG098 = "CG098 - Recours à des séances de kinésithérapie : valeur attendue O ou N.";
        /// <summary>
        /// CG102, CG103 and CG105 reject negative salaried, external and total ETP. CG104 puts two
        /// unrelated rules under one code: psychology sessions must be O or N, and subcontracted
        /// ETP must be positive.
        /// </summary>
        public const string LIB_CG102 = "CG102 - Le nombre d'ETP salariés est négatif.";
        public const string LIB_CG103 = "CG103 - Le nombre d'ETP externes est négatif.";
        public const string LIB_CG104 = "CG104 - Valeur non conforme (séances de psychologie O ou N, ETP sous-traités positif).";
        public const string LIB_CG105 = "CG105 - Le nombre total d'ETP est négatif.";
        public const string LIB_CG108 = "CG108 - Recours à des séances d'ergothérapie : valeur attendue O ou N.";
        public const string LIB_CG150 = "CG150 - Alimentation spécifique : valeur attendue O ou N.";
        public const string LIB_CG196 = "CG196 - Hospitalisation à domicile dans le trimestre : valeur attendue O ou N.";
        /// <summary>
        /// CG212 and CG216 are opposite cross-checks: home hospitalisation declared with no care
        /// reason, and a care reason declared with no home hospitalisation.
        /// </summary>
        public const string LIB_CG212 = "CG212 - Hospitalisation à domicile déclarée sans aucun motif de prise en charge.";
        public const string LIB_CG216 = "CG216 - Motif de prise en charge déclaré sans hospitalisation à domicile.";

        /// <summary>
        /// Fourteen label pairs follow, one per home hospitalisation care reason, in the same order
        /// as the fourteen HAD columns of Request, from ASSISTANCE_RESP to SURVEILLANCE_APLASIE.
        /// Each _MSG1 repeats its label without the code and the "HAD : " prefix, so "CG271 - HAD :
        /// assistance respiratoire" becomes "Assistance respiratoire".
        /// </summary>
        public const string LIB_CG271 = "CG271 - HAD : assistance respiratoire";
        public const string LIB_CG271_MSG1 = "Assistance respiratoire";
        public const string LIB_CG277 = "CG277 - HAD : nutrition parentérale";
        public const string LIB_CG277_MSG1 = "Nutrition parentérale";
        public const string LIB_CG281 = "CG281 - HAD : traitements intra-thécaux ou intra-vitréens";
        public const string LIB_CG281_MSG1 = "Traitements intra-thécaux ou intra-vitréens";
        public const string LIB_CG285 = "CG285 - HAD : soins palliatifs";
        public const string LIB_CG285_MSG1 = "Soins palliatifs";
        public const string LIB_CG289 = "CG289 - HAD : chimiothérapie";
        public const string LIB_CG289_MSG1 = "Chimiothérapie";
        public const string LIB_CG292 = "CG292 - HAD : nutrition entérale";
        public const string LIB_CG292_MSG1 = "Nutrition entérale";
        public const string LIB_CG296 = "CG296 - HAD : prise en charge de la douleur";
        public const string LIB_CG296_MSG1 = "Prise en charge de la douleur";
        public const string LIB_CG300 = "CG300 - HAD : autres traitements";
        public const string LIB_CG300_MSG1 = "Autres traitements";
        public const string LIB_CG303 = "CG303 - HAD : pansements complexes";
        public const string LIB_CG303_MSG1 = "Pansements complexes";
        public const string LIB_CG309 = "CG309 - HAD : rééducation orthopédique";
        public const string LIB_CG309_MSG1 = "Rééducation orthopédique";
        public const string LIB_CG312 = "CG312 - HAD : rééducation neurologique";
        public const string LIB_CG312_MSG1 = "Rééducation neurologique";
        public const string LIB_CG316 = "CG316 - HAD : soins de nursing";
        public const string LIB_CG316_MSG1 = "Soins de nursing";
        public const string LIB_CG319 = "CG319 - HAD : transfusion";
        public const string LIB_CG319_MSG1 = "Transfusion";
        public const string LIB_CG321 = "CG321 - HAD : surveillance d'aplasie";
        public const string LIB_CG321_MSG1 = "Surveillance d'aplasie";
    }
}
