using System;

namespace View
{
    public partial class ViewText
    {
        /// <summary>
        /// Метод разбивает строку на слова
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public string[] ByWord(string Text)
        {
            string[] Word = new string[100];
            string str = "";
            bool quotes = false;
            int k = 0;
            if (Text == null)
                return Word;
            // Words are split at spaces, empty words are dropped and the first null ends the
            // list. A run in double quotes keeps its spaces: title="a b" is one word.
            for (int i = 0; i < Text.Length && k < Word.Length - 1; i++)
            {
                if (Text[i] == '"')
                    quotes = !quotes;
                if (Text[i] == ' ' && !quotes)
                {
                    if (str != "")
                    {
                        Word[k] = str;
                        k++;
                    }
                    str = "";
                }
                else
                    str += Text[i];
            }
            if (str != "" && k < Word.Length - 1)
                Word[k] = str;
            return Word;
        }
        /// <summary>
        /// Метод разбивает строку на пары слов: что искать и на что заменить
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public string[,] TwoWord(string Text)
        {
            string[] Word = ByWord(Text);
            string[,] Pair = new string[2, 100];
            // Row 0 takes the even words and row 1 the odd ones, without their double quotes;
            // a last word without a pair is left out.
            for (int i = 0; Word[i] != null && Word[i + 1] != null; i += 2)
            {
                Pair[0, i / 2] = DeleteQuotes(Word[i]);
                Pair[1, i / 2] = DeleteQuotes(Word[i + 1]);
            }
            return Pair;
        }
    }
}
