using System;
using System.Runtime.InteropServices;

namespace Quatevia.ENCC.RamseceBase.SERVICE
{
    /// <summary>
    /// Fonctions simples de calcul (semaine, date,...)
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// The string is marshalled as ANSI, the DllImport default.
        /// </summary>
        [DllImport("nosem.dll", EntryPoint = "no_semaine", CallingConvention = CallingConvention.StdCall)]

        private static extern int no_semaine(string date);

        /// <summary>
        /// Calcul du numéro de semaine
        /// </summary>
        /// <param name="date">date sous la forme ddmmaaaa</param>
        public static int CalculNumSem_OLD(string date)
        {
            return no_semaine(date);
        }

        /// <summary>
        /// Calcul du numéro de semaine
        /// </summary>
        /// <param name="dateChaine">date sous la forme ddmmaaaa</param>
        public static int CalculNumSem(string dateChaine)
        {
            // Characters 0-1 give the day, 2-3 the month and 4-7 the year. A shorter string throws
            // ArgumentOutOfRangeException, and non-digits throw FormatException.
            return NumeroDeLaSemaine(new DateTime(
                Convert.ToInt32(dateChaine.Substring(4, 4)),
                Convert.ToInt32(dateChaine.Substring(2, 2)),
                Convert.ToInt32(dateChaine.Substring(0, 2))
                ));
        }

        /// <summary>
        /// Weeks start on Monday, and week 1 is the week that contains the year's first Thursday. A
        /// year has 53 weeks when 1 January or 31 December is a Thursday.
        /// </summary>
        public static int NumeroDeLaSemaine(DateTime date)
        {
            bool annee53Semaines = false;
            int numDuJour = date.DayOfYear;
            int premierJourAnnee = (int)new DateTime(date.Year, 1, 1).DayOfWeek;
            int dernierJourAnnee = (int)new DateTime(date.Year, 12, 31).DayOfWeek;

            if (premierJourAnnee == (int)DayOfWeek.Sunday)
            {
                // Sunday is remapped from 0 to 7 so that Monday..Sunday are 1..7, and Thursday
                // stays 4.
                premierJourAnnee = 7;
            }
            if (dernierJourAnnee == (int)DayOfWeek.Sunday)
            {
                dernierJourAnnee = 7;
            }

            // This counts the days from 1 January to the first Sunday. If 1 January is a
            // Wednesday, the value is 5. Since 5 >= 4, day 5 gives ceil(0/7)+1 = 1 and day 6 gives
            // ceil(1/7)+1 = 2.
            int joursPremiereSemaine = 8 - premierJourAnnee;

            if (premierJourAnnee == (int)DayOfWeek.Thursday || dernierJourAnnee == (int)DayOfWeek.Thursday)
            {
                annee53Semaines = true;
            }

            int numSem = (int)Math.Ceiling((numDuJour - joursPremiereSemaine) / 7.0);
            if (joursPremiereSemaine >= 4)
            {
                numSem++;
            }

            if ((numSem > 52) && (!annee53Semaines))
            {
                numSem = 1;
            }

            if (numSem == 0)
            {
                // Week 0 belongs to the previous year's last week. Because 31 December is day 365
                // or later, the recursion stops after one step. For a date in year 1, the year 0
                // constructor throws.
                numSem = NumeroDeLaSemaine(new DateTime(date.Year - 1, 12, 31));
            }

            return numSem;
        }

        /// <summary>
        /// Méthode qui sert à récupérer la date du lundi de la semaine souhaitée dans une année
        /// </summary>
        /// <param name="numerosemaine">numerosemaine dans l'année</param>
        /// <param name="annee">année pour laquelle on souhaite ce renseignement</param>
        /// <returns>renvoie la date du lundi de la semaine demandée en année passée en paramètre</returns>
        public static DateTime RecupererDateLundi(int numerosemaine, int annee)
        {
            // Going to the first Thursday and then back to Monday gives week 1's Monday, which may
            // fall in the previous December. A week of 1 or less returns that Monday. Larger weeks
            // are not capped and can reach the next year.
            DateTime datedebutAnnee = new DateTime(annee, 1, 1);
            int i = 1;

            // Se positionne en début d'année sur le premier jeudi
            while (datedebutAnnee.DayOfWeek != DayOfWeek.Thursday)
            {
                datedebutAnnee = datedebutAnnee.AddDays(1);
            }
            // Se positionne en début d'année sur le premier lundi
            while (datedebutAnnee.DayOfWeek != DayOfWeek.Monday)
            {
                datedebutAnnee = datedebutAnnee.AddDays(-1);
            }

            while (i < numerosemaine)
            {
                datedebutAnnee = datedebutAnnee.AddDays(7);
                i = i + 1;
            }

            return datedebutAnnee;
        }

        /// <summary>
        /// Trims each element and removes every double quote, tab and dot ("1.5" becomes "15"). It
        /// then joins the elements with ';'. param is modified in place. An empty array or a null
        /// element raises an exception that is swallowed, leaving ligne null or unchanged.
        /// </summary>
        public static void TransformationParametre(ref string[] param, ref string ligne)
        {
            // -- Reconsruction de la ligne
            try
            {
                for (int i = 0; i < param.Length; i++)
                {
                    // -- Suppression des espaces
                    param[i] = param[i].Trim();

                    // -- Suppression des guillemets
                    int indexPos = 0;
                    do
                    {
                        indexPos = param[i].IndexOf('\"');
                        if (indexPos >= 0)
                        {
                            param[i] = param[i].Remove(indexPos, 1);
                        }

                    } while (indexPos >= 0);

                    // -- Suppression des TAB
                    do
                    {
                        indexPos = param[i].IndexOf('\t');
                        if (indexPos >= 0)
                        {
                            param[i] = param[i].Remove(indexPos, 1);
                        }

                    } while (indexPos >= 0);

                    // Suppression des Point
                    do
                    {
                        indexPos = param[i].IndexOf('.');
                        if (indexPos >= 0)
                        {
                            param[i] = param[i].Remove(indexPos, 1);
                        }

                    } while (indexPos >= 0);
                }

                // -- Reconstruction de la ligne formatte
                ligne = null;
                foreach (string p in param)
                {
                    ligne = ligne + p + ";";
                }

                // -- Suppression du cucul "inutile"
                ligne = ligne.Remove(ligne.Length - 1, 1);
            }
            catch (Exception)
            {
            }
        }
    }
}
