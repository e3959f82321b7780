/*
 * Holds a static table that maps single Cyrillic letters of both cases and lowercase Latin letters
 * to single replacement characters, and a decode method that masks text. decode works from the
 * input length alone, so its output depends on nothing but how many chars the input has.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Класс скрытия текста.
/// </summary>
public class HideTextUtil
{
    /// <summary>
    /// Keyed by one-character strings rather than char, so a lookup needs a string such as "а", not
    /// the char 'а'. Stays null until prepareTranslit runs.
    /// </summary>
    static Dictionary<string, string> transliter;


    /// <summary>
    /// Builds a fresh dictionary on each call and replaces any earlier one, so a second call does
    /// not hit the duplicate-key exception that Dictionary.Add throws. All 92 keys are distinct,
    /// but many values repeat (for example "n" comes from "г", "й", "ы" and "t"), so the mapping
    /// cannot be inverted to recover the original letter.
    /// </summary>
    private static void prepareTranslit()
    {
        transliter = new Dictionary<string, string>();
        transliter.Add("а","G");
        transliter.Add("б","6");
        transliter.Add("в","d");
        transliter.Add("г","n");
        transliter.Add("д","w");
        transliter.Add("е","B");
        transliter.Add("ё","t");
        transliter.Add("ж","k");
        transliter.Add("з","7");
        transliter.Add("и","F");
        transliter.Add("й","n");
        transliter.Add("к","7");
        transliter.Add("л","s");
        transliter.Add("м","S");
        transliter.Add("н","H");
        transliter.Add("о","f");
        transliter.Add("п","l");
        transliter.Add("р","Z");
        transliter.Add("с","a");
        transliter.Add("т","q");
        transliter.Add("у","p");
        transliter.Add("ф","h");
        transliter.Add("х","V");
        transliter.Add("ц","j");
        transliter.Add("ч","r");
        transliter.Add("ш","W");
        transliter.Add("щ","O");
        transliter.Add("ъ","s");
        transliter.Add("ы","n");
        transliter.Add("ь","k");
        transliter.Add("э","M");
        transliter.Add("ю","p");
        transliter.Add("я","e");
        
        transliter.Add("А","g");
        transliter.Add("Б","D");
        transliter.Add("В","g");
        transliter.Add("Г","W");
        transliter.Add("Д","L");
        transliter.Add("Е","6");
        transliter.Add("Ё","5");
        transliter.Add("Ж","3");
        transliter.Add("З","J");
        transliter.Add("И","P");
        transliter.Add("Й","G");
        transliter.Add("К","K");
        transliter.Add("Л","H");
        transliter.Add("М","W");
        transliter.Add("Н","N");
        transliter.Add("О","s");
        transliter.Add("П","G");
        transliter.Add("Р","5");
        transliter.Add("С","6");
        transliter.Add("Т","2");
        transliter.Add("У","8");
        transliter.Add("Ф","F");
        transliter.Add("Х","J");
        transliter.Add("Ц","V");
        transliter.Add("Ч","C");
        transliter.Add("Ш","X");
        transliter.Add("Щ","L");
        transliter.Add("Ъ","d");
        transliter.Add("Ы","b");
        transliter.Add("Ь","y");
        transliter.Add("Э","q");
        transliter.Add("Ю","n");
        transliter.Add("Я","z");
        transliter.Add("q","G");
        transliter.Add("w","5");
        transliter.Add("e","H");
        transliter.Add("r","D");
        transliter.Add("t","n");
        transliter.Add("y","M");
        transliter.Add("u","F");
        transliter.Add("i","5");
        transliter.Add("o","2");
        transliter.Add("p","7");
        transliter.Add("l","1");
        transliter.Add("k","9");
        transliter.Add("j","g");
        transliter.Add("h","H");
        transliter.Add("g","x");
        transliter.Add("f","J");
        transliter.Add("d","S");
        transliter.Add("s","I");
        transliter.Add("a","L");
        transliter.Add("z","s");
        transliter.Add("x","Z");
        transliter.Add("c","j");
        transliter.Add("v","p");
        transliter.Add("b","e");
        transliter.Add("n","q");
        transliter.Add("m","j");
    }

    /// <summary>
    /// Appends one hyphen per UTF-16 char of sourceText, so "abc" gives "---" and an empty string
    /// gives an empty string; a null argument throws NullReferenceException at the Length read.
    /// </summary>
    public static string decode(string sourceText){
        var decodeText = new StringBuilder();

        for (int i = 0; i < sourceText.Length; i++) {
            decodeText.Append("-");
        }

        return decodeText.ToString();
    }
}
