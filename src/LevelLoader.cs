/*
 * Loads a text resource into a fixed 10-by-15 grid of strings, one row per line and one cell per
 * token; if the resource is missing, every cell stays null.
 */
using UnityEngine;
using System.IO;

public static class LevelLoader
{
    public static string[,] GetTextFromFile(string fileName)
    {
        string[,] result = new string[10, 15];
        var txt = Resources.Load(fileName) as TextAsset;
        StringReader reader = txt != null ? new StringReader(txt.text) : null;
        if (reader == null)
        {
            Debug.Log("puzzles.txt not found or not readable");
        }
        else
        {
            var line = reader.ReadLine();
            var index = 0;
            while (line != null)
            {
                // RemoveEmptyEntries makes runs of spaces act as one separator, so "a  b" gives
                // two cells; cells past a short line stay null.
                var cells = line.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < cells.Length; i++)
                {
                    result[index, i] = cells[i];
                }
                index++;
                line = reader.ReadLine();
            }
        }
        return result;
    }
}
