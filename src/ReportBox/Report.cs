/*
 * Window listing the processed files with their sizes before and after and whether each was
 * changed, followed by a totals line. The caller passes three parallel arrays through write-only
 * properties. ReportLoad reads them when the form loads, so they must be set before the form is
 * shown.
 */
using System;
using System.Windows.Forms;

namespace ReportBox {
    /// <summary>
    /// Окно отчета об обработанных файлах
    /// </summary>
    public class Report : Form {
        private String[] reportFile = new String[1000];
        private int[,] reportSize = new int[2, 1000];
        private Boolean[] changeFile = new Boolean[1000];
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button button1;

        public Report() {
            InitializeComponent();
        }

        /// <summary>
        /// [0] папка, дальше файлы относительно нее до первого null
        /// </summary>
        public String[] ReportFile {
            set { reportFile = value; }
        }
        /// <summary>
        /// [0, i] размер до, [1, i] размер после
        /// </summary>
        public int[,] ReportSize {
            set { reportSize = value; }
        }
        public Boolean[] ChangeFile {
            set { changeFile = value; }
        }

        private void ReportLoad(object sender, EventArgs e) {
            View.ViewText Viewer = new View.ViewText();
            int Count = 0, Changed = 0, Saved = 0;
            label1.Text = "Папка: " + reportFile[0];
            // Index 0 holds the folder, so rows start at 1 and stop at the first null; reportSize
            // and changeFile are read at the same index.
            for (int i = 1; reportFile[i] != null; i++) {
                ListViewItem Item = new ListViewItem(reportFile[i]);
                Item.SubItems.Add(reportSize[0, i].ToString());
                Item.SubItems.Add(reportSize[1, i].ToString());
                Item.SubItems.Add(changeFile[i] ? "да" : "нет");
                listView1.Items.Add(Item);
                Count++;
                if (changeFile[i])
                    Changed++;
                // Saved adds up before minus after, so a file that grew lowers the total.
                Saved += reportSize[0, i] - reportSize[1, i];
            }
            String Size = Saved + " " + Viewer.FormatTextView("байт", Saved);
            // From 1024 bytes on, the total is shown in whole kilobytes by integer division: 1100
            // saved bytes show as 1 and 3000 as 2.
            if (Saved >= 1024)
                Size = Saved / 1024 + " " + Viewer.FormatTextView("килобайт", Saved / 1024);
            label2.Text = "Обработано " + Count + " " + Viewer.FormatTextView("файл", Count) + ", изменено " + Changed + " "
                + Viewer.FormatTextView("файл", Changed) + ", сэкономлено " + Size;
        }

        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(504, 20);
            this.listView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listView1.Columns.Add("Файл", 250);
            this.listView1.Columns.Add("До, байт", 80);
            this.listView1.Columns.Add("После, байт", 80);
            this.listView1.Columns.Add("Изменен", 70);
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(8, 32);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(504, 260);
            this.listView1.View = System.Windows.Forms.View.Details;
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label2.Location = new System.Drawing.Point(8, 300);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(400, 32);
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(422, 302);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 25);
            this.button1.Text = "Закрыть";
            this.AcceptButton = this.button1;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(520, 336);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.listView1, this.label2, this.button1 });
            this.Name = "Report";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Отчет";
            this.Load += new System.EventHandler(this.ReportLoad);
            this.ResumeLayout(false);
        }
    }
}
