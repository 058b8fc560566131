using System;
using System.ComponentModel;
using System.Windows.Forms; 

namespace Editor_HTML {
	public partial class Editor :  Form {
        private String[] ExtensionsList = new String[100];
        private Boolean[] ExtensionsCheckedList = new Boolean[100];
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
            Opt.Option Options = new Opt.Option(StartupPath);
            Options.LoadOptions(textBox1.Text);
            textBox1.Text = Options.Folder;
            RubbishSettings = Options.RubbishSettings;
            ListProperty = Options.ListProperty;
            ListTeg = Options.ListTeg;
            UserProperty = Options.UserProperty;
            UserTeg = Options.UserTeg;
            ListLetter = Options.ListLetter;
            ExtensionsList = Viewer.ByWord(Options.Extensions);
            ExtensionsCheckedList = Viewer.ConvertToBool(Options.CheckedExtensions);
            AllFiles = Options.AllFiles;
            AllSubdirectory = Options.AllSubdirectory;
            if (Options.Struct) 
                radioButton2.Checked = true;
            else 
                radioButton1.Checked = true;
            checkBox1.Checked = Options.OnlyProperty;
            ShowReport = Options.ShowReport;
            AllSufficientTeg = Options.AllSufficientTeg;
            Stylize = Options.Stylize;
            textBox2.Text = Options.OldText;
            textBox3.Text = Options.NewText;
            FileList[0] = textBox1.Text;
        }

        private void ApplicationExit(object sender, System.EventArgs e) {
            View.ViewText Viewer = new View.ViewText();

            Opt.Option Options = new Opt.Option(StartupPath);
            Options.SetOptions(textBox1.Text, RubbishSettings, ListProperty, ListTeg, ListLetter, UserProperty, UserTeg, Viewer.ConvertToString(ExtensionsList),
                Viewer.ConvertToString(ExtensionsCheckedList), AllFiles, AllSubdirectory, radioButton2.Checked, checkBox1.Checked, ShowReport, AllSufficientTeg, Stylize, textBox2.Text, textBox3.Text);
        }

        private void ViewFolder(object sender, System.EventArgs e) {
            if (setDir.ShowDialog() == DialogResult.OK) {
                View.ViewText Viewer = new View.ViewText();
                textBox1.Text = Viewer.GetFolder(setDir.FileName);
                AllFiles = true;
            }
        }

        private void CleanRubbish(object sender, System.EventArgs e) {
            RubbishBox.rubbish ViewRubbish = new RubbishBox.rubbish();
            ViewRubbish.Settings = RubbishSettings;
            ViewRubbish.ListProperty = ListProperty;
            ViewRubbish.ListTeg = ListTeg;
            ViewRubbish.ListLetter = ListLetter;
            ViewRubbish.UserProperty = UserProperty;
            ViewRubbish.UserTeg = UserTeg;
            ViewRubbish.ShowReport = ShowReport;
            ViewRubbish.AllSufficientTeg = AllSufficientTeg;
            ViewRubbish.Stylize = Stylize;

            if (ViewRubbish.ShowDialog() == DialogResult.OK) {
                Refresh();
                RubbishSettings = ViewRubbish.Settings;
                ListProperty = ViewRubbish.ListProperty;
                ListTeg = ViewRubbish.ListTeg;
                ListLetter = ViewRubbish.ListLetter;
                UserProperty = ViewRubbish.UserProperty;
                UserTeg = ViewRubbish.UserTeg;
                ShowReport = ViewRubbish.ShowReport;
                AllSufficientTeg = ViewRubbish.AllSufficientTeg;
                Stylize = ViewRubbish.Stylize;

                ReportIndex = 1;
                ReportFile[0] = textBox1.Text;
                if (AllFiles) {
                    for (int i = 0; ExtensionsList[i] != null; i++)
                        if (ExtensionsCheckedList[i])
                            CleanAllFiles(textBox1.Text, "*." + ExtensionsList[i]);
                }
                else {
                    for (int i = 1; FileList[i] != null; i++)
                        if (FileCheckedList[i])
                            CleanFile(i);
                }
                statusBar1.Text = "Готово";
                ReportFile[ReportIndex] = null;

                if (ShowReport) {
                    ReportBox.Report ViewReport = new ReportBox.Report();
                    ViewReport.ReportFile = ReportFile;
                    ViewReport.ReportSize = ReportFileSize;
                    ViewReport.ChangeFile = ChangeFiles;
                    ViewReport.ShowDialog();
                }
            }
            else {
                ListProperty = ViewRubbish.ListProperty;
                ListTeg = ViewRubbish.ListTeg;
                ListLetter = ViewRubbish.ListLetter;
                UserProperty = ViewRubbish.UserProperty;
                UserTeg = ViewRubbish.UserTeg;
                ShowReport = ViewRubbish.ShowReport;
                AllSufficientTeg = ViewRubbish.AllSufficientTeg;
            }
        }

        private void CleanAllFiles(String dir, String expl) {
            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(dir);
            System.IO.FileInfo[] FileInfo = dirInfo.GetFiles(expl);
            foreach (System.IO.FileInfo file in FileInfo) {
                View.ViewText Viewer = new View.ViewText();
                TextMaster.TextWork Worker = new TextMaster.TextWork(textBox1.Text);
                Worker.RubbishSettings = RubbishSettings;
                Worker.ListProperty = Viewer.ByWord(ListProperty);
                Worker.ListLetter = ListLetter;
                Worker.ListTeg = Viewer.ByWord(ListTeg);
                Worker.UserProperty = UserProperty;
                Worker.UserTeg = UserTeg;
                Worker.AllSufficientTeg = Viewer.ByWord(AllSufficientTeg);
                Worker.Stylize = Stylize;
                statusBar1.Text = (dir + file.Name).Substring(textBox1.Text.Length);
                Worker.DeleteRubbish(dir + file.Name);
                ExpandReport();
                ReportFileSize[0, ReportIndex] = Worker.UntilFileSize;
                ReportFileSize[1, ReportIndex] = Worker.AfterFileSize;
                ReportFile[ReportIndex] = (dir + file.Name).Substring(textBox1.Text.Length);
                ChangeFiles[ReportIndex] = Worker.ChangeFile;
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
            TextMaster.TextWork Worker = new TextMaster.TextWork(textBox1.Text);
            Worker.RubbishSettings = RubbishSettings;
            Worker.ListProperty = Viewer.ByWord(ListProperty);
            Worker.ListLetter = ListLetter;
            Worker.ListTeg = Viewer.ByWord(ListTeg);
            Worker.UserProperty = UserProperty;
            Worker.UserTeg = UserTeg;
            Worker.Stylize = Stylize;
            Worker.AllSufficientTeg = Viewer.ByWord(AllSufficientTeg);
            statusBar1.Text = FileList[index];
            Worker.DeleteRubbish(FileList[0] + @"\" + FileList[index]);
            ReportFileSize[0, ReportIndex] = Worker.UntilFileSize;
            ReportFileSize[1, ReportIndex] = Worker.AfterFileSize;
            ReportFile[ReportIndex] = FileList[index];
            ChangeFiles[ReportIndex] = Worker.ChangeFile;
            ReportIndex++;
        }

        private void StartSettings(object sender, EventArgs e) {
            SettingsBox.Settings ViewSettings = new SettingsBox.Settings();
            ViewSettings.Folder = textBox1.Text;
            ViewSettings.ExtensionsList = ExtensionsList;
            ViewSettings.ExtensionsCheckedList = ExtensionsCheckedList;
            ViewSettings.AllFiles = AllFiles;
            ViewSettings.FileList = FileList;
            ViewSettings.FileCheckedList = FileCheckedList;
            ViewSettings.AllSubdirectory = AllSubdirectory;
            ViewSettings.ShowReport = ShowReport;
            if (ViewSettings.ShowDialog() == DialogResult.OK) {
                textBox1.Text = ViewSettings.Folder;
                AllFiles = ViewSettings.AllFiles;
                ExtensionsCheckedList = ViewSettings.ExtensionsCheckedList;
                FileList = ViewSettings.FileList;
                FileCheckedList = ViewSettings.FileCheckedList;
                AllSubdirectory = ViewSettings.AllSubdirectory;
                ShowReport = ViewSettings.ShowReport;
            }
            ExtensionsList = ViewSettings.ExtensionsList;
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
                    for (int i = 0; ExtensionsList[i] != null; i++) 
                        if (ExtensionsCheckedList[i])
                            RemoveInAllFiles(textBox1.Text, "*." + ExtensionsList[i]);
                }
                else {
                    for (int i = 1; FileList[i] != null; i++)
                        if (FileCheckedList[i])
                            RemoveInFile(i);
                }
            if (radioButton2.Checked)
                if (checkBox1.Checked)
                    if (AllFiles) {
                        for (int i = 0; ExtensionsList[i] != null; i++) 
                            if (ExtensionsCheckedList[i])
                                RemovePropertyInAllFiles(textBox1.Text, "*." + ExtensionsList[i]);                  
                    }
                    else {
                        for (int i = 1; FileList[i] != null; i++)
                            if (FileCheckedList[i])
                                RemovePropertyInFile(i);
                    }
                else
                    if (AllFiles) {
                        for (int i = 0; ExtensionsList[i] != null; i++)
                            if (ExtensionsCheckedList[i])
                                RemoveAllStructs(textBox1.Text, "*." + ExtensionsList[i]);
                    }
                    else {
                        for (int i = 1; FileList[i] != null; i++) 
                            if (FileCheckedList[i])
                            RemoveStructInFile(i);
                    }
            
            ReportFile[ReportIndex] = null;
            statusBar1.Text = "Готово";

            if (ShowReport) {
                ReportBox.Report ViewReport = new ReportBox.Report();
                ViewReport.ReportFile = ReportFile;
                ViewReport.ReportSize = ReportFileSize;
                ViewReport.ChangeFile = ChangeFiles;
                ViewReport.ShowDialog();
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
                TextMaster.TextWork Worker = new TextMaster.TextWork(textBox1.Text);
                Worker.RubbishSettings = RubbishSettings;
                Worker.ListProperty = Viewer.ByWord(ListProperty);
                Worker.ListLetter = ListLetter;
                Worker.ListTeg = Viewer.ByWord(ListTeg);
                Worker.UserProperty = UserProperty;
                Worker.UserTeg = UserTeg;
                Worker.AllSufficientTeg = Viewer.ByWord(AllSufficientTeg);
                Worker.Stylize = Stylize;
                statusBar1.Text = (dir + file.Name).Substring(textBox1.Text.Length);
                Worker.RemoveStruct(dir + file.Name, textBox2.Text, textBox3.Text);
                ExpandReport();
                ReportFileSize[0, ReportIndex] = Worker.UntilFileSize;
                ReportFileSize[1, ReportIndex] = Worker.AfterFileSize;
                ReportFile[ReportIndex] = (dir + file.Name).Substring(textBox1.Text.Length);
                ChangeFiles[ReportIndex] = Worker.ChangeFile;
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
                TextMaster.TextWork Worker = new TextMaster.TextWork(textBox1.Text);
                Worker.RubbishSettings = RubbishSettings;
                Worker.ListProperty = Viewer.ByWord(ListProperty);
                Worker.ListLetter = ListLetter;
                Worker.ListTeg = Viewer.ByWord(ListTeg);
                Worker.UserProperty = UserProperty;
                Worker.UserTeg = UserTeg;
                Worker.AllSufficientTeg = Viewer.ByWord(AllSufficientTeg);
                Worker.Stylize = Stylize;
                statusBar1.Text = (dir + file.Name).Substring(textBox1.Text.Length);
                Worker.RemoveLetter(dir + file.Name, textBox2.Text, textBox3.Text);
                ExpandReport();
                ReportFileSize[0, ReportIndex] = Worker.UntilFileSize;
                ReportFileSize[1, ReportIndex] = Worker.AfterFileSize;
                ReportFile[ReportIndex] = (dir + file.Name).Substring(textBox1.Text.Length);
                ChangeFiles[ReportIndex] = Worker.ChangeFile;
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
                TextMaster.TextWork Worker = new TextMaster.TextWork(textBox1.Text);
                Worker.RubbishSettings = RubbishSettings;
                Worker.ListProperty = Viewer.ByWord(ListProperty);
                Worker.ListLetter = ListLetter;
                Worker.ListTeg = Viewer.ByWord(ListTeg);
                Worker.UserProperty = UserProperty;
                Worker.UserTeg = UserTeg;
                Worker.AllSufficientTeg = Viewer.ByWord(AllSufficientTeg);
                Worker.Stylize = Stylize;
                statusBar1.Text = (dir + file.Name).Substring(textBox1.Text.Length);
                Worker.RemoveProperty(dir + file.Name, textBox2.Text, textBox3.Text);
                ExpandReport();
                ReportFileSize[0, ReportIndex] = Worker.UntilFileSize;
                ReportFileSize[1, ReportIndex] = Worker.AfterFileSize;
                ReportFile[ReportIndex] = (dir + file.Name).Substring(textBox1.Text.Length);
                ChangeFiles[ReportIndex] = Worker.ChangeFile;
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
            TextMaster.TextWork Worker = new TextMaster.TextWork(textBox1.Text);
            Worker.RubbishSettings = RubbishSettings;
            Worker.ListProperty = Viewer.ByWord(ListProperty);
            Worker.ListLetter = ListLetter;
            Worker.ListTeg = Viewer.ByWord(ListTeg);
            Worker.UserProperty = UserProperty;
            Worker.UserTeg = UserTeg;
            Worker.AllSufficientTeg = Viewer.ByWord(AllSufficientTeg);
            Worker.Stylize = Stylize;
            statusBar1.Text = FileList[index];
            Worker.RemoveStruct(FileList[0] + @"\" + FileList[index], textBox2.Text, textBox3.Text);
            ReportFileSize[0, ReportIndex] = Worker.UntilFileSize;
            ReportFileSize[1, ReportIndex] = Worker.AfterFileSize;
            ReportFile[ReportIndex] = FileList[index];
            ChangeFiles[ReportIndex] = Worker.ChangeFile;
            ReportIndex++;
        }

        private void RemoveInFile(int index) {
            View.ViewText Viewer = new View.ViewText();
            TextMaster.TextWork Worker = new TextMaster.TextWork(textBox1.Text);
            Worker.RubbishSettings = RubbishSettings;
            Worker.ListProperty = Viewer.ByWord(ListProperty);
            Worker.ListLetter = ListLetter;
            Worker.ListTeg = Viewer.ByWord(ListTeg);
            Worker.UserProperty = UserProperty;
            Worker.UserTeg = UserTeg;
            Worker.AllSufficientTeg = Viewer.ByWord(AllSufficientTeg);
            Worker.Stylize = Stylize;
            statusBar1.Text = FileList[index];
            Worker.RemoveLetter(FileList[0] + @"\" + FileList[index], textBox2.Text, textBox3.Text);
            ReportFileSize[0, ReportIndex] = Worker.UntilFileSize;
            ReportFileSize[1, ReportIndex] = Worker.AfterFileSize;
            ReportFile[ReportIndex] = FileList[index];
            ChangeFiles[ReportIndex] = Worker.ChangeFile;
            ReportIndex++;
        }

        private void RemovePropertyInFile(int index) {
            View.ViewText Viewer = new View.ViewText();
            TextMaster.TextWork Worker = new TextMaster.TextWork(textBox1.Text);
            Worker.RubbishSettings = RubbishSettings;
            Worker.ListProperty = Viewer.ByWord(ListProperty);
            Worker.ListLetter = ListLetter;
            Worker.ListTeg = Viewer.ByWord(ListTeg);
            Worker.UserProperty = UserProperty;
            Worker.UserTeg = UserTeg;
            Worker.AllSufficientTeg = Viewer.ByWord(AllSufficientTeg);
            Worker.Stylize = Stylize;
            statusBar1.Text = FileList[index];
            Worker.RemoveProperty(FileList[0] + @"\" + FileList[index], textBox2.Text, textBox3.Text);
            ReportFileSize[0, ReportIndex] = Worker.UntilFileSize;
            ReportFileSize[1, ReportIndex] = Worker.AfterFileSize;
            ReportFile[ReportIndex] = FileList[index];
            ChangeFiles[ReportIndex] = Worker.ChangeFile;
            ReportIndex++;
        }


        private void radioButton1_CheckedChanged(object sender, System.EventArgs e) {
            if (radioButton1.Checked)
                checkBox1.Enabled = false;
            else
                checkBox1.Enabled = true;
        }

        private void button5_Click(object sender, EventArgs e) {
            ReportBox.Report ViewReport = new ReportBox.Report();
            ViewReport.ReportFile = ReportFile;
            ViewReport.ReportSize = ReportFileSize;
            ViewReport.ChangeFile = ChangeFiles;
            ViewReport.ShowDialog();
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
