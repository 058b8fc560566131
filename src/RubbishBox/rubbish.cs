/*
 * Dialog for the cleanup options. Its properties read and write the controls directly, so values
 * set before the dialog is shown appear in it, and reads return what the user left there. The OK
 * and Cancel buttons close it with the matching DialogResult.
 */
using System;
using System.Windows.Forms;

namespace RubbishBox {
    /// <summary>
    /// Окно настройки очистки мусора
    /// </summary>
    public class rubbish : Form {
        /// <summary>
        /// Holds the array given to Settings; a new dialog starts with ten false entries.
        /// </summary>
        private bool[] settings = new bool[10];
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        public rubbish() {
            InitializeComponent();
        }

        /// <summary>
        /// [0] пустые атрибуты, [1] пустые теги, [2] замены из списка
        /// </summary>
        public bool[] Settings {
            // The getter writes the first three boxes into the stored array and returns that same
            // array. An array passed to the setter is therefore changed in place, and its entries
            // from index 3 on come back as they were given.
            get {
                settings[0] = checkBox1.Checked;
                settings[1] = checkBox2.Checked;
                settings[2] = checkBox3.Checked;
                return settings;
            }
            // The setter needs at least three entries and keeps the array itself, not a copy.
            set {
                settings = value;
                checkBox1.Checked = value[0];
                checkBox2.Checked = value[1];
                checkBox3.Checked = value[2];
            }
        }
        /// <summary>
        /// Unlike Settings, this property and the ones after it store nothing in fields; each value
        /// lives only in its control.
        /// </summary>
        public bool UserProperty {
            get { return checkBox4.Checked; }
            set { checkBox4.Checked = value; }
        }
        public string ListProperty {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }
        public bool UserTeg {
            get { return checkBox5.Checked; }
            set { checkBox5.Checked = value; }
        }
        public string ListTeg {
            get { return textBox2.Text; }
            set { textBox2.Text = value; }
        }
        public string ListLetter {
            get { return textBox3.Text; }
            set { textBox3.Text = value; }
        }
        public string AllSufficientTeg {
            get { return textBox4.Text; }
            set { textBox4.Text = value; }
        }
        public bool Stylize {
            get { return checkBox6.Checked; }
            set { checkBox6.Checked = value; }
        }
        public bool ShowReport {
            get { return checkBox7.Checked; }
            set { checkBox7.Checked = value; }
        }

        private void InitializeComponent() {
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.checkBox1.Location = new System.Drawing.Point(8, 8);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(400, 22);
            this.checkBox1.Text = "Удалять пустые атрибуты";
            this.checkBox4.Location = new System.Drawing.Point(24, 32);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(130, 22);
            this.checkBox4.Text = "Только из списка:";
            this.textBox1.Location = new System.Drawing.Point(160, 32);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(250, 20);
            this.checkBox2.Location = new System.Drawing.Point(8, 60);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(400, 22);
            this.checkBox2.Text = "Удалять пустые теги";
            this.checkBox5.Location = new System.Drawing.Point(24, 84);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(130, 22);
            this.checkBox5.Text = "Только из списка:";
            this.textBox2.Location = new System.Drawing.Point(160, 84);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(250, 20);
            this.label1.Location = new System.Drawing.Point(24, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 32);
            this.label1.Text = "Теги, которые не пусты сами по себе:";
            this.textBox4.Location = new System.Drawing.Point(160, 112);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(250, 20);
            this.checkBox3.Location = new System.Drawing.Point(8, 148);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(400, 22);
            this.checkBox3.Text = "Заменять символы из списка";
            this.label2.Location = new System.Drawing.Point(24, 172);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(386, 18);
            this.label2.UseMnemonic = false;
            this.label2.Text = "Пары через пробел: что искать, на что заменить (\"&nbsp;\" \" \")";
            this.textBox3.Location = new System.Drawing.Point(24, 192);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(386, 20);
            this.checkBox6.Location = new System.Drawing.Point(8, 222);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(400, 22);
            this.checkBox6.Text = "Расставить отступы";
            this.checkBox7.Location = new System.Drawing.Point(8, 246);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(400, 22);
            this.checkBox7.Text = "Показать отчет";
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(224, 280);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 25);
            this.button1.Text = "ОК";
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(320, 280);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 25);
            this.button2.Text = "Отмена";
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(420, 314);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.checkBox1, this.checkBox4, this.textBox1, this.checkBox2, this.checkBox5, this.textBox2, this.label1,
                this.textBox4, this.checkBox3, this.label2, this.textBox3, this.checkBox6, this.checkBox7, this.button1, this.button2});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "rubbish";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Очистка мусора";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
