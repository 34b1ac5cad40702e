/*
 * Holds the self-test questions and answers as static fields shared by every screen of the app for
 * the life of the process; Utils reads them to fill in the result mail and clears them to start
 * over.
 */
using System;

namespace ManieCheck
{
    public class Constants
    {
        /// <summary>
        /// Thirteen questions; VRAGEN[i] goes with ANTWOORDEN[i], and getMail indexes VRAGEN by the
        /// length of ANTWOORDEN, so VRAGEN must hold at least as many entries.
        /// </summary>
        public static string[] VRAGEN = {
            "... u uzelf zo goed, of zo hyperactief voelde dat andere mensen vonden dat u niet uzelf was waardoor u in de problemen kwam?",
            "... u zo prikkelbaar was dat u tegen andere mensen schreeuwde of een gevecht of een ruzie begon?",
            "... u veel meer zelfvertrouwen had dan normaal?",
            "... u veel minder sliep dan gebruikelijk, zonder dat u daar last van had?",
            "... u veel spraakzamer was of veel sneller sprak dan gebruikelijk?",
            "... gedachten door uw hoofd jaagden of u uw gedachten niet kon remmen?",
            "... u zo makkelijk afgeleid werd door uw omgeving dat u moeite had om u goed te concentreren of uw gedachten er bij te houden?",
            "... u veel meer energie had dan normaal?",
            "... u veel actiever was en veel meer dingen deed dan normaal?",
            "... u veel meer sociale contacten had of vaker de deur uitging dan normaal, en bijvoorbeeld midden in de nacht vrienden opbelde?",
            "... u veel meer interesse had in seks dan normaal?",
            "... u dingen deed die ongebruikelijk waren voor u, of waarvan andere mensen zouden kunnen denken dat het overdreven, onverstandig of riskant was?",
            "... u veel geld uitgaf waardoor u of uw familie in de problemen kwam?"
        };

        /// <summary>
        /// Starts all false, the same state resetAntwoorden restores.
        /// </summary>
        public static Boolean[] ANTWOORDEN = new Boolean[13];
        /// <summary>
        /// -1 means not answered; getMail writes it as a dash, as it does any value other than 0 or
        /// 1 for B and 0 to 3 for C.
        /// </summary>
        public static int ANTWOORD_B = -1;
        public static int ANTWOORD_C = -1;

        public const int NOVALID_VRAAG = -1;

        /// <summary>
        /// An instance field, evaluated again for each new Constants object.
        /// </summary>
        public String PERSONAL_FOLDER = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

    }
}
