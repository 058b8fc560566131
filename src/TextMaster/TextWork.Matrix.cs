using System;
using View;

namespace TextMaster
{
    public partial class TextWork
    {
        /// <summary>
        /// Метод разбирает строку на матрицу тегов, их свойств и текста между ними
        /// </summary>
        /// <param name="Text"></param>
        /// <param name="TextPosition"></param>
        /// <param name="TextValue"></param>
        /// <returns></returns>
        private string[,] OnMatrix(string Text, ref int[] TextPosition, ref string[] TextValue)
        {
            string[,] Matrix = new string[50, 5000];
            string[] Word;
            string str = "";
            int num = 1;
            int teg = 0;
            ViewText view = new ViewText();
            TextPosition = new int[5000];
            TextValue = new string[5000];
            for (int i = 0; i < Text.Length; i++)
                if (Text[i] == '<')
                {
                    // The text before a tag belongs to the tag before it; text before the
                    // first tag has no tag and is not kept.
                    if (str != "" && teg != 0)
                    {
                        TextPosition[num] = teg;
                        TextValue[num] = str;
                        num++;
                    }
                    str = "";
                    int j = i + 1;
                    for (; j < Text.Length && Text[j] != '>'; j++)
                        str += Text[j];
                    Word = view.ByWord(str);
                    str = "";
                    i = j;
                    if (Word[0] == null)
                        continue;
                    teg++;
                    // Row 1 is the name, rows 2 and up the attributes; row 49 stays null.
                    for (int k = 0; Word[k] != null && k < 48; k++)
                        Matrix[k + 1, teg] = Word[k];
                }
                else
                    str += Text[i];
            if (str != "" && teg != 0)
            {
                TextPosition[num] = teg;
                TextValue[num] = str;
            }
            return Matrix;
        }
        /// <summary>
        /// Метод определяет глубину вхождения каждого тега
        /// </summary>
        /// <param name="Matrix"></param>
        /// <param name="TextPosition"></param>
        /// <returns></returns>
        private int[] Hierarchy(string[,] Matrix, int[] TextPosition)
        {
            int[] hierarchy = new int[5000];
            string[] Name = new string[5000];
            int[] Open = new int[5000];//Открытые теги
            int top = 0;
            for (int i = 1; Matrix[1, i] != null; i++)
                Name[i] = Matrix[1, i].ToLower();
            for (int i = 1; Name[i] != null; i++)
            {
                hierarchy[i] = top;
                if (Name[i].StartsWith("/"))
                {
                    // A closing tag takes the depth of the open tag it closes; the tags opened
                    // inside it and left unclosed are closed with it.
                    for (int k = top; k > 0; k--)
                        if ("/" + Name[Open[k]] == Name[i])
                        {
                            top = k - 1;
                            hierarchy[i] = top;
                            break;
                        }
                    continue;
                }
                // A tag opens only when a later closing tag of the same name is left for it.
                int same = 0;
                for (int j = i + 1; Name[j] != null; j++)
                    if (Name[j] == Name[i])
                        same++;
                    else if (Name[j] == "/" + Name[i])
                    {
                        if (same == 0)
                        {
                            top++;
                            Open[top] = i;
                            break;
                        }
                        same--;
                    }
            }
            return hierarchy;
        }
    }
}
