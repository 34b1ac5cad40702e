/*
 * Helpers over the shared self-test answers and the app's preferences. getMail reads the mail.txt
 * asset and swaps its placeholders for the questions, the answers and a verdict text. aantalJa
 * counts the yes answers and resetAntwoorden clears them. setInstelling and getInstelling store
 * and read strings in the preferences file named maniecheck.
 */
using System;
using Android.App;
using Android.Content;
using System.IO;

public static class Utils
{
    public static string getMail(Activity a)
    {
        string template = string.Empty;
        // Reads the whole asset as text; a missing mail.txt makes Open throw, so no mail body is
        // returned.
        using (Stream textStream = a.Assets.Open("mail.txt"))
        {
            using (System.IO.StreamReader textReader = new StreamReader(textStream))
            {
                template = textReader.ReadToEnd();
            }
        }

        for (int i = 0; i < ManieCheck.Constants.ANTWOORDEN.Length; i++)
        {
            // The closing # keeps #A1# from matching inside #A10#; for i = 0 a true answer turns
            // #A1# into JA and #V1# into the first question.
            template = template.Replace("#A" + (i + 1) + "#", ManieCheck.Constants.ANTWOORDEN[i] ? "JA" : "NEE");
            template = template.Replace("#V" + (i + 1) + "#", ManieCheck.Constants.VRAGEN[i]);
        }

        // B is stored as 0 for no and 1 for yes; -1 or any other value prints a dash.
        if (ManieCheck.Constants.ANTWOORD_B == 0)
        {
            template = template.Replace("#AB#", "NEE");
        }
        else if (ManieCheck.Constants.ANTWOORD_B == 1)
        {
            template = template.Replace("#AB#", "JA");
        }
        else
        {
            template = template.Replace("#AB#", "-");
        }

        // C runs from 0 for no problems up to 3 for serious problems; any other value prints a
        // dash.
        if (ManieCheck.Constants.ANTWOORD_C == 0)
        {
            template = template.Replace("#AC#", "GEEN PROBLEMEN");
        }
        else if (ManieCheck.Constants.ANTWOORD_C == 1)
        {
            template = template.Replace("#AC#", "ENIGE PROBLEMEN");
        }
        else if (ManieCheck.Constants.ANTWOORD_C == 2)
        {
            template = template.Replace("#AC#", "AANZIENLIJKE PROBLEMEN");
        }
        else if (ManieCheck.Constants.ANTWOORD_C == 3)
        {
            template = template.Replace("#AC#", "ERNSTIGE PROBLEMEN");
        }
        else
        {
            template = template.Replace("#AC#", "-");
        }

        // The verdict depends only on C: 2 or 3 gives the advice to see a doctor whatever the
        // number of yes answers, while C = 1 or -1 gives the other text.
        if (ManieCheck.Constants.ANTWOORD_C == 2 || ManieCheck.Constants.ANTWOORD_C == 3)
        {
            template = template.Replace("#DIAGNOSE#", "Aan de hand van uw antwoorden is het denkbaar dat u last heeft van een manisch-depressieve stoornis. U geeft ook aan dat deze klachten tot aanzienlijk problemen hebben geleid. U wordt aangeraden om uw klachten en de gevolgen die deze hebben voor uw dagelijks leven met uw (huis)arts of psycholoog te bespreken. Deze kunnen u verder helpen en beoordelen of u verwezen moet worden naar een psychiater. De zelftest geeft namelijk geen definitief uitsluitsel, maar alleen een aanwijzing dat u mogelijk aan een manisch-depressieve stoornis lijdt. U wordt aangeraden de door u ingevulde zelftest via e-mail versturen naar bijvoorbeeld uw eigen e-mail adres. Deze kunt u vervolgens printen en mee te nemen naar uw (huis)arts of psycholoog.");
        }
        else
        {
            template = template.Replace("#DIAGNOSE#", "Aan de hand van uw antwoorden is het niet waarschijnlijk dat u last heeft van een manisch-depressieve stoornis. Het kan zijn dat u psychische klachten heeft met een andere oorzaak. Mocht u toch klachten hebben dan wordt u aangeraden om naar uw (huis)arts of psycholoog te gaan om de aard en ernst van uw klachten te laten beoordelen.");
        }

        // The answers are left as they are, so a second mail of the same test is the same mail;
        // a new test clears them (resetAntwoorden).
        return template;
    }

    public static void setInstelling(Activity t, string item, string waarde)
    {
        // Both helpers open the same preferences file, so a value written under a key is read back
        // by getInstelling with that key.
        ISharedPreferences sett = t.GetSharedPreferences("maniecheck", Android.Content.FileCreationMode.Append);
        ISharedPreferencesEditor edit = sett.Edit();

        edit.PutString(item, waarde);

        // Commit writes the change synchronously before returning.
        edit.Commit();

    }

    public static int aantalJa()
    {
        int ja = 0;
        foreach (bool b in ManieCheck.Constants.ANTWOORDEN)
        {
            if (b)
            {
                ja++;
            }
        }

        // Ranges from 0 to the 13 entries of ANTWOORDEN.
        return ja;
    }

    public static void resetAntwoorden()
    {
        for (int i = 0; i < ManieCheck.Constants.ANTWOORDEN.Length; i++)
        {
            ManieCheck.Constants.ANTWOORDEN[i] = false;
        }

        // -1 matches the initial values in Constants and prints as a dash in the mail.
        ManieCheck.Constants.ANTWOORD_B = -1;
        ManieCheck.Constants.ANTWOORD_C = -1;
    }

    public static string PersonalFolder()
    {
        return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
    }

    public static string getInstelling(Activity t, string item)
    {
        ISharedPreferences sett = t.GetSharedPreferences("maniecheck", Android.Content.FileCreationMode.Append);

        // A key that was never set returns the empty string.
        return sett.GetString(item, "");
    }
}
