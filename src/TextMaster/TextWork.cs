/*
 * Cleans and rewrites tag markup files in place. Most public operations read a file and parse it
 * into a tag table, a rising list of text positions and a depth per tag. They then edit those
 * structures, rebuild the text with CreateText or CreateRemoveText, and write it over the same
 * file. DeleteRubbish runs the cleaning passes switched on in rubbishSettings, using the lists and
 * flags set through the properties beforehand. RemoveStruct swaps matched blocks, RemoveProperty
 * rewrites matched opening tags, and RemoveLetter replaces plain substrings. ChangeFile,
 * UntilFileSize and AfterFileSize tell whether a pass changed something and give the byte sizes
 * read and written.
 */
using System;
using System.Text;
using View;

namespace TextMaster
{
    public partial class TextWork
    {
        /// <summary>
        /// Tag names that DeleteEmplyTegs may remove when userTeg is true, compared without case;
        /// when userTeg is false every tag may be removed.
        /// </summary>
        string[] listTeg = new string[500];
        /// <summary>
        /// Property names, without the ="" part, that DeleteEmplyProperty may blank when
        /// userProperty is true; when it is false every empty property goes.
        /// </summary>
        string[] listProperty = new string[500];
        string folder;
        /// <summary>
        /// Passed to ViewText.TwoWord, whose row 0 gives the strings RemoveWorkLetter looks for in
        /// each text and row 1 what replaces them, column by column until a null.
        /// </summary>
        string listLetter;
        /// <summary>
        /// Slot 0 turns on blanking of empty properties. Slot 1 turns on removal of empty tags,
        /// together with whole-tag marking and dropping of all-space texts. Slot 2 turns on the
        /// listLetter replacements. DeleteRubbish and RemoveWorkLetter read only these three.
        /// </summary>
        bool[] rubbishSettings = new bool[10];
        bool userProperty = false;
        bool userTeg = false;
        /// <summary>
        /// Set to true by each pass that alters something: a blanked property or tag, a dropped
        /// text, a found block, a matched tag or a changed substring.
        /// </summary>
        bool changeFile = false;
        /// <summary>
        /// Byte length of the file last opened by ReadFile; afterFileSize holds the byte length
        /// after the last WriteFile.
        /// </summary>
        int untilFileSize;
        int afterFileSize;
        string FileName;
        /// <summary>
        /// Read from index 0 up to the first null by ViewText.ContentInformativeTeg, so it must be
        /// set before DeleteRubbish runs with slot 1 on.
        /// </summary>
        string[] allSufficientTeg;
        /// <summary>
        /// Chooses whether DeleteRubbish indents its output by depth; RemoveProperty always
        /// indents.
        /// </summary>
        bool stylize;
        public TextWork(string folder)
        {
            this.folder = folder;
        }
        public bool ChangeFile
        {
            get { return changeFile; }
        }
        public bool Stylize
        {
            set { stylize = value; }
        }
        public string[] AllSufficientTeg
        {
            set
            {
                allSufficientTeg = value;
            }
        }
        public int AfterFileSize
        {
            get
            {
                return afterFileSize;
            }
        }
        public int UntilFileSize
        {
            get
            {
                return untilFileSize;
            }
        }
        public bool UserTeg
        {
            set
            {
                this.userTeg = value;
            }
        }
        public bool UserProperty
        {
            set
            {
                this.userProperty = value;
            }
        }
        public bool[] RubbishSettings
        {
            set
            {
                rubbishSettings = value;
            }
        }
        public string[] ListProperty
        {
            set
            {
                this.listProperty = value;
            }
        }
        public string[] ListTeg
        {
            set
            {

                this.listTeg = value;
            }
        }
        public string ListLetter
        {
            set
            {

                this.listLetter = value;
            }
        }
        /// <summary>
        /// Метод удаляет мусор и записывает его в файл
        /// </summary>
        public void DeleteRubbish(string FileName)
        {
            string Text;//Текст файла
            string[,] Matrix = new string[50, 5000];//Основная Матрица TegName Property
            int[] TextPosition = new int[5000];//Позиция вхождения текста
            string[] TextValue = new string[5000];//Сам текст
            int[] hierarchy = new int[5000];//Глубина вхождения
            this.FileName = FileName;
            ViewText view = new ViewText();
            // Lines are joined with a space, so words on two lines stay apart, and DeleteSpase
            // drops tabs and the spaces next to tags, so the whole file is one line before parsing.
            Text = view.DeleteSpase(ReadFile(FileName, false));
            // Column i of the tag table, counted from 1, holds tag i: row 1 its name and later
            // rows its properties, a null ending the column and a null name ending the tags.
            // TextPosition[k], also counted from 1 and ending at 0, is the index of the tag that
            // TextValue[k] follows, in rising order.
            Matrix = OnMatrix(Text, ref TextPosition, ref TextValue);
            // hierarchy[i] is the depth of tag i; it sets indentation and pairs a tag with the
            // closing tag at its own depth.
            hierarchy = Hierarchy(Matrix, TextPosition);
            // The order matters: texts turned into spaces are dropped first and whole tags are
            // marked as holding text next, so DeleteEmplyTegs judges emptiness only after both.
            if (rubbishSettings[2]) RemoveWorkLetter(Matrix, TextPosition, TextValue);//Удаление букв из строки
            if (rubbishSettings[0]) DeleteEmplyProperty(Matrix);//Удаление пустых свойств
            if (rubbishSettings[1]) MasterAllSufficientTeg(Matrix, ref TextPosition, ref TextValue);//Цельные теги не пусты
            if (rubbishSettings[1]) DeleteEmplyTegs(Matrix, TextPosition, hierarchy);//Удаление пустых тегов
            // The file is rewritten even when no pass changed anything.
            WriteFile(CreateText(Matrix, TextPosition, TextValue, hierarchy, stylize), FileName);
        }
        /// <summary>
        /// Метод выделяет все цельные теги и укладывает в их тело позицию и текст
        /// </summary>
        /// <param name="Matrix"></param>
        /// <param name="Position"></param>
        /// <param name="TextValue"></param>
        private void MasterAllSufficientTeg(string[,] Matrix, ref int[] Position, ref string[] TextValue)
        {
            ViewText view = new ViewText();
            // A listed tag i gets empty texts at positions i - 1 and i, so IncludeText finds text
            // after it and after the tag before it, and DeleteEmplyTegs keeps both. In
            // <td><img></td> with img listed, tags 1 and 2 are marked. The loop starts at 2 so
            // that i - 1 is still a tag index.
            for (int i = 2; Matrix[1, i] != null; i++)
                if (view.ContentInformativeTeg(Matrix, i, allSufficientTeg))
                    view.InsertElementInMass(i - 1, ref Position, ref TextValue);
        }
        /// <summary>
        /// Метод проверяет позиции и если позиция вхождения тегов совпадают с позицией вхождения текста,
        /// вернет True
        /// </summary>
        /// <param name="TegIndex"></param>
        /// <param name="Position"></param>
        /// <returns></returns>
        private bool IncludeText(int TegIndex, int[] Position)
        {
            // Positions rise, so the scan stops at the first one past TegIndex; slot 0 is unused
            // and a 0 ends the list.
            for (int i = 1; Position[i] != 0; i++)
            {
                if (Position[i] == TegIndex) return true;
                if (Position[i] > TegIndex) return false;
            }
            return false;
        }
        /// <summary>
        /// Метод создает текст, первоначально очищенный от мусора
        /// </summary>
        /// <param name="Matrix"></param>
        /// <param name="Position"></param>
        /// <param name="TextValue"></param>
        /// <returns></returns>
        private string CreateText(string[,] Matrix, int[] Position, string[] TextValue, int[] hierarchy, bool StylizeFinding)
        {
            string OutText = "";//Итоговый файл
            string Current = "";//Для дальшейших манипуляций
            int num = 1;
            bool nextEndLine = false;
            // Walks the tags in order and rebuilds the text. A tag with no text after it ends with
            // a line break, while a tag followed by its text or by its own closing tag stays on
            // the line; nextEndLine says the previous tag left the line open. For <div>, <b>,
            // </b>, </div> with x after <b>, the result is <div>, then <b>x</b> behind tabs for
            // its depth when stylizing, then </div>, each on its own line.
            for (int i = 1; Matrix[1, i] != null; i++)
            {
                Current = Matrix[1, i];
                // A tag blanked by DeleteEmplyTegs is skipped, but the text after it is written, so
                // Position[num] never stays behind i.
                if (Current == "")
                {
                    if (Position[num] == i)
                    {
                        OutText += TextValue[num];
                        num++;
                        nextEndLine = true;
                    }
                    continue;
                }
                // Properties blanked by DeleteEmplyProperty are left out.
                for (int j = 2; Matrix[j, i] != null; j++)
                    if (Matrix[j, i] != "")
                        Current = Current + " " + Matrix[j, i];
                Current = "<" + Current + ">";
                // With stylizing on, tabs for the tag's depth are added only when the previous tag
                // ended its line, and not for a closing tag right after its own opening tag, which
                // continues that line.
                if (StylizeFinding && nextEndLine == false)
                {
                    if (Matrix[1, i - 1] != null && Matrix[1, i].ToLower() != "/" + Matrix[1, i - 1].ToLower())
                    {

                        for (int j = 0; j < hierarchy[i]; j++)
                            Current = '\t' + Current;
                    }
                }
                else
                    nextEndLine = false;
                // When the next tag closes this one no line break is added, so an empty or
                // one-text element like <b>x</b> stays on one line.
                if (Matrix[1, i + 1] != null && "/" + Matrix[1, i].ToLower() == Matrix[1, i + 1].ToLower())
                {
                    if (Position[num] == i)
                    {
                        Current += TextValue[num];
                        num++;
                        OutText += Current;
                        nextEndLine = true;
                    }
                    else
                        OutText += Current;
                    continue;
                }
                //перенос строки
                if (Position[num] == i)
                {
                    Current += TextValue[num];
                    num++;
                    OutText += Current;
                    nextEndLine = true;
                }
                else
                    OutText = OutText + Current + "\r\n";
            }
            return OutText;
        }
        /// <summary>
        /// Метод прочитывает весь файл
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        private string ReadFile(string FileName, bool keepLines)
        {
            string Text = "";
            string str = "";
            System.IO.FileStream fileStream = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            // The size is in bytes of the file, not characters of the text.
            untilFileSize = (int)fileStream.Length;
            System.IO.StreamReader streamReader = new System.IO.StreamReader(fileStream, Encoding.Default);
            // keepLines true keeps line breaks as CR LF for plain substring work; false joins
            // lines with a space so the parser sees one line.
            while ((Text = streamReader.ReadLine()) != null)
                if (keepLines)
                    str = str + Text + "\r\n";
                else
                    str = str + Text + " ";
            streamReader.Close();
            fileStream.Close();
            return str;
        }

        /// <summary>
        /// Метод записывает изменения в файл
        /// </summary>
        /// <param name="outFile"></param>
        private void WriteFile(string outFile, string OutFileName)
        {
            // FileMode.Create empties an existing file first, so the callers here replace the file
            // they read.
            System.IO.FileStream fileStream = new System.IO.FileStream(OutFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(fileStream, Encoding.Default);
            streamWriter.Write(outFile);
            streamWriter.Close();
            fileStream.Close();
            // The size after is the length of the written file in bytes, like the size before.
            afterFileSize = (int)new System.IO.FileInfo(OutFileName).Length;
        }

        /// <summary>
        /// Удаление свойств с пустыми полями
        /// </summary>
        /// <param name="Matrix"></param>
        private void DeleteEmplyProperty(string[,] Matrix)
        {
            for (int j = 1; Matrix[1, j] != null; j++)
                for (int i = 1; Matrix[i, j] != null; i++)
                    if (Matrix[i, j][Matrix[i, j].Length - 1] == '"' && Matrix[i, j][Matrix[i, j].Length - 2] == '"')
                    {
                        ViewText view = new ViewText();
                        if (!userProperty || view.IncludeInList(listProperty, Matrix[i, j].Substring(0, Matrix[i, j].Length - 3).ToLower()))
                        {
                            Matrix[i, j] = "";
                            changeFile = true;
                        }
                    }

        }

        /// <summary>
        /// Процедура удаляет пустые теги
        /// </summary>
        /// <param name="Matrix"></param>
        private void DeleteEmplyTegs(string[,] Matrix, int[] Position, int[] hierarchy)
        {
            ViewText view = new ViewText();
            // A tag is removed only when listTeg allows it, no text follows it directly, and a
            // closing tag at its depth is found with no text position inside.
            for (int j = 1; Matrix[1, j] != null; j++)
                if (!userTeg || view.IncludeInList(listTeg, Matrix[1, j].ToLower()))
                    if (!IncludeText(j, Position))
                        for (int i = j; Matrix[1, i] != null; i++)
                            if (hierarchy[j] == hierarchy[i] && Matrix[1, i].ToLower() == "/" + Matrix[1, j].ToLower())
                            {
                                bool withText = false;
                                // Text at position i follows the closing tag, so it lies outside
                                // the block and does not keep it; positions rise, so the scan
                                // stops once past i.
                                for (int k = 1; Position[k] != 0; k++)
                                {
                                    if (Position[k] >= j && Position[k] < i)
                                    {
                                        withText = true;
                                        break;
                                    }
                                    if (Position[k] >= i)
                                    {
                                        break;
                                    }
                                }
                                if (!withText)
                                {
                                    // Blanking from j to i also removes every tag nested inside,
                                    // which by the check above carry no text.
                                    for (int k = j; k <= i; k++)
                                        Matrix[1, k] = "";
                                    changeFile = true;
                                    break;
                                }
                            }
        }
        /// <summary>
        /// Метод удаляет пробелы и символы разрыва строки
        /// </summary>
        /// <param name="Matrix"></param>
        /// <param name="Position"></param>
        /// <param name="TextValue"></param>
        private void RemoveWorkLetter(string[,] Matrix, int[] Position, string[] TextValue)
        {
            try
            {
                ViewText view = new ViewText();
                for (int i = 1; TextValue[i] != null; i++)
                {
                    // Each find and replace pair from listLetter is applied to the text in turn,
                    // and after each one the text is tested for being only spaces.
                    for (int j = 0; view.TwoWord(listLetter)[0, j] != null; j++)
                    {
                        TextValue[i] = view.RemoveSubString(TextValue[i], view.TwoWord(listLetter)[0, j], view.TwoWord(listLetter)[1, j], 0);
                        if (view.AllNull(TextValue[i]) && rubbishSettings[1])
                        {
                            // Both arrays shift together so each text stays paired with its tag
                            // index. The text moved into slot i starts again from the first pair.
                            view.MoveMass(TextValue, i);
                            view.MoveMass(Position, i);
                            changeFile = true;
                            i--;
                            break;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Удаление строки из файла
        /// </summary>
        /// <param name="RemoverFileName"></param>
        /// <param name="SubString"></param>
        /// <param name="RemoveString"></param>
        public void RemoveLetter(string RemoverFileName, string SubString, string RemoveString)
        {
            ViewText viewText = new ViewText();
            // The file is read with its line breaks and replaced as plain text, with no tag
            // parsing, so its layout is kept.
            string input = ReadFile(RemoverFileName, true);
            string result = viewText.RemoveSubString(input, SubString, RemoveString, 0);
            WriteFile(result, RemoverFileName);
            // Any change of the text marks the file as changed.
            if (result != input)
                changeFile = true;
        }

        /// <summary>
        /// Finds every block in the file whose opening tag matches the first tag of SubStruct and
        /// writes the file back with UserStruct in place of each block.
        /// </summary>
        public void RemoveStruct(string FileName, string SubStruct, string UserStruct)
        {
            this.FileName = FileName;
            string Text;
            string[,] MatrixUser = new string[50, 1000];
            string[,] MatrixFile = new string[50, 5000];
            int[] TextPositionFile = new int[5000];
            string[] TextValueFile = new string[5000];
            int[] HierarchyFile = new int[5000];
            int[] TextPositionUserStruct = new int[1000];
            string[] TextValueUserStruct = new string[5000];
            int[] HierarchyUserStruct = new int[1000];
            int[,] RemovePosition = new int[2, 1000];
            ViewText viewText = new ViewText();
            // Only the first tag of the parsed pattern is used for the search; its inner tags take
            // no part.
            Text = viewText.DeleteSpase(SubStruct);
            MatrixUser = OnMatrix(Text, ref TextPositionFile, ref TextValueFile);
            Text = viewText.DeleteSpase(ReadFile(FileName, false));
            MatrixFile = OnMatrix(Text, ref TextPositionFile, ref TextValueFile);
            HierarchyFile = Hierarchy(MatrixFile, TextPositionFile);
            try
            {
                // If the search throws, the method returns and the file is left as it was.
                RemovePosition = StartRemoveStruct(MatrixUser, MatrixFile, HierarchyFile);
            }
            catch
            {
                return;
            }
            // The replacement gets its own positions, texts and depths, which CreateRemoveText
            // uses to lay it out inside each removed block.
            Text = viewText.DeleteSpase(UserStruct);
            MatrixUser = OnMatrix(Text, ref TextPositionUserStruct, ref TextValueUserStruct);
            HierarchyUserStruct = Hierarchy(MatrixUser, TextPositionUserStruct);
            WriteFile(CreateRemoveText(RemovePosition, MatrixFile, MatrixUser, TextPositionFile, TextPositionUserStruct,
                TextValueFile, TextValueUserStruct, HierarchyFile, HierarchyUserStruct), FileName);


        }
        /// <summary>
        /// Создание матрицы позиций удаляемых структур
        /// </summary>
        /// <param name="MatrixUser"></param>
        /// <param name="MatrixFile"></param>
        /// <param name="HierarchyFile"></param>
        /// <returns></returns>
        private int[,] StartRemoveStruct(string[,] MatrixUser, string[,] MatrixFile, int[] HierarchyFile)
        {
            int[,] RemovePosition = new int[2, 1000];
            int numRemove = 1;
            ViewText viewText = new ViewText();
            // Pairs go into slots from 1, with row 0 holding the opening tag index and row 1 its
            // closing tag index; unused slots stay 0.
            for (int i = 1; MatrixFile[1, i] != null; i++)
            {
                if (MatrixFile[1, i].ToLower() == MatrixUser[1, 1].ToLower())
                {
                    // SubMass needs every word of the pattern tag, its name included, among the
                    // file tag's words, ignoring case, quotes and order; extra properties in the
                    // file are allowed.
                    if (viewText.SubMass(MatrixUser, 1, MatrixFile, i))
                        for (int j = i + 1; MatrixFile[1, j] != null; j++)
                            if (HierarchyFile[i] == HierarchyFile[j] && MatrixFile[1, j].ToLower() == "/" + MatrixFile[1, i].ToLower())
                            {
                                RemovePosition[0, numRemove] = i;
                                RemovePosition[1, numRemove] = j;
                                numRemove++;
                                // Jumping to the closing tag skips any match nested inside a found
                                // block. A match with no closing tag at its depth is not recorded.
                                i = j;
                                changeFile = true;
                                break;
                            }
                }
            }
            return RemovePosition;
        }

        /// <summary>
        /// СОздание текста с учетом удаленных структур
        /// </summary>
        /// <param name="MatrixFile"></param>
        /// <param name="TextPositionFile"></param>
        /// <param name="TextValueFile"></param>
        /// <param name="HierarchyFile"></param>
        /// <param name="StylizeFinding"></param>
        /// <returns></returns>
        private string CreateRemoveText(int[,] RemovePosition, string[,] MatrixFile, string[,] MatrixUser, int[] TextPositionFile, int[] TextPositionUserStruct,
            string[] FileTextValue, string[] UserTextValue, int[] HierarchyFile, int[] HierarchyUserStruct)
        {
            string OutText = "";//Итоговый файл
            string Current = "";//Для дальшейших манипуляций
            int num = 1;
            int numUser = 1;
            bool nextEndLine = false;
            bool changeMatrix = false;
            int numRemove = 1;
            for (int i = 1; MatrixFile[1, i] != null; i++)
                if (RemovePosition[0, numRemove] <= i && RemovePosition[1, numRemove] >= i)
                {
                    // Each found block gets the whole replacement, its text included.
                    numUser = 1;
                    for (int k = 1; MatrixUser[1, k] != null; k++)
                    {
                        //СОхранение записей пользовательской структуры
                        Current = MatrixUser[1, k];
                        for (int j = 2; MatrixUser[j, k] != null; j++)
                            Current = Current + " " + MatrixUser[j, k];
                        Current = "<" + Current + ">";
                        // Replacement tags are indented by their own depth plus the depth of the
                        // block they replace, so the inserted block sits where the old one was.
                        if (!changeMatrix)
                            if (MatrixUser[1, k - 1] != null)
                            {
                                if (MatrixUser[1, k].ToLower() != "/" + MatrixUser[1, k - 1].ToLower())
                                    for (int j = 0; j < HierarchyUserStruct[k] + HierarchyFile[i]; j++)
                                        Current = '\t' + Current;

                            }
                            else
                            {
                                for (int j = 0; j < HierarchyUserStruct[k] + HierarchyFile[i]; j++)
                                    Current = '\t' + Current;
                            }
                        else
                            changeMatrix = false;
                        if (MatrixUser[1, k + 1] != null && "/" + MatrixUser[1, k].ToLower() == MatrixUser[1, k + 1].ToLower())
                        {
                                if (TextPositionUserStruct[numUser] == k)
                                {
                                    Current += UserTextValue[numUser];
                                    numUser++;
                                    OutText += Current;
                                    changeMatrix = true;
                                }
                            else
                                    OutText += Current;
                            continue;
                        }
                            if (TextPositionUserStruct[numUser] == k)
                            {
                                Current += UserTextValue[numUser];
                                numUser++;
                                OutText += Current;
                                changeMatrix = true;
                            }
                        else
                                OutText = OutText + Current + "\r\n";
                    }
                    i = RemovePosition[1, numRemove];
                    // File text entries inside the removed block are skipped; the 0 check stops at
                    // the end of the list. The text after its closing tag follows the replacement.
                    while (i > TextPositionFile[num] && TextPositionFile[num] != 0)
                        num++;
                    if (TextPositionFile[num] == i)
                    {
                        OutText += FileTextValue[num];
                        num++;
                        nextEndLine = true;
                    }
                    numRemove++;
                }
                else
                {
                    // Tags outside the removed blocks are written as in CreateText, with
                    // indentation always on.
                    Current = MatrixFile[1, i];
                    for (int j = 2; MatrixFile[j, i] != null; j++)
                        if (MatrixFile[j, i] != "")
                            Current = Current + " " + MatrixFile[j, i];
                    Current = "<" + Current + ">";
                    if (!nextEndLine)
                    {
                        if (MatrixFile[1, i - 1] != null && MatrixFile[1, i].ToLower() != "/" + MatrixFile[1, i - 1].ToLower())
                            for (int j = 0; j < HierarchyFile[i]; j++)
                                Current = '\t' + Current;
                    }
                    else
                        nextEndLine = false;
                    if (MatrixFile[1, i + 1] != null && "/" + MatrixFile[1, i].ToLower() == MatrixFile[1, i + 1].ToLower())
                    {
                        if (TextPositionFile[num] == i)
                        {
                            Current += FileTextValue[num];
                            num++;
                            OutText += Current;
                            nextEndLine = true;
                        }
                        else
                            OutText += Current;
                        continue;
                    }
                    //перенос строки
                    if (TextPositionFile[num] == i)
                    {
                        Current += FileTextValue[num];
                        num++;
                        OutText += Current;
                        nextEndLine = true;
                    }
                    else
                        OutText = OutText + Current + "\r\n";
                }
            return OutText;
        }

        /// <summary>
        /// Метод изменяет свойства, ODL- старое NewOPL- новое
        /// </summary>
        /// <param name="OldPropertyUser"></param>
        /// <param name="NewPropertyUser"></param>
        public void RemoveProperty(string FileName, string OldPropertyUser, string NewPropertyUser)
        {
            this.FileName = FileName;
            string Text;
            string[] OldPropertyUserMass = new string[100];
            string[] NewPropertyUserMass = new string[100];
            string[,] MatrixFile = new string[50, 5000];
            int[] TextPositionFile = new int[5000];
            string[] TextValueFile = new string[5000];
            int[] HierarchyFile = new int[5000];
            int[] TextPositionUserStruct = new int[1000];
            ViewText viewText = new ViewText();
            // Each array holds the words of the first tag in its text: index 0 is compared with
            // tag names and the later entries with the file tag's properties.
            OldPropertyUserMass = viewText.GetFirstTeg(viewText.DeleteSpase(OldPropertyUser));
            NewPropertyUserMass = viewText.GetFirstTeg(viewText.DeleteSpase(NewPropertyUser));
            Text = viewText.DeleteSpase(ReadFile(FileName, false));
            MatrixFile = OnMatrix(Text, ref TextPositionFile, ref TextValueFile);
            HierarchyFile = Hierarchy(MatrixFile, TextPositionFile);
            int j = 1;
            for (int i = 1; MatrixFile[1, i] != null; i++)
            {
                if (MatrixFile[1, i].ToLower() == OldPropertyUserMass[0].ToLower())
                {
                    // A tag matches when it has every listed property, ignoring case, quotes and
                    // order.
                    if (viewText.SubMass(OldPropertyUserMass, MatrixFile, i))
                    {
                        // TextPositionUserStruct is reused as a 1-based list of matched tag
                        // indexes, ending at 0.
                        TextPositionUserStruct[j] = i;
                        j++;
                        changeFile = true;
                    }

                }
            }
            // Each matched column is overwritten from row 1 with the new words, the new name
            // included. The null after the last word is written too, so properties of the old tag
            // beyond the new ones are cut off.
            for (int i = 1; TextPositionUserStruct[i] != 0; i++)
            {
                int k = 1;
                for (; NewPropertyUserMass[k - 1] != null; k++)
                    MatrixFile[k, TextPositionUserStruct[i]] = NewPropertyUserMass[k - 1];
                MatrixFile[k, TextPositionUserStruct[i]] = NewPropertyUserMass[k - 1];
            }
            // The output is always indented by depth, whatever Stylize holds.
            WriteFile(CreateText(MatrixFile, TextPositionFile, TextValueFile, HierarchyFile, true), FileName);
        }

    }
}
