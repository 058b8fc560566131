/*
 * Dialog for the folder, the file extensions, the file choice, subfolders and the report flag.
 * Extension checks drive the lower list: FillFiles lists the folder's files for each checked
 * extension. RefreshFiles first saves the current file checks into fileList and fileCheckedList,
 * so names that are listed again keep their checks. Array properties have fixed sizes and mark
 * their end with null.
 */
using System;
using System.Windows.Forms;

namespace SettingsBox {
    /// <summary>
    /// Окно настроек: папка, расширения, выбранные файлы, подпапки и отчет
    /// </summary>
    public class Settings : Form {
        /// <summary>
        /// Last known file names and checks, with index 0 for the folder and files from index 1;
        /// FillFiles reads the names up to the first null to restore checks.
        /// </summary>
        private String[] fileList = new String[1000];
        private Boolean[] fileCheckedList = new Boolean[1000];
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.CheckedListBox checkedListBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;

        public Settings() {
            InitializeComponent();
        }

        public String Folder {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }
        public String[] ExtensionsList {
            get {
                // At most 99 extensions are copied, so index 99 always stays null, which gives the
                // setter a place to stop.
                String[] List = new String[100];
                for (int i = 0; i < checkedListBox1.Items.Count && i < List.Length - 1; i++)
                    List[i] = checkedListBox1.Items[i].ToString();
                return List;
            }
            set {
                checkedListBox1.Items.Clear();
                // Reads until the first null, so the given array must contain one.
                for (int i = 0; value[i] != null; i++)
                    checkedListBox1.Items.Add(value[i]);
            }
        }
        public Boolean[] ExtensionsCheckedList {
            get {
                Boolean[] List = new Boolean[100];
                for (int i = 0; i < checkedListBox1.Items.Count && i < List.Length; i++)
                    List[i] = checkedListBox1.GetItemChecked(i);
                return List;
            }
            // Checks are set only for items already in the list, so ExtensionsList must be set
            // first; extra entries are ignored.
            set {
                for (int i = 0; i < checkedListBox1.Items.Count && i < value.Length; i++)
                    checkedListBox1.SetItemChecked(i, value[i]);
            }
        }
        public Boolean AllFiles {
            get { return radioButton1.Checked; }
            set {
                radioButton1.Checked = value;
                radioButton2.Checked = !value;
            }
        }
        /// <summary>
        /// [0] папка, дальше имена файлов в ней до первого null
        /// </summary>
        public String[] FileList {
            get {
                String[] List = new String[1000];
                List[0] = textBox1.Text;
                // Files go in from index 1, and at most 998 are copied, so index 999 always stays
                // null as the end marker.
                for (int i = 0; i < checkedListBox2.Items.Count && i < List.Length - 2; i++)
                    List[i + 1] = checkedListBox2.Items[i].ToString();
                return List;
            }
            // The setter leaves the list alone; it only stores the names whose checks FillFiles
            // restores.
            set { fileList = value; }
        }
        public Boolean[] FileCheckedList {
            get {
                Boolean[] List = new Boolean[1000];
                // Entries line up with FileList: index 0 is false, and list item i sits at index
                // i+1.
                for (int i = 0; i < checkedListBox2.Items.Count && i < List.Length - 2; i++)
                    List[i + 1] = checkedListBox2.GetItemChecked(i);
                return List;
            }
            set { fileCheckedList = value; }
        }
        public Boolean AllSubdirectory {
            get { return checkBox1.Checked; }
            set { checkBox1.Checked = value; }
        }
        public Boolean ShowReport {
            get { return checkBox2.Checked; }
            set { checkBox2.Checked = value; }
        }

        /// <summary>
        /// Метод заполняет список файлов папки с отмеченными расширениями
        /// </summary>
        private void FillFiles() {
            View.ViewText Viewer = new View.ViewText();
            checkedListBox2.Items.Clear();
            // The list is emptied first, so a folder that does not exist leaves it empty.
            if (!System.IO.Directory.Exists(textBox1.Text))
                return;
            // Each checked extension becomes a pattern such as *.htm. Matching files are added in
            // extension order under the name GetFileName returns.
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
                if (checkedListBox1.GetItemChecked(i))
                    foreach (String file in System.IO.Directory.GetFiles(textBox1.Text, "*." + checkedListBox1.Items[i])) {
                        String Name = Viewer.GetFileName(file);
                        Boolean Checked = false;
                        // A file checked before stays checked.
                        for (int j = 1; fileList[j] != null; j++)
                            if (fileList[j] == Name)
                                Checked = fileCheckedList[j];
                        // If a name appears more than once in fileList, the check of the last
                        // match wins; names not found start unchecked.
                        checkedListBox2.Items.Add(Name, Checked);
                    }
        }

        private void RefreshFiles() {
            // The checks must be read before FillFiles clears the list; in the other order they
            // would be lost.
            fileList = FileList;
            fileCheckedList = FileCheckedList;
            FillFiles();
        }

        private void SettingsLoad(object sender, EventArgs e) {
            FillFiles();
        }

        /// <summary>
        /// While the form is not yet visible, checks set through ExtensionsCheckedList cause no
        /// refresh; SettingsLoad fills the list once instead.
        /// </summary>
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e) {
            // The new check is set after this event, so the list is filled after it.
            if (Visible)
                BeginInvoke(new MethodInvoker(RefreshFiles));
        }

        private void textBox1_Leave(object sender, EventArgs e) {
            // Runs when the folder box loses focus; names shared by the old and the new folder
            // keep their checks.
            RefreshFiles();
        }

        private void AddExtension(object sender, EventArgs e) {
            if (textBox2.Text.Trim() == "")
                return;
            // The trimmed text is added already checked, and an extension that is already listed
            // is added again.
            checkedListBox1.Items.Add(textBox2.Text.Trim(), true);
            textBox2.Text = "";
        }

        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 20);
            this.label1.Text = "Папка:";
            this.textBox1.Location = new System.Drawing.Point(60, 8);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(412, 20);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            this.label2.Location = new System.Drawing.Point(8, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.Text = "Расширения:";
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Location = new System.Drawing.Point(8, 60);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(120, 160);
            this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
            this.textBox2.Location = new System.Drawing.Point(8, 226);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(120, 20);
            this.button1.Location = new System.Drawing.Point(8, 250);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 25);
            this.button1.Text = "Добавить";
            this.button1.Click += new System.EventHandler(this.AddExtension);
            this.radioButton1.Location = new System.Drawing.Point(140, 36);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(332, 22);
            this.radioButton1.Text = "Все файлы с отмеченными расширениями";
            this.radioButton2.Location = new System.Drawing.Point(140, 58);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(332, 22);
            this.radioButton2.Text = "Только отмеченные файлы:";
            this.checkedListBox2.CheckOnClick = true;
            this.checkedListBox2.Location = new System.Drawing.Point(140, 82);
            this.checkedListBox2.Name = "checkedListBox2";
            this.checkedListBox2.Size = new System.Drawing.Size(332, 193);
            this.checkBox1.Location = new System.Drawing.Point(8, 284);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(464, 22);
            this.checkBox1.Text = "Включая подпапки";
            this.checkBox2.Location = new System.Drawing.Point(8, 306);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(464, 22);
            this.checkBox2.Text = "Показывать отчет";
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Location = new System.Drawing.Point(286, 336);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 25);
            this.button2.Text = "ОК";
            this.button3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button3.Location = new System.Drawing.Point(382, 336);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(90, 25);
            this.button3.Text = "Отмена";
            this.AcceptButton = this.button2;
            this.CancelButton = this.button3;
            this.ClientSize = new System.Drawing.Size(480, 370);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label1, this.textBox1, this.label2, this.checkedListBox1, this.textBox2, this.button1, this.radioButton1,
                this.radioButton2, this.checkedListBox2, this.checkBox1, this.checkBox2, this.button2, this.button3});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки";
            this.Load += new System.EventHandler(this.SettingsLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
