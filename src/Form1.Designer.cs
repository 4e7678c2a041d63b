using System;
using System.Windows.Forms;
using System.Threading;

namespace moverator
{
    partial class Form1
    {
        /// <summary>
        /// Структура для сохранения настроек программы
        /// </summary>
        [Serializable]
        public struct ProgramSettings
        {
            /// <summary>
            /// Сохранённые значения numericUpDownLength
            /// </summary>
            public int numericUpDownLengthValue;

            /// <summary>
            /// Сохранённые значения numericUpDownCountToFile
            /// </summary>
            public int numericUpDownCountToFileValue;

            /// <summary>
            /// Сохранённые значения checkBoxDigits
            /// </summary>
            public bool checkBoxDigitsValue;

            /// <summary>
            /// Сохранённые значения checkBoxLatinSmall
            /// </summary>
            public bool checkBoxLatinSmallValue;

            /// <summary>
            /// Сохранённые значения checkBoxLatinBig
            /// </summary>
            public bool checkBoxLatinBigValue;

            /// <summary>
            /// Сохранённые значения checkBoxPunction
            /// </summary>
            public bool checkBoxPunctionValue;

            /// <summary>
            /// Сохранённые значения checkBoxCyrillicSmall
            /// </summary>
            public bool checkBoxCyrillicSmallValue;

            /// <summary>
            /// Сохранённые значения checkBoxCyrillicBig
            /// </summary>
            public bool checkBoxCyrillicBigValue;

            /// <summary>
            /// Сохранённые значения checkBoxCustom
            /// </summary>
            public bool checkBoxCustomValue;

            /// <summary>
            /// Сохранённые значения textBoxCustom
            /// </summary>
            public string textBoxCustom;
        }

        /// <summary>
        /// Сам поток запуска
        /// </summary>
        private System.Threading.Thread thread;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonGenerate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonClipboard = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownLength = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.buttonCreateFile = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownCountToFile = new System.Windows.Forms.NumericUpDown();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonAbout = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.textBoxCustom = new System.Windows.Forms.TextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.checkBoxDigits = new System.Windows.Forms.CheckBox();
            this.checkBoxLatinSmall = new System.Windows.Forms.CheckBox();
            this.checkBoxLatinBig = new System.Windows.Forms.CheckBox();
            this.checkBoxPunction = new System.Windows.Forms.CheckBox();
            this.checkBoxCyrillicSmall = new System.Windows.Forms.CheckBox();
            this.checkBoxCyrillicBig = new System.Windows.Forms.CheckBox();
            this.checkBoxCustom = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCountToFile)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonGenerate
            // 
            this.buttonGenerate.Location = new System.Drawing.Point(414, 143);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new System.Drawing.Size(94, 23);
            this.buttonGenerate.TabIndex = 0;
            this.buttonGenerate.Text = "Генерировать!";
            this.toolTip1.SetToolTip(this.buttonGenerate, "Сгенерировать пароль");
            this.buttonGenerate.UseVisualStyleBackColor = true;
            this.buttonGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(209, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Наборы символов:";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // buttonClipboard
            // 
            this.buttonClipboard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonClipboard.Location = new System.Drawing.Point(414, 184);
            this.buttonClipboard.Name = "buttonClipboard";
            this.buttonClipboard.Size = new System.Drawing.Size(94, 25);
            this.buttonClipboard.TabIndex = 3;
            this.buttonClipboard.Text = "В буфер";
            this.toolTip1.SetToolTip(this.buttonClipboard, "Скопировать пароль в буфер обмена");
            this.buttonClipboard.UseVisualStyleBackColor = true;
            this.buttonClipboard.Click += new System.EventHandler(this.buttonClipboard_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 148);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Количество символов в пароле:";
            // 
            // numericUpDownLength
            // 
            this.numericUpDownLength.Location = new System.Drawing.Point(182, 146);
            this.numericUpDownLength.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLength.Name = "numericUpDownLength";
            this.numericUpDownLength.Size = new System.Drawing.Size(67, 20);
            this.numericUpDownLength.TabIndex = 2;
            this.numericUpDownLength.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDownLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownLength_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(6, 187);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Пароль:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBoxPassword.Location = new System.Drawing.Point(67, 180);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.ReadOnly = true;
            this.textBoxPassword.Size = new System.Drawing.Size(341, 31);
            this.textBoxPassword.TabIndex = 7;
            this.toolTip1.SetToolTip(this.textBoxPassword, "Результат Муверации");
            // 
            // buttonCreateFile
            // 
            this.buttonCreateFile.Location = new System.Drawing.Point(341, 223);
            this.buttonCreateFile.Name = "buttonCreateFile";
            this.buttonCreateFile.Size = new System.Drawing.Size(167, 23);
            this.buttonCreateFile.TabIndex = 8;
            this.buttonCreateFile.Text = "Сгенерировать файл паролей";
            this.buttonCreateFile.UseVisualStyleBackColor = true;
            this.buttonCreateFile.Click += new System.EventHandler(this.buttonCreateFile_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 228);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(158, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Количество паролей в файле:";
            // 
            // numericUpDownCountToFile
            // 
            this.numericUpDownCountToFile.Location = new System.Drawing.Point(173, 226);
            this.numericUpDownCountToFile.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownCountToFile.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCountToFile.Name = "numericUpDownCountToFile";
            this.numericUpDownCountToFile.Size = new System.Drawing.Size(67, 20);
            this.numericUpDownCountToFile.TabIndex = 10;
            this.numericUpDownCountToFile.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownCountToFile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownCountToFile_KeyPress);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 100;
            // 
            // buttonAbout
            // 
            this.buttonAbout.Location = new System.Drawing.Point(488, 9);
            this.buttonAbout.Name = "buttonAbout";
            this.buttonAbout.Size = new System.Drawing.Size(20, 20);
            this.buttonAbout.TabIndex = 13;
            this.buttonAbout.Text = "?";
            this.toolTip1.SetToolTip(this.buttonAbout, "О программе");
            this.buttonAbout.UseVisualStyleBackColor = true;
            this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(6, 252);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(502, 14);
            this.progressBar1.TabIndex = 14;
            this.toolTip1.SetToolTip(this.progressBar1, "Прогресс создания файла");
            // 
            // textBoxCustom
            // 
            this.textBoxCustom.Location = new System.Drawing.Point(6, 117);
            this.textBoxCustom.Name = "textBoxCustom";
            this.textBoxCustom.Size = new System.Drawing.Size(502, 20);
            this.textBoxCustom.TabIndex = 20;
            this.textBoxCustom.Text = "aloha";
            this.toolTip1.SetToolTip(this.textBoxCustom, "Впишите любые символы, из которых Вы хотите составить пароль");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.AutoUpgradeEnabled = false;
            this.saveFileDialog1.DefaultExt = "txt";
            this.saveFileDialog1.FileName = "moverator_file";
            this.saveFileDialog1.Filter = "Текстовые файлы (*.txt)|*.txt";
            this.saveFileDialog1.InitialDirectory = "D:\\";
            this.saveFileDialog1.Title = "Сохранить файл с паролями";
            // 
            // checkBoxDigits
            // 
            this.checkBoxDigits.AutoSize = true;
            this.checkBoxDigits.Checked = true;
            this.checkBoxDigits.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDigits.Location = new System.Drawing.Point(6, 25);
            this.checkBoxDigits.Name = "checkBoxDigits";
            this.checkBoxDigits.Size = new System.Drawing.Size(86, 17);
            this.checkBoxDigits.TabIndex = 16;
            this.checkBoxDigits.Text = "1234567890";
            this.checkBoxDigits.UseVisualStyleBackColor = true;
            // 
            // checkBoxLatinSmall
            // 
            this.checkBoxLatinSmall.AutoSize = true;
            this.checkBoxLatinSmall.Checked = true;
            this.checkBoxLatinSmall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLatinSmall.Location = new System.Drawing.Point(6, 48);
            this.checkBoxLatinSmall.Name = "checkBoxLatinSmall";
            this.checkBoxLatinSmall.Size = new System.Drawing.Size(160, 17);
            this.checkBoxLatinSmall.TabIndex = 17;
            this.checkBoxLatinSmall.Text = "abcdefghijklmnopqrstuvwxyz";
            this.checkBoxLatinSmall.UseVisualStyleBackColor = true;
            // 
            // checkBoxLatinBig
            // 
            this.checkBoxLatinBig.AutoSize = true;
            this.checkBoxLatinBig.Location = new System.Drawing.Point(6, 71);
            this.checkBoxLatinBig.Name = "checkBoxLatinBig";
            this.checkBoxLatinBig.Size = new System.Drawing.Size(214, 17);
            this.checkBoxLatinBig.TabIndex = 18;
            this.checkBoxLatinBig.Text = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            this.checkBoxLatinBig.UseVisualStyleBackColor = true;
            // 
            // checkBoxPunction
            // 
            this.checkBoxPunction.AutoSize = true;
            this.checkBoxPunction.Location = new System.Drawing.Point(226, 25);
            this.checkBoxPunction.Name = "checkBoxPunction";
            this.checkBoxPunction.Size = new System.Drawing.Size(116, 17);
            this.checkBoxPunction.TabIndex = 19;
            this.checkBoxPunction.Text = "!@#$%^&*()-_=+[]~\"";
            this.checkBoxPunction.UseVisualStyleBackColor = true;
            // 
            // checkBoxCyrillicSmall
            // 
            this.checkBoxCyrillicSmall.AutoSize = true;
            this.checkBoxCyrillicSmall.Location = new System.Drawing.Point(226, 48);
            this.checkBoxCyrillicSmall.Name = "checkBoxCyrillicSmall";
            this.checkBoxCyrillicSmall.Size = new System.Drawing.Size(235, 17);
            this.checkBoxCyrillicSmall.TabIndex = 21;
            this.checkBoxCyrillicSmall.Text = "абвгдеёжзийклмнопрстуфхцчшщъыьэюя";
            this.checkBoxCyrillicSmall.UseVisualStyleBackColor = true;
            // 
            // checkBoxCyrillicBig
            // 
            this.checkBoxCyrillicBig.AutoSize = true;
            this.checkBoxCyrillicBig.Location = new System.Drawing.Point(226, 71);
            this.checkBoxCyrillicBig.Name = "checkBoxCyrillicBig";
            this.checkBoxCyrillicBig.Size = new System.Drawing.Size(289, 17);
            this.checkBoxCyrillicBig.TabIndex = 22;
            this.checkBoxCyrillicBig.Text = "АБВГДЕЁЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯ";
            this.checkBoxCyrillicBig.UseVisualStyleBackColor = true;
            // 
            // checkBoxCustom
            // 
            this.checkBoxCustom.AutoSize = true;
            this.checkBoxCustom.Location = new System.Drawing.Point(6, 94);
            this.checkBoxCustom.Name = "checkBoxCustom";
            this.checkBoxCustom.Size = new System.Drawing.Size(156, 17);
            this.checkBoxCustom.TabIndex = 23;
            this.checkBoxCustom.Text = "Пользовательский набор";
            this.checkBoxCustom.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 280);
            this.Controls.Add(this.checkBoxCustom);
            this.Controls.Add(this.checkBoxCyrillicBig);
            this.Controls.Add(this.checkBoxCyrillicSmall);
            this.Controls.Add(this.textBoxCustom);
            this.Controls.Add(this.checkBoxPunction);
            this.Controls.Add(this.checkBoxLatinBig);
            this.Controls.Add(this.checkBoxLatinSmall);
            this.Controls.Add(this.checkBoxDigits);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonAbout);
            this.Controls.Add(this.buttonCreateFile);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownCountToFile);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownLength);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonClipboard);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonGenerate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "++";
            this.Text = "Moverator";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.Deactivate += new System.EventHandler(this.Form1_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCountToFile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonGenerate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonClipboard;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownLength;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Button buttonCreateFile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownCountToFile;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonAbout;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox checkBoxDigits;
        private System.Windows.Forms.CheckBox checkBoxLatinSmall;
        private System.Windows.Forms.CheckBox checkBoxLatinBig;
        private System.Windows.Forms.CheckBox checkBoxPunction;
        private System.Windows.Forms.TextBox textBoxCustom;
        private System.Windows.Forms.CheckBox checkBoxCyrillicSmall;
        private System.Windows.Forms.CheckBox checkBoxCyrillicBig;
        private System.Windows.Forms.CheckBox checkBoxCustom;
    }

}
