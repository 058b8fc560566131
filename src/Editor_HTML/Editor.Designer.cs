using System;
using System.ComponentModel;
using System.Windows.Forms; 

namespace Editor_HTML {
	public partial class Editor :  Form {
        private String[] ExplonationsList = new String[100];
        private Boolean[] ExplonationsCheckedList = new Boolean[100];
        private String AllSufficientTeg;
        private Boolean AllSubdirectory;
        private Boolean[] RubbishSettings = new Boolean[10];
        private String[] FileList = new String[1000];
        private Boolean[] FileCheckedList = new Boolean[1000];
        private String StartupPath;
        private String ListTeg;
        private String ListProperty;
        private String ListLetter;
        private String[] ReportFile = new String[1000];
        private int[,] ReportFileSize = new int[2, 1000];
        private Boolean[] ChangeFiles = new Boolean[1000];
        private Boolean UserProperty;
        private Boolean UserTeg;
        private Boolean AllFiles;
        private int ReportIndex;
        private Boolean Stylize;
        private Boolean ShowReport;

        public Editor() {
            InitializeComponent();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing) {
                // Освободить управляемые ресурсы
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.setDir = new System.Windows.Forms.OpenFileDialog();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.button4 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.button5 = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 20);
            this.label1.Text = "Папка:";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBox1.Location = new System.Drawing.Point(60, 9);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(490, 20);
            this.toolTip1.SetToolTip(this.textBox1, "Папка с файлами HTML");
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button1.Location = new System.Drawing.Point(556, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(36, 22);
            this.button1.Text = "...";
            this.toolTip1.SetToolTip(this.button1, "Выбрать любой файл в папке");
            this.button1.Click += new System.EventHandler(this.ViewFolder);
            // 
            // setDir
            // 
            this.setDir.Filter = "Файлы HTML|*.htm;*.html|Все файлы|*.*";
            this.setDir.Title = "Выберите любой файл в папке";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(8, 40);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 25);
            this.button2.Text = "Настройки";
            this.button2.Click += new System.EventHandler(this.StartSettings);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(126, 40);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(130, 25);
            this.button3.Text = "Очистить мусор";
            this.toolTip1.SetToolTip(this.button3, "Удалить пустые атрибуты, пустые теги и лишние символы");
            this.button3.Click += new System.EventHandler(this.CleanRubbish);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(264, 40);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(110, 25);
            this.button5.Text = "Отчет";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(8, 72);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(110, 24);
            this.radioButton1.Text = "Подстрока";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(126, 72);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(110, 24);
            this.radioButton2.Text = "Структура";
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(264, 72);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(160, 24);
            this.checkBox1.Text = "Только атрибуты";
            this.toolTip1.SetToolTip(this.checkBox1, "Заменить атрибуты первого тега структуры");
            // 
            // textBox2
            // 
            this.textBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.helpProvider1.SetHelpString(this.textBox2, "Текст после ### не учитывается");
            // 
            // textBox3
            // 
            this.textBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.helpProvider1.SetHelpString(this.textBox3, "Текст после ### не учитывается");
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.textBox2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Что искать";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textBox3);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "На что заменить";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(8, 100);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(584, 250);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // button4
            // 
            this.button4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button4.Location = new System.Drawing.Point(482, 358);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(110, 25);
            this.button4.Text = "Старт";
            this.toolTip1.SetToolTip(this.button4, "Заменить во всех файлах");
            this.button4.Click += new System.EventHandler(this.StartEdit);
            // 
            // statusBar1
            // 
            this.statusBar1.Name = "statusBar1";
            // 
            // Editor
            // 
            this.ClientSize = new System.Drawing.Size(600, 412);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.statusBar1);
            this.Name = "Editor";
            this.Text = "Редактор HTML";
            this.Load += new System.EventHandler(this.ApplicationRun);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ApplicationExit);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.OpenFileDialog setDir;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.ComponentModel.IContainer components;

		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Editor());
		}

        private void ApplicationRun(object sender, EventArgs e) {
            textBox2.Select();
            View.ViewText Viewer = new View.ViewText();

            StartupPath = Application.StartupPath;
            Opt.Option a = new Opt.Option(StartupPath);
            a.LoadOptions(textBox1.Text);
            textBox1.Text = a.Folder;
            RubbishSettings = a.RubbishSettings;
            ListProperty = a.ListProperty;
            ListTeg = a.ListTeg;
            UserProperty = a.UserProperty;
            UserTeg = a.UserTeg;
            ListLetter = a.ListLetter;
            ExplonationsList = Viewer.ByWord(a.Explonations);
            ExplonationsCheckedList = Viewer.ConvertToBool(a.CheckedExplonations);
            AllFiles = a.AllFiles;
            AllSubdirectory = a.AllSubdirectory;
            if (a.Struct) 
                radioButton2.Checked = true;
            else 
                radioButton1.Checked = true;
            checkBox1.Checked = a.OnlyProperty;
            ShowReport = a.ShowReport;
            AllSufficientTeg = a.AllSufficientTeg;
            Stylize = a.Stylize;
            textBox2.Text = a.OldText;
            textBox3.Text = a.NewText;
            FileList[0] = textBox1.Text;
        }

        private void ApplicationExit(object sender, System.EventArgs e) {
            View.ViewText Viewer = new View.ViewText();

            Opt.Option a = new Opt.Option(StartupPath);
            a.SetOptions(textBox1.Text, RubbishSettings, ListProperty, ListTeg, ListLetter, UserProperty, UserTeg, Viewer.ConvertToString(ExplonationsList),
                Viewer.ConvertToString(ExplonationsCheckedList), AllFiles, AllSubdirectory, radioButton2.Checked, checkBox1.Checked, ShowReport, AllSufficientTeg, Stylize, textBox2.Text, textBox3.Text);
        }

        private void ViewFolder(object sender, System.EventArgs e) {
            if (setDir.ShowDialog() == DialogResult.OK) {
                View.ViewText Viewer = new View.ViewText();
                textBox1.Text = Viewer.SetFolder(setDir.FileName);
                AllFiles = true;
            }
        }

        private void CleanRubbish(object sender, System.EventArgs e) {
            RubbishBox.rubbish VewevRubbish = new RubbishBox.rubbish();
            VewevRubbish.Settings = RubbishSettings;
            VewevRubbish.ListProperty = ListProperty;
            VewevRubbish.ListTeg = ListTeg;
            VewevRubbish.ListLetter = ListLetter;
            VewevRubbish.UserProperty = UserProperty;
            VewevRubbish.UserTeg = UserTeg;
            VewevRubbish.ShowReport = ShowReport;
            VewevRubbish.AllSufficientTeg = AllSufficientTeg;
            VewevRubbish.Stylize = Stylize;

            if (VewevRubbish.ShowDialog() == DialogResult.OK) {
                Refresh();
                RubbishSettings = VewevRubbish.Settings;
                ListProperty = VewevRubbish.ListProperty;
                ListTeg = VewevRubbish.ListTeg;
                ListLetter = VewevRubbish.ListLetter;
                UserProperty = VewevRubbish.UserProperty;
                UserTeg = VewevRubbish.UserTeg;
                ShowReport = VewevRubbish.ShowReport;
                AllSufficientTeg = VewevRubbish.AllSufficientTeg;
                Stylize = VewevRubbish.Stylize;

                ReportIndex = 1;
                ReportFile[0] = textBox1.Text;
                if (AllFiles) {
                    for (int i = 0; ExplonationsList[i] != null; i++)
                        if (ExplonationsCheckedList[i])
                            CleanAllFiles(textBox1.Text, "*." + ExplonationsList[i]);
                }
                else {
                    for (int i = 1; FileList[i] != null; i++)
                        if (FileCheckedList[i])
                            CleanFile(i);
                }
                statusBar1.Text = "Готово";
                ReportFile[ReportIndex] = null;

                if (ShowReport) {
                    ReportBox.Report VewevReport = new ReportBox.Report();
                    VewevReport.ReportFile = ReportFile;
                    VewevReport.ReportSize = ReportFileSize;
                    VewevReport.ChangeFile = ChangeFiles;
                    VewevReport.ShowDialog();
                }
            }
            else {
                ListProperty = VewevRubbish.ListProperty;
                ListTeg = VewevRubbish.ListTeg;
                ListLetter = VewevRubbish.ListLetter;
                UserProperty = VewevRubbish.UserProperty;
                UserTeg = VewevRubbish.UserTeg;
                ShowReport = VewevRubbish.ShowReport;
                AllSufficientTeg = VewevRubbish.AllSufficientTeg;
            }
        }

        private void CleanAllFiles(String dir, String expl) {
            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(dir);
            System.IO.FileInfo[] FileInfo = dirInfo.GetFiles(expl);
            foreach (System.IO.FileInfo file in FileInfo) {
                View.ViewText Viewer = new View.ViewText();
                TextMaster.TextWork Vewev = new TextMaster.TextWork(textBox1.Text);
                Vewev.RubbishSettings = RubbishSettings;
                Vewev.ListProperty = Viewer.ByWord(ListProperty);
                Vewev.ListLetter = ListLetter;
                Vewev.ListTeg = Viewer.ByWord(ListTeg);
                Vewev.UserProperty = UserProperty;
                Vewev.UserTeg = UserTeg;
                Vewev.AllSufficientTeg = Viewer.ByWord(AllSufficientTeg);
                Vewev.Stylize = Stylize;
                statusBar1.Text = (dir + file.Name).Substring(textBox1.Text.Length);
                Vewev.DeleteRubbish(dir + file.Name);
                ExpandReport();
                ReportFileSize[0, ReportIndex] = Vewev.UntilFileSize;
                ReportFileSize[1, ReportIndex] = Vewev.AfterFileSize;
                ReportFile[ReportIndex] = (dir + file.Name).Substring(textBox1.Text.Length);
                ChangeFiles[ReportIndex] = Vewev.ChangeFile;
                ReportIndex++;
            }
            if (AllSubdirectory) {
                System.IO.DirectoryInfo[] SubDirInfo = dirInfo.GetDirectories();
                foreach (System.IO.DirectoryInfo subdir in SubDirInfo)
                    CleanAllFiles(dir + subdir.Name + @"\", expl);
            }
            return;
        }

        /// <summary>
        /// Метод увеличивает массивы отчета, когда в них не остается места
        /// </summary>
        private void ExpandReport() {
            // ReportFile keeps one slot after the last file for the null that ends the list.
            if (ReportIndex < ReportFile.Length - 1)
                return;
            int[,] NewSize = new int[2, ReportFile.Length + 1000];
            for (int i = 0; i < ReportFile.Length; i++) {
                NewSize[0, i] = ReportFileSize[0, i];
                NewSize[1, i] = ReportFileSize[1, i];
            }
            ReportFileSize = NewSize;
            Array.Resize(ref ReportFile, ReportFile.Length + 1000);
            Array.Resize(ref ChangeFiles, ChangeFiles.Length + 1000);
        }

        private void CleanFile(int index) {
            View.ViewText Viewer = new View.ViewText();
            TextMaster.TextWork Vewev = new TextMaster.TextWork(textBox1.Text);
            Vewev.RubbishSettings = RubbishSettings;
            Vewev.ListProperty = Viewer.ByWord(ListProperty);
            Vewev.ListLetter = ListLetter;
            Vewev.ListTeg = Viewer.ByWord(ListTeg);
            Vewev.UserProperty = UserProperty;
            Vewev.UserTeg = UserTeg;
            Vewev.Stylize = Stylize;
            Vewev.AllSufficientTeg = Viewer.ByWord(AllSufficientTeg);
            statusBar1.Text = FileList[index];
            Vewev.DeleteRubbish(FileList[0] + @"\" + FileList[index]);
            ReportFileSize[0, ReportIndex] = Vewev.UntilFileSize;
            ReportFileSize[1, ReportIndex] = Vewev.AfterFileSize;
            ReportFile[ReportIndex] = FileList[index];
            ChangeFiles[ReportIndex] = Vewev.ChangeFile;
            ReportIndex++;
        }

        private void StartSettings(object sender, EventArgs e) {
            SettingsBox.Settings VewevSettings = new SettingsBox.Settings();
            VewevSettings.Folder = textBox1.Text;
            VewevSettings.ExplonationsList = ExplonationsList;
            VewevSettings.ExplonationsCheckedList = ExplonationsCheckedList;
            VewevSettings.AllFiles = AllFiles;
            VewevSettings.FileList = FileList;
            VewevSettings.FileCheckedList = FileCheckedList;
            VewevSettings.AllSubdirectory = AllSubdirectory;
            VewevSettings.ShowReport = ShowReport;
            if (VewevSettings.ShowDialog() == DialogResult.OK) {
                textBox1.Text = VewevSettings.Folder;
                AllFiles = VewevSettings.AllFiles;
                ExplonationsCheckedList = VewevSettings.ExplonationsCheckedList;
                FileList = VewevSettings.FileList;
                FileCheckedList = VewevSettings.FileCheckedList;
                AllSubdirectory = VewevSettings.AllSubdirectory;
                ShowReport = VewevSettings.ShowReport;
            }
            ExplonationsList = VewevSettings.ExplonationsList;
        }

        private void StartEdit(object sender, EventArgs e) {
            View.ViewText Viewer = new View.ViewText();
            String OldText = textBox2.Text, NewText = textBox3.Text;
            textBox2.Text = Viewer.DeleteComment(textBox2.Text);
            textBox3.Text = Viewer.DeleteComment(textBox3.Text);
            if (!radioButton1.Checked) {
                if (textBox2.Text.Length == 0) {
                    tabControl1.SelectedIndex = 0;
                    MessageBox.Show("Вы не ввели искомые данные", "Сообщение");                    
                    textBox2.Text = OldText;
                    textBox3.Text = NewText;
                    return;
                }
                if (Viewer.GetFirstTeg(textBox2.Text)[0] == null) {
                    tabControl1.SelectedIndex = 0;
                    MessageBox.Show("Не корректно введена искомая структура", "Сообщение");
                    textBox2.Text = OldText;
                    textBox3.Text = NewText;
                    return;
                }
                if (textBox3.Text.Length != 0 && Viewer.GetFirstTeg(textBox3.Text)[0] == null) {
                    tabControl1.SelectedIndex = 1;
                    MessageBox.Show("Не корректно введена исходная структура.", "Сообщение");
                    textBox2.Text = OldText;
                    textBox3.Text = NewText;
                    return;
                }                
            }
            else {
                if (textBox2.Text.Length <= 0) {
                    tabControl1.SelectedIndex = 0;
                    MessageBox.Show("Вы не ввели искомую подстроку.", "Сообщение");
                    textBox2.Text = OldText;
                    textBox3.Text = NewText;
                    return;
                }
            }

            ReportFile[0] = textBox1.Text;
            ReportIndex = 1;
            this.Enabled = false;
            Refresh();
            if (radioButton1.Checked)
                if (AllFiles) {
                    for (int i = 0; ExplonationsList[i] != null; i++) 
                        if (ExplonationsCheckedList[i])
                            RemoveInAllFiles(textBox1.Text, "*." + ExplonationsList[i]);
                }
                else {
                    for (int i = 1; FileList[i] != null; i++)
                        if (FileCheckedList[i])
                            RemoveInFile(i);
                }
            if (radioButton2.Checked)
                if (checkBox1.Checked)
                    if (AllFiles) {
                        for (int i = 0; ExplonationsList[i] != null; i++) 
                            if (ExplonationsCheckedList[i])
                                RemovePropertyInAllFiles(textBox1.Text, "*." + ExplonationsList[i]);                  
                    }
                    else {
                        for (int i = 1; FileList[i] != null; i++)
                            if (FileCheckedList[i])
                                RemovePropertyInFile(i);
                    }
                else
                    if (AllFiles) {
                        for (int i = 0; ExplonationsList[i] != null; i++)
                            if (ExplonationsCheckedList[i])
                                RemoveAllStructs(textBox1.Text, "*." + ExplonationsList[i]);
                    }
                    else {
                        for (int i = 1; FileList[i] != null; i++) 
                            if (FileCheckedList[i])
                            RemoveStructInFile(i);
                    }
            
            ReportFile[ReportIndex] = null;
            statusBar1.Text = "Готово";

            if (ShowReport) {
                ReportBox.Report VewevReport = new ReportBox.Report();
                VewevReport.ReportFile = ReportFile;
                VewevReport.ReportSize = ReportFileSize;
                VewevReport.ChangeFile = ChangeFiles;
                VewevReport.ShowDialog();
            }
            textBox2.Text = OldText;
            textBox3.Text = NewText;
            this.Enabled = true;
        }

        private void RemoveAllStructs(String dir, String expl) {
            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(dir);
            System.IO.FileInfo[] FileInfo = dirInfo.GetFiles(expl);
            foreach (System.IO.FileInfo file in FileInfo) {
                View.ViewText Viewer = new View.ViewText();
                TextMaster.TextWork Vewev = new TextMaster.TextWork(textBox1.Text);
                Vewev.RubbishSettings = RubbishSettings;
                Vewev.ListProperty = Viewer.ByWord(ListProperty);
                Vewev.ListLetter = ListLetter;
                Vewev.ListTeg = Viewer.ByWord(ListTeg);
                Vewev.UserProperty = UserProperty;
                Vewev.UserTeg = UserTeg;
                Vewev.AllSufficientTeg = Viewer.ByWord(AllSufficientTeg);
                Vewev.Stylize = Stylize;
                statusBar1.Text = (dir + file.Name).Substring(textBox1.Text.Length);
                Vewev.RemoveStruct(dir + file.Name, textBox2.Text, textBox3.Text);
                ExpandReport();
                ReportFileSize[0, ReportIndex] = Vewev.UntilFileSize;
                ReportFileSize[1, ReportIndex] = Vewev.AfterFileSize;
                ReportFile[ReportIndex] = (dir + file.Name).Substring(textBox1.Text.Length);
                ChangeFiles[ReportIndex] = Vewev.ChangeFile;
                ReportIndex++;
            }
            if (AllSubdirectory) {
                System.IO.DirectoryInfo[] SubDirInfo = dirInfo.GetDirectories();
                foreach (System.IO.DirectoryInfo subdir in SubDirInfo)
                    RemoveAllStructs(dir + subdir.Name + @"\", expl);
            }
            return;
        }

        private void RemoveInAllFiles(String dir, String expl) {
            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(dir);
            System.IO.FileInfo[] FileInfo = dirInfo.GetFiles(expl);
            foreach (System.IO.FileInfo file in FileInfo) {
                View.ViewText Viewer = new View.ViewText();
                TextMaster.TextWork Vewev = new TextMaster.TextWork(textBox1.Text);
                Vewev.RubbishSettings = RubbishSettings;
                Vewev.ListProperty = Viewer.ByWord(ListProperty);
                Vewev.ListLetter = ListLetter;
                Vewev.ListTeg = Viewer.ByWord(ListTeg);
                Vewev.UserProperty = UserProperty;
                Vewev.UserTeg = UserTeg;
                Vewev.AllSufficientTeg = Viewer.ByWord(AllSufficientTeg);
                Vewev.Stylize = Stylize;
                statusBar1.Text = (dir + file.Name).Substring(textBox1.Text.Length);
                Vewev.RemoveLetter(dir + file.Name, textBox2.Text, textBox3.Text);
                ExpandReport();
                ReportFileSize[0, ReportIndex] = Vewev.UntilFileSize;
                ReportFileSize[1, ReportIndex] = Vewev.AfterFileSize;
                ReportFile[ReportIndex] = (dir + file.Name).Substring(textBox1.Text.Length);
                ChangeFiles[ReportIndex] = Vewev.ChangeFile;
                ReportIndex++;
            }
            if (AllSubdirectory) {
                System.IO.DirectoryInfo[] SubDirInfo = dirInfo.GetDirectories();
                foreach (System.IO.DirectoryInfo subdir in SubDirInfo)
                    RemoveInAllFiles(dir + subdir.Name + @"\", expl);
            }
            return;
        }

        private void RemovePropertyInAllFiles(String dir, String expl) {
            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(dir);
            System.IO.FileInfo[] FileInfo = dirInfo.GetFiles(expl);
            foreach (System.IO.FileInfo file in FileInfo) {
                View.ViewText Viewer = new View.ViewText();
                TextMaster.TextWork Vewev = new TextMaster.TextWork(textBox1.Text);
                Vewev.RubbishSettings = RubbishSettings;
                Vewev.ListProperty = Viewer.ByWord(ListProperty);
                Vewev.ListLetter = ListLetter;
                Vewev.ListTeg = Viewer.ByWord(ListTeg);
                Vewev.UserProperty = UserProperty;
                Vewev.UserTeg = UserTeg;
                Vewev.AllSufficientTeg = Viewer.ByWord(AllSufficientTeg);
                Vewev.Stylize = Stylize;
                statusBar1.Text = (dir + file.Name).Substring(textBox1.Text.Length);
                Vewev.RemoveProperty(dir + file.Name, textBox2.Text, textBox3.Text);
                ExpandReport();
                ReportFileSize[0, ReportIndex] = Vewev.UntilFileSize;
                ReportFileSize[1, ReportIndex] = Vewev.AfterFileSize;
                ReportFile[ReportIndex] = (dir + file.Name).Substring(textBox1.Text.Length);
                ChangeFiles[ReportIndex] = Vewev.ChangeFile;
                ReportIndex++;
            }
            if (AllSubdirectory) {
                System.IO.DirectoryInfo[] SubDirInfo = dirInfo.GetDirectories();
                foreach (System.IO.DirectoryInfo subdir in SubDirInfo)
                    RemovePropertyInAllFiles(dir + subdir.Name + @"\", expl);
            }
            return;
        }

        private void RemoveStructInFile(int index) {
            View.ViewText Viewer = new View.ViewText();
            TextMaster.TextWork Vewev = new TextMaster.TextWork(textBox1.Text);
            Vewev.RubbishSettings = RubbishSettings;
            Vewev.ListProperty = Viewer.ByWord(ListProperty);
            Vewev.ListLetter = ListLetter;
            Vewev.ListTeg = Viewer.ByWord(ListTeg);
            Vewev.UserProperty = UserProperty;
            Vewev.UserTeg = UserTeg;
            Vewev.AllSufficientTeg = Viewer.ByWord(AllSufficientTeg);
            Vewev.Stylize = Stylize;
            statusBar1.Text = FileList[index];
            Vewev.RemoveStruct(FileList[0] + @"\" + FileList[index], textBox2.Text, textBox3.Text);
            ReportFileSize[0, ReportIndex] = Vewev.UntilFileSize;
            ReportFileSize[1, ReportIndex] = Vewev.AfterFileSize;
            ReportFile[ReportIndex] = FileList[index];
            ChangeFiles[ReportIndex] = Vewev.ChangeFile;
            ReportIndex++;
        }

        private void RemoveInFile(int index) {
            View.ViewText Viewer = new View.ViewText();
            TextMaster.TextWork Vewev = new TextMaster.TextWork(textBox1.Text);
            Vewev.RubbishSettings = RubbishSettings;
            Vewev.ListProperty = Viewer.ByWord(ListProperty);
            Vewev.ListLetter = ListLetter;
            Vewev.ListTeg = Viewer.ByWord(ListTeg);
            Vewev.UserProperty = UserProperty;
            Vewev.UserTeg = UserTeg;
            Vewev.AllSufficientTeg = Viewer.ByWord(AllSufficientTeg);
            Vewev.Stylize = Stylize;
            statusBar1.Text = FileList[index];
            Vewev.RemoveLetter(FileList[0] + @"\" + FileList[index], textBox2.Text, textBox3.Text);
            ReportFileSize[0, ReportIndex] = Vewev.UntilFileSize;
            ReportFileSize[1, ReportIndex] = Vewev.AfterFileSize;
            ReportFile[ReportIndex] = FileList[index];
            ChangeFiles[ReportIndex] = Vewev.ChangeFile;
            ReportIndex++;
        }

        private void RemovePropertyInFile(int index) {
            View.ViewText Viewer = new View.ViewText();
            TextMaster.TextWork Vewev = new TextMaster.TextWork(textBox1.Text);
            Vewev.RubbishSettings = RubbishSettings;
            Vewev.ListProperty = Viewer.ByWord(ListProperty);
            Vewev.ListLetter = ListLetter;
            Vewev.ListTeg = Viewer.ByWord(ListTeg);
            Vewev.UserProperty = UserProperty;
            Vewev.UserTeg = UserTeg;
            Vewev.AllSufficientTeg = Viewer.ByWord(AllSufficientTeg);
            Vewev.Stylize = Stylize;
            statusBar1.Text = FileList[index];
            Vewev.RemoveProperty(FileList[0] + @"\" + FileList[index], textBox2.Text, textBox3.Text);
            ReportFileSize[0, ReportIndex] = Vewev.UntilFileSize;
            ReportFileSize[1, ReportIndex] = Vewev.AfterFileSize;
            ReportFile[ReportIndex] = FileList[index];
            ChangeFiles[ReportIndex] = Vewev.ChangeFile;
            ReportIndex++;
        }


        private void radioButton1_CheckedChanged(object sender, System.EventArgs e) {
            if (radioButton1.Checked)
                checkBox1.Enabled = false;
            else
                checkBox1.Enabled = true;
        }

        private void button5_Click(object sender, EventArgs e) {
            ReportBox.Report VewevReport = new ReportBox.Report();
            VewevReport.ReportFile = ReportFile;
            VewevReport.ReportSize = ReportFileSize;
            VewevReport.ChangeFile = ChangeFiles;
            VewevReport.ShowDialog();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
            switch (tabControl1.SelectedIndex){
                case 0:
                    textBox2.Select();
                    break;
                case 1:
                    textBox3.Select();
                    break;
            }
        }
	}
}
