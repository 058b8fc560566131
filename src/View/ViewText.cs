/*
 * Supplies string and array helpers for TextWork and similar callers. They split a path into
 * folder and file name, pick the Russian count form of the words for file, byte and kilobyte,
 * strip whitespace, line breaks and comments, and replace substrings repeatedly. Others work on
 * the 1-based arrays and tag tables that TextWork parses. Those arrays end at the first null or 0,
 * and most helpers stop there rather than at the array length. No member keeps state, so a new
 * instance per call works the same as a shared one.
 */
using System;
using System.Collections.Generic;

namespace View
{
    public partial class ViewText
    {
        public ViewText()
        {
        }
        /// <summary>
        /// Метод возвращает название папки
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public string GetFolder(string Path)
        {
            // The result runs up to and including the last backslash or slash: "C:\site\index.htm"
            // gives "C:\site\". With neither the whole path comes back.
            for (int i = Path.Length; i != 0; i--)
                if (Path[i - 1] == '\\' || Path[i - 1] == '/')
                    return Path.Substring(0, i);
            return Path;
        }
        /// <summary>
        /// Метод правильно форматирует ответ о количестве
        /// </summary>
        /// <param name="Text"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public string FormatTextView(string Text, int num)
        {
            // Counts up to 20 take their own form. Larger counts use the last two digits, and the
            // last digit unless those are 11 to 19, so 21 gives "файл", 22 "файла", 25 and 111
            // "файлов".
            if (num <= 20)
            {
                if (num == 1)
                    switch (Text)
                    {
                        case "файл": return "файл";
                        case "байт": return "байт";
                        case "килобайт": return "килобайт";
                    }
                if (num >= 2 && num <= 4)
                    switch (Text)
                    {
                        case "файл": return "файла";
                        case "байт": return "байта";
                        case "килобайт": return "килобайта";
                    }
                // Zero takes the same form as 5 to 20, as in 0 файлов and 0 байт.
                if ((num >= 5 && num <= 20) || num == 0)
                    switch (Text)
                    {
                        case "файл": return "файлов";
                        case "байт": return "байт";
                        case "килобайт": return "килобайт";
                    }
            }
            else
            {
                // The last two digits decide, and from 20 on only the last one.
                num = num % 100;
                if (num >= 20)
                    num = num % 10;
                if (num == 1)
                    switch (Text)
                    {
                        case "файл": return "файл";
                        case "байт": return "байт";
                        case "килобайт": return "килобайт";
                    }
                if (num >= 2 && num <= 4)
                    switch (Text)
                    {
                        case "файл": return "файла";
                        case "байт": return "байта";
                        case "килобайт": return "килобайта";
                    }
                if ((num >= 5 && num <= 19) || num == 0)
                    switch (Text)
                    {
                        case "файл": return "файлов";
                        case "байт": return "байт";
                        case "килобайт": return "килобайт";
                    }
            }
            // A word other than the three known ones, or a negative count, comes back unchanged.
            return Text;
        }
        /// <summary>
        /// Метод возвращает имя файла без пути
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public string GetFileName(string Path)
        {
            // The result is the part after the last backslash or slash.
            for (int i = Path.Length - 1; i >= 0; i--)
                if (Path[i] == '\\' || Path[i] == '/')
                    return Path.Substring(i + 1);
            return Path;
        }
        /// <summary>
        /// Метод очищает текст от мусора
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string DeleteSpase(string text)
        {
            string NewText = "";
            // Tabs, CR and LF are dropped with no space in their place. A space is kept only
            // before a character that is not a space, =, <, > or a quote, and after one that is
            // not =, < or >. A run of spaces thus shrinks to its last one, and <a href = "x" >
            // becomes <a href="x">. Index errors at either end are caught: a trailing space is
            // dropped, and a leading one is judged by its next character.
            for (int i = 0; i < text.Length; i++)
                if (text[i] != '\t' && text[i] != '\r' && text[i] != '\n')
                    if (text[i] == ' ')
                    {
                        try
                        {
                            if (text[i + 1] != ' ')
                            {
                                if (text[i + 1] == '=' || text[i + 1] == '>' || text[i + 1] == '<')
                                    continue;
                                try
                                {
                                    if (text[i - 1] == '=' || text[i - 1] == '>' || text[i - 1] == '<')
                                        continue;
                                }
                                catch { }
                                try
                                {
                                    if (text[i + 1] == '"')
                                        continue;
                                }
                                catch { }
                                NewText += text[i];
                                continue;
                            }
                        }
                        catch { }
                    }
                    else
                        NewText += text[i];
            return NewText;
        }
        /// <summary>
        /// Проверяет включение строки 
        /// </summary>
        /// <param name="List"></param>
        /// <param name="Line"></param>
        /// <returns></returns>
        public bool IncludeInList(string[] List, string Line)
        {
            // Compared without case; the scan stops at the first null.
            for (int i = 0; i < List.Length && List[i] != null; i++)
                if (List[i].ToLower() == Line.ToLower())
                    return true;
            return false;
        }
        /// <summary>
        /// Удаляет все подстроки в строке
        /// </summary>
        /// <param name="Text"></param>
        /// <param name="SubString"></param>
        /// <param name="removeString"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public string RemoveSubString(string Text, string SubString, string removeString, int index)
        {
            bool found = true;
            // Only the first match in this call is replaced; the rest come from the recursive
            // call, one level per match.
            for (int i = index; i < Text.Length - SubString.Length + 1; i++)
            {
                found = true;
                // Matching is exact and case-sensitive.
                for (int j = 0; j < SubString.Length; j++)
                    if (Text[i + j] != SubString[j])
                    {
                        found = false;
                        break;
                    }
                if (found)
                {
                    // The next scan starts on the last character of the replacement, or one before
                    // it when the replacement is empty, but not before the start of the text. A
                    // match formed at the join is therefore also replaced: removing "ab" from
                    // "aabb" leaves "".
                    Text = RemoveSubString(Text.Substring(0, i) + removeString + Text.Substring(i + SubString.Length), SubString, removeString, Math.Max(i + removeString.Length - 1, 0));
                    i += SubString.Length;
                    break;
                }
            }
            return Text;
        }
        /// <summary>
        /// Метод превращает текст в линию
        /// </summary>
        /// <param name="InString"></param>
        /// <returns></returns>
        public string StringLine(string InString)
        {
            string OutString = "";
            bool addSpace = true;
            // Each run of CR and LF characters becomes one space, so a, CR, LF, CR, LF, b gives "a
            // b", and a text starting with a line break starts with a space.
            for (int i = 0; i < InString.Length; i++)
            {
                if (InString[i] == '\r' || InString[i] == '\n')
                {
                    if (addSpace)
                        OutString += " ";
                    addSpace = false;
                }
                else
                {
                    OutString += InString[i];
                    addSpace = true;
                }
            }

            return OutString;
        }
        /// <summary>
        /// Метод проверяет состоит ли строка только из пробелов
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public bool AllNull(string Text)
        {
            // The empty string gives false, so RemoveWorkLetter keeps a text emptied completely
            // and drops only one left with spaces.
            if (Text == "")
                return false;
            for (int i = 0; i < Text.Length; i++)
                if (Text[i] != ' ')
                    return false;
            return true;
        }
        /// <summary>
        /// Метод ставит нулевой элемент в конце массива, со смещением
        /// </summary>
        /// <param name="Mass"></param>
        /// <param name="moveIndex"></param>
        /// <returns></returns>
        public string[] MoveMass(string[] Mass, int moveIndex)
        {
            int i = moveIndex;
            // Entries after moveIndex move one place left up to the first null, and the last
            // filled slot becomes null: a, b, c starting at index 1 with moveIndex 1 becomes b, c.
            for (; Mass[i + 1] != null; i++)
                Mass[i] = Mass[i + 1];
            Mass[i] = null;
            return Mass;
        }
        /// <summary>
        /// Метод ставит нулевой элемент в конце массива, со смещением
        /// </summary>
        /// <param name="Mass"></param>
        /// <param name="moveIndex"></param>
        /// <returns></returns>
        public int[] MoveMass(int[] Mass, int moveIndex)
        {
            int i = moveIndex;
            // The same shift with 0 as the end mark, which works for text positions because tag
            // indexes start at 1.
            for (; Mass[i + 1] != 0; i++)
                Mass[i] = Mass[i + 1];
            Mass[i] = 0;
            return Mass;
        }

        public string ConvertToString(string[] Mass)
        {
            string OutString = "";
            int i = 0;
            // Words up to the first null are joined with single spaces: a, b, null gives "a b".
            for (; Mass[i + 1] != null; i++)
                OutString = OutString + Mass[i] + " ";
            OutString += Mass[i];
            return OutString;
        }
        public string ConvertToString(bool[] Mass)
        {
            string OutString = "";
            int i = 0;
            // Every flag is written as True or False, separated by spaces.
            for (; i < Mass.Length - 1; i++)
                OutString = OutString + Mass[i].ToString() + " ";
            OutString += Mass[i].ToString();
            return OutString;
        }
        public bool[] ConvertToBool(string s)
        {
            string[] Input = new string[100];
            bool[] output = new bool[100];
            Input = ByWord(s);
            // Only a word equal to True, case-sensitive, sets its flag; the result always has 100
            // slots, the unused ones false.
            for (int i = 0; Input[i] != null; i++)
                if (Input[i] == "True")
                    output[i] = true;
                else
                    output[i] = false;
            return output;
        }
        public bool SubMass(string[,] SubArray, int subIndex, string[,] Array, int index)
        {
            // Every entry of column subIndex from row 1, the tag name included, must equal some
            // entry of column index, ignoring case and quotes, in any order; class=a matches
            // class="A". An empty pattern column gives true.
            for (int k = 1; SubArray[k, subIndex] != null; k++)
            {
                bool found = false;
                for (int i = 1; Array[i, index] != null; i++)
                    if (DeleteQuotes(SubArray[k, subIndex]).ToLower() == DeleteQuotes(Array[i, index]).ToLower())
                    {
                        found = true;
                        break;
                    }
                if (!found)
                    return false;
            }
            return true;
        }
        public bool SubMass(string[] SubArray, string[,] Array, int index)
        {
            // Starts at index 1, leaving index 0, the tag name, to the caller; the rest is checked
            // as in the other overload.
            for (int k = 1; SubArray[k] != null; k++)
            {
                bool found = false;
                for (int i = 1; Array[i, index] != null; i++)
                    if (DeleteQuotes(SubArray[k]).ToLower() == DeleteQuotes(Array[i, index]).ToLower())
                    {
                        found = true;
                        break;
                    }
                if (!found)
                    return false;
            }
            return true;
        }
        public string[] GetFirstTeg(string text)
        {
            string[] Word = new string[100];
            string str = "";
            // Only the text between the first < and the next > is split into words; without a < or
            // a closing > an array of 100 nulls comes back.
            for (int i = 0; i < text.Length; i++)
                if (text[i] == '<')
                {
                    for (int j = i + 1; j < text.Length; j++)
                    {
                        if (text[j] == '>')
                            return ByWord(str);
                        str = str + text[j];
                    }
                    break;
                }
            return Word;
        }
        public string DeleteQuotes(string text)
        {
            string Outstr = "";
            // Every double quote is removed wherever it stands, so "a"b" gives ab.
            for (int i = 0; i < text.Length; i++)
                if (text[i] != '\"')
                    Outstr = Outstr + text[i];
            return Outstr;
        }
        public bool ContentInformativeTeg(string[,] Matrix, int startIndex, int finishIndex, string[] TegList)
        {
            // True when any tag from startIndex to finishIndex, both included, has a name in
            // TegList, compared without case; TegList is read from 0 to its first null.
            for (int j = 0; TegList[j] != null; j++)
                for (int i = startIndex; i <= finishIndex; i++)
                    if (TegList[j].ToLower() == Matrix[1, i].ToLower())
                        return true;
            return false;
        }
        public bool ContentInformativeTeg(string[,] Matrix, int TegIndex, string[] TegList)
        {
            // The single-tag form of the check above.
            for (int j = 0; TegList[j] != null; j++)
                if (TegList[j].ToLower() == Matrix[1, TegIndex].ToLower())
                    return true;
            return false;
        }
        /// <summary>
        /// Метод вставляет элемент в массив
        /// </summary>
        /// <param name="index"></param>
        /// <param name="Position"></param>
        /// <param name="TextValue"></param>
        /// <returns></returns>
        public void InsertElementInMass(int index, ref int[] Position, ref string[] TextValue)
        {
            // Position is sorted, counts from 1 and ends at 0; TextValue runs alongside it.
            int[] newPosition = new int[5000];
            string[] newTextValue = new string[5000];
            int k = 1;
            // k becomes the first slot holding index or more; if index is already there the arrays
            // are left untouched.
            for (; Position[k] != 0; k++)
            {
                if (Position[k] == index)
                    return;
                if (Position[k] >= index)
                    break;
            }
            for (int i = 1; i < k; i++)
            {
                newPosition[i] = Position[i];
                newTextValue[i] = TextValue[i];
            }
                
            // Two entries, index and index + 1, both with empty text, go in at k and the rest move
            // two places on: positions 1, 5 with index 3 become 1, 3, 4, 5.
            newPosition[k] = index;
            newTextValue[k] = "";
            newPosition[k + 1] = index + 1;
            newTextValue[k + 1] = "";
            if (Position[k] != 0)
                for (int i = k; Position[i] != 0; i++)
                {
                    newPosition[i + 2] = Position[i];
                    newTextValue[i + 2] = TextValue[i];
                }
            // The new 5000-slot arrays replace the caller's through ref.
            Position = newPosition;
            TextValue = newTextValue;

        }

       
        /// <summary>
        /// Метод удаляет комментарии
        /// </summary>
        /// <param name="StringIn"></param>
        /// <returns></returns>
        public string DeleteComment(string StringIn)
        {
            string outstr = "";
            for (int i = 0; i < StringIn.Length;i++)
            {
                // Everything from the first ### on is dropped, so a###b gives a. A # too near the
                // end to start three is kept, as the index error is caught.
                if(StringIn[i]=='#')
                {
                    try
                    {
                        if (StringIn[i+1]=='#' && StringIn[i + 2] == '#')
                            return outstr;
                    }
                    catch { }
                }
                outstr += StringIn[i];
            }
            return outstr;
        }
    }
}
