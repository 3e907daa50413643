using System;
using Quatevia.ENCC.RamseceBase.DOMAINE;
using Quatevia.ENCC.RamseceBase.SERVICE;
namespace Quatevia.ENCC.RamseceBase
{
    namespace ISERVICE
    {
        /// <summary>
        /// Service de contrôle
        /// </summary>
        public interface IControlerSrv
        {
            /// <summary>
            /// Controle qu'une ligne est au bon format
            /// </summary>
            /// <param name="ligne">ligne à controler</param>
            /// <param name="longueur">nombre de caractères attendus par ligne</param>
            bool controleformat(string ligne, int longueur);

            /// <summary>
            /// controle si le délimiteur de fin (~) existe sur chaque ligne
            /// </summary>
            /// <param name="ligne">ligne dont on controle le délimiteur de fin de ligne</param>
            bool controledelimiteur(string ligne);


            /// <summary>
            /// Controle de chaque champ en fonction des infos disponibles dans le domaine ChampFormat
            /// </summary>
            /// <param name="champ">contient le champ dont nous voulons controler l'intégrité</param>
            bool controlechamp(ChampFormat champ);


            /// <summary>
            /// Controle de tous les champs d'une ligne en foncition des infos disponibles dans le domaine Format
            /// </summary>
            /// <param name="format">contient les informations sur le format attendu avec la liste des champs</param>
            /// <param name="ligne">ligne à controler</param>
            bool controletousChamps(Format format, string ligne);

            /// <summary>
            /// Controle la validité d'une date au format string
            /// </summary>
            /// <param name="date">date au fomat string à controler</param>
            bool controlDate(string date);

            /// <summary>
            /// Controle le format des champs decimaux 
            /// </summary>
            /// <param name="champ">Valeur que l'on souhaite controler </param>
            bool controlDecimal(string champ);

            /// <summary>
            /// Controle la cohérance du format de la SA en fonction du fichier d'import
            /// </summary>
            /// <param name="Sa">Chaine concernant la sa</param>
            bool controlFormatSa(string Sa);

            /// <summary>
            /// Controle de Vide
            /// </summary>
            /// <param name="Champ">Champ qui ne doit pas être null</param>
            bool controlChampNonNull(string Champ);

            /// <summary>
            /// Controle le nombre de chamap dnas une liste
            /// </summary>
            /// <param name="nomfichier">fichier à controler</param>
            /// <param name="nombrechamp">nombres de champs attendus</param>
            bool controleNombreChamp(string nomfichier, int nombrechamp);

            /// <summary>
            /// Controle que deux dates sont dans le bon ordre consécutif
            /// </summary>
            /// <param name="dt1">Date qui doit se situer en premier</param>
            /// <param name="dt2">Date qui doit se situer en deuxième</param>
            int controleDeuxDates(DateTime dt1, DateTime dt2);

            /// <summary>
            /// Procédure permettant d'enregistrer une erreur dans le Dataset erreur
            /// </summary>
            /// <param name="dsctrl">Dataset où les erreurs sont enregistrées</param>
            /// <param name="CodeControle">Code de l'erreur</param>
            /// <param name="LibControle">Libellé de l'erreur</param>
            /// <param name="Erreur">Description de l'erreur</param>
            /// <param name="Bloquant">Indique si l'erreur est bloquante</param>
            /// <param name="nbligne">Numero de la ligne</param>
            void AjouterErreurDsControl(ref dsControle dsctrl, string CodeControle, string LibControle, string Erreur, bool Bloquant, int nbligne);
            
        }
    }
}
