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
                statusBar1.Text = (dir + file).Substring(textBox1.Text.Length);
                Vewev.DeleteRubbish(dir + file);
                ReportFileSize[0, ReportIndex] = Vewev.UntilFileSize;
                ReportFileSize[1, ReportIndex] = Vewev.AfterFileSize;
                ReportFile[ReportIndex] = (dir + file).Substring(textBox1.Text.Length);
                ChangeFiles[ReportIndex] = Vewev.ChangeFile;
                ReportIndex++;
            }
            if (AllSubdirectory) {
                System.IO.DirectoryInfo[] SubDirInfo = dirInfo.GetDirectories();
                foreach (System.IO.DirectoryInfo subdir in SubDirInfo)
                    CleanAllFiles(dir + subdir + @"\", expl);
            }
            return;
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
                statusBar1.Text = (dir + file).Substring(textBox1.Text.Length);
                Vewev.RemoveStruct(dir + file, textBox2.Text, textBox3.Text);
                ReportFileSize[0, ReportIndex] = Vewev.UntilFileSize;
                ReportFileSize[1, ReportIndex] = Vewev.AfterFileSize;
                ReportFile[ReportIndex] = (dir + file).Substring(textBox1.Text.Length);
                ChangeFiles[ReportIndex] = Vewev.ChangeFile;
                ReportIndex++;
            }
            if (AllSubdirectory) {
                System.IO.DirectoryInfo[] SubDirInfo = dirInfo.GetDirectories();
                foreach (System.IO.DirectoryInfo subdir in SubDirInfo)
                    RemoveAllStructs(dir + subdir + @"\", expl);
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
                statusBar1.Text = (dir + file).Substring(textBox1.Text.Length);
                Vewev.RemoveLetter(dir + file, textBox2.Text, textBox3.Text);
                ReportFileSize[0, ReportIndex] = Vewev.UntilFileSize;
                ReportFileSize[1, ReportIndex] = Vewev.AfterFileSize;
                ReportFile[ReportIndex] = (dir + file).Substring(textBox1.Text.Length);
                ChangeFiles[ReportIndex] = Vewev.ChangeFile;
                ReportIndex++;
            }
            if (AllSubdirectory) {
                System.IO.DirectoryInfo[] SubDirInfo = dirInfo.GetDirectories();
                foreach (System.IO.DirectoryInfo subdir in SubDirInfo)
                    RemoveInAllFiles(dir + subdir + @"\", expl);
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
                statusBar1.Text = (dir + file).Substring(textBox1.Text.Length);
                Vewev.RemoveProperty(dir + file, textBox2.Text, textBox3.Text);
                ReportFileSize[0, ReportIndex] = Vewev.UntilFileSize;
                ReportFileSize[1, ReportIndex] = Vewev.AfterFileSize;
                ReportFile[ReportIndex] = (dir + file).Substring(textBox1.Text.Length);
                ChangeFiles[ReportIndex] = Vewev.ChangeFile;
                ReportIndex++;
            }
            if (AllSubdirectory) {
                System.IO.DirectoryInfo[] SubDirInfo = dirInfo.GetDirectories();
                foreach (System.IO.DirectoryInfo subdir in SubDirInfo)
                    RemovePropertyInAllFiles(dir + subdir + @"\", expl);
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
