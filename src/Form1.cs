using System;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace moverator
{
	public partial class Form1 : Form
	{
        /// <summary>
        /// This is shown in the window title after loading.
        /// </summary>
        public const string ver = "3.0";

        /// <summary>
        /// Криптографически стойкий генератор случайных чисел для паролей
        /// </summary>
        private System.Security.Cryptography.RandomNumberGenerator rnd = System.Security.Cryptography.RandomNumberGenerator.Create(); // Создаем объект ранодма

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Возвращает случайный индекс от 0 до max (не включая max) без смещения
        /// </summary>
        /// <param name="max">Верхняя граница, больше нуля</param>
        private int RandomIndex(int max)
        {
            byte[] buf = new byte[4];
            // Rejection sampling keeps every index equally likely. For max = 10, uint.MaxValue %
            // 10 = 5, so limit = 4294967290, and values 0..4294967289 hold 429496729 full runs of
            // ten. max must be above zero, or the % divides by zero.
            uint limit = uint.MaxValue - uint.MaxValue % (uint)max;
            uint value;
            do
            {
                rnd.GetBytes(buf);
                // The byte order doesn't matter here because all four bytes are random.
                value = BitConverter.ToUInt32(buf, 0);
            }
            while (value >= limit);
            return (int)(value % (uint)max);
        }

        /// <summary>
        /// Функция, генерирующая пароль длины len и возвращающая его
        /// </summary>
        /// <param name="len">Целое значение длины пароля</param>
        private string PasswordGeneration(int len)
        {
            // Each copy of a character adds a slot, so repeats are drawn more often. With only the
            // custom set "aloha", 'a' comes up with chance 2/5.
            string alphabet = "";
            //Если выбрано CheckBox цифры   
            if (checkBoxDigits.Checked)
            {
                //Невидимо аппенд строки с цифрами 0-9
                alphabet += checkBoxDigits.Text;
            }
            //Если выбрано CheckBox латинских строчных
            if (checkBoxLatinSmall.Checked)
            {
                //Невидимо аппенд строки с латинской строчной азбукой
                alphabet += checkBoxLatinSmall.Text;
            }
            //Если выбрано CheckBox латинских прописных
            if (checkBoxLatinBig.Checked)
            {
                //Невидимо аппенд строки с латинской большой азбукой
                alphabet += checkBoxLatinBig.Text;
            }
            //Если выбрано CheckBox кастомных
            if (checkBoxCustom.Checked)
            {
                //Невидимо аппенд строки с кастомным алфавитом
                alphabet += textBoxCustom.Text;
            }
            //Если выбрано CheckBox символов
            if (checkBoxPunction.Checked)
            {
                //Невидимо аппенд строки с символами
                alphabet += checkBoxPunction.Text;
            }
            //Если выбрано CheckBox строчной кирилицы
            if (checkBoxCyrillicSmall.Checked)
            {
                //Тоже невидимо аппенд строки с кирилицей
                alphabet += checkBoxCyrillicSmall.Text;
            }
            //Если выбрано CheckBox прописной кирилицы
            if (checkBoxCyrillicBig.Checked)
            {
                //И так строку с кирилицей, но другой
                alphabet += checkBoxCyrillicBig.Text;
            }
            //Если алфавит пуст
            if (alphabet.Length == 0)
            {
                //Выводим причину блокировки
                MessageBox.Show("Алфавит пуст! Выберите хотя бы 1 набор", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // An empty result is shown in the text box. buttonCreateFile_Click calls this
                // first, so no file is written from an empty alphabet.
                return "";
            }
            //Дальше цикл do, в котором мы накладываем регулярки через if,
            //чтобы пароль содержал минимум 1 символ каждого выбранного набора, но не более 50 попыток
            
            bool pass_ok = true;
            // The loop stops at 50, so k never gets near the byte limit of 255.
            byte k = 0; //Байта хватит! Больше не надо!
            string password = null;
            //Попыток генерации начинается отсюда...
            do
            {
                //Делаем пароль пустым
                password = null;
                // The flag is reset for each try, so only the checks of the current password
                // count.
                pass_ok = true;
                // len comes from numericUpDownLength, which is limited to 1..65535.
                for (int i = 0; i < len; i++)
                {
                    password += alphabet[RandomIndex(alphabet.Length)];
                }
                //Digits check
                if (checkBoxDigits.Checked && !new Regex(@"\d").Match(password).Success)
                {
                    // The checks look at the characters, not at which set they came from. An 'a'
                    // from the custom set also satisfies the [a-z] check. Punctuation, Cyrillic
                    // and custom sets are never required.
                    pass_ok = false;
                }
                //Все латинские, только маленькие
                if (checkBoxLatinSmall.Checked && !new Regex("[a-z]").Match(password).Success)
                {
                    pass_ok = false;
                }
                //Все латинские заглавные
                if (checkBoxLatinBig.Checked && !new Regex("[A-Z]").Match(password).Success)
                {
                    pass_ok = false;
                }
                //Попыток не больше 50
                k++;
            }
            while(k != 50 && pass_ok == false) ;
            // After 50 tries the last password is returned even if it failed a check. If len is
            // smaller than the number of required sets, for example len 1 with digits and Latin
            // small, every try fails.
            return password;
        }

        /// <summary>
        /// Функция, запускающаяся в потоке по нажатию на кнопку buttonCreateFile.
        /// Создает файл с выводом результата PasswordGeneration()
        /// </summary>
        private void Passfile()
        {
            int len = (int)numericUpDownLength.Value;
            int count = (int)numericUpDownCountToFile.Value;

            StreamWriter f;
            try
            {
                // File.Create overwrites a file that already has this name.
                f = new StreamWriter(File.Create(saveFileDialog1.FileName));
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                Invoke(new Action(() => MessageBox.Show("Программа не может создать файл паролей. Возможно отсутствуют права на запись в выбранный каталог.", "Ошибка доступа", MessageBoxButtons.OK, MessageBoxIcon.Warning)));
                thread = null;
                return;
            }
            // using closes the file, with the lines written so far, also when closing the form
            // aborts this thread.
            using (f)
            {
                // For count = 3 the progress goes 0, 33, 67 and is then set to 100 after the loop.
                // i/count stays below 1, so the value inside the loop never reaches 100.
                for (int i = 0; i < count; i++)
                {
                    f.WriteLine(PasswordGeneration(len));
                    //Обозначаем прогресс в строке
                    //Округляем float!
                    // Controls are changed on the form's thread through Invoke. Under Mono, changes
                    // from this thread break the progress bar's painting and leave a message box that
                    // can't be closed.
                    Invoke(new Action(() => progressBar1.Value = Convert.ToInt16((float)i / count * 100)));
                }
                //Все записали? Закрываем!
                f.Close();
            }
            //Устанавливаем 100%
            Invoke(new Action(() => progressBar1.Value = 100));
            //Спросить пользователя, желает ли он открыть файл?
            if ((DialogResult)Invoke(new Func<DialogResult>(() => MessageBox.Show("Файл сгенерирован в каталоге программы. Хотите открыть его?", "Генерация файла с паролями", MessageBoxButtons.YesNo, MessageBoxIcon.Question))) == System.Windows.Forms.DialogResult.Yes)
            {
                //Открываем файл
                System.Diagnostics.Process.Start(saveFileDialog1.FileName);
            }
            //Сбрасываем поток, т.к файл сгенерирован
            thread = null;
        }

        /// <summary>
        /// Settings are loaded before buttonGenerate_Click, so the first password uses the saved
        /// sets.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Fields are applied one by one. If a saved value is outside a NumericUpDown range,
            // the earlier fields stay set and the rest keep the designer defaults.
            try
            {
                //Запускаем сериализатор XML для структуры ProgramSettings
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ProgramSettings));
                //Читаем файл настроек из каталога программы
                using (StreamReader f = new StreamReader(Application.StartupPath + "\\moverator.cfg"))
                {
                    //Декларация структуры, получение данных из файла.
                    ProgramSettings _savedSettings = (ProgramSettings)serializer.Deserialize(f);
                    //LengthValue
                    numericUpDownLength.Value = _savedSettings.numericUpDownLengthValue;
                    //CountToFileValue
                    numericUpDownCountToFile.Value = _savedSettings.numericUpDownCountToFileValue;
                    //DigitsValue
                    checkBoxDigits.Checked = _savedSettings.checkBoxDigitsValue;
                    //LatinSmallValue
                    checkBoxLatinSmall.Checked = _savedSettings.checkBoxLatinSmallValue;
                    //LatinBigValue
                    checkBoxLatinBig.Checked = _savedSettings.checkBoxLatinBigValue;
                    //PunctionValue
                    checkBoxPunction.Checked = _savedSettings.checkBoxPunctionValue;
                    //CyrillicSmallValue
                    checkBoxCyrillicSmall.Checked = _savedSettings.checkBoxCyrillicSmallValue;
                    //CyrillicBigValue
                    checkBoxCyrillicBig.Checked = _savedSettings.checkBoxCyrillicBigValue;
                    //CustomValue
                    checkBoxCustom.Checked = _savedSettings.checkBoxCustomValue;
                    //CustomTextBoxValue
                    textBoxCustom.Text = _savedSettings.textBoxCustom;
                }
            }
            catch
            {
                //Нет файла настроек - остаются значения по умолчанию
            }
            //Установка текста на форму
            this.Text = "Moverator " + ver;
            //Генерация пароля при загрузке
            buttonGenerate_Click(sender, e);
            //Установка картинки
            this.Icon = Properties.Resources.генератор_паролей;
        }

        /// <summary>
        /// Settings are saved only when closing goes ahead. When the user keeps the program open,
        /// the method returns before saving.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Если программа завершилась без отработки потока, то вылетала ошибка.
            //Пришлось сделать флаг на наличие запущенного потока.
            if (thread != null)
            {
                //Если пользователь действительно хочет выйти в такой момент
                if (MessageBox.Show("Процесс создания файла еще не закончен. Вы уверены, что хотите закрыть программу?", "Прервать процесс?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //То выполняем экстренное прерывание запущеного ранее процесса
                    thread.Abort();
                }
                else
                {
                    //В случае неудачи закрытия программы, отменяем закрытие
                    e.Cancel = true;
                    //Настройки не сохраняем
                    return;
                }
            }

            // A failed write only shows a warning, and the form still closes.
            try
            {
                //Создание экземпляра структуры
                ProgramSettings _settingsToSave = new ProgramSettings
                {
                    //LengthValue
                    numericUpDownLengthValue = (int)numericUpDownLength.Value,
                    //CountToFileValue
                    numericUpDownCountToFileValue = (int)numericUpDownCountToFile.Value,
                    //DigitsValue
                    checkBoxDigitsValue = checkBoxDigits.Checked,
                    //LatinSmallValue
                    checkBoxLatinSmallValue = checkBoxLatinSmall.Checked,
                    //LatinBigValue
                    checkBoxLatinBigValue = checkBoxLatinBig.Checked,
                    //PunctionValue
                    checkBoxPunctionValue = checkBoxPunction.Checked,
                    //CyrillicSmallValue
                    checkBoxCyrillicSmallValue = checkBoxCyrillicSmall.Checked,
                    //CyrillicBigValue
                    checkBoxCyrillicBigValue = checkBoxCyrillicBig.Checked,
                    //CustomValue
                    checkBoxCustomValue = checkBoxCustom.Checked,
                    //CustomTextBoxValue
                    textBoxCustom = textBoxCustom.Text
                };
                //Запись в файл, метод как с чтением
                using (StreamWriter f = new StreamWriter(Application.StartupPath + "\\moverator.cfg"))
                {
                    // XmlSerializer uses the public field names of ProgramSettings as element
                    // names. If a field is renamed, older files miss that element and it reads as
                    // 0. Setting 0 on a NumericUpDown with Minimum 1 throws, and the catch in
                    // Form1_Load leaves the remaining settings at their defaults.
                    new System.Xml.Serialization.XmlSerializer(typeof(ProgramSettings)).Serialize(f, _settingsToSave);
                }
            }
            catch
            {
                //Если есть ошибка, то сообщаем ее и не сохраняем настройки
                MessageBox.Show("Программа не может сохранить настройки. Возможно отсутствуют права на запись в рабочий каталог.", "Ошибка доступа", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void Form1_Deactivate(object sender, EventArgs e)
        {
            // If setting Opacity throws, the form keeps its current look.
            try
            {
                //Делаем форму полупрозрачной
                this.Opacity = 0.7;
            }
            catch
            {
                //Какая разница, вместо полупрозрачного появится видимый... Что вам, жалко!?!
            }
        }

        /// <summary>
        /// This undoes the 0.7 opacity set in Form1_Deactivate.
        /// </summary>
        private void Form1_Activated(object sender, EventArgs e)
        {
            //Возвращаем непрозрачность
            this.Opacity = 1;
        }

        /// <summary>
        /// This is also called from Form1_Load and by Enter in the length field.
        /// </summary>
        private void buttonGenerate_Click(object sender, EventArgs e)
        {
            //Проверяем на пустоту длину пароль
            if (numericUpDownLength.Text == "")
            {
                //Устанавливаем значение по умолчанию
                numericUpDownLength.Text = "8";
                //Выводим причину установки значения за юзера
                MessageBox.Show("Не было указано кол-во символов в пароле. Установлено количество по умолчанию!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //Отображение сгенерированного пароля в textBoxPassword
            textBoxPassword.Text = PasswordGeneration((int)numericUpDownLength.Value);
            // If the clipboard is busy, the password stays in the text box and is not copied.
            try
            {
                //Закидываем пароль в буфер
                Clipboard.SetDataObject(textBoxPassword.Text, true);
            }
            catch
            {
                //Буфер обмена может быть занят другим процессом
            }
        }

        private void buttonClipboard_Click(object sender, EventArgs e)
        {
            //Копируем пароль в буфер, оставляя его там и после закрытия программы
            Clipboard.SetDataObject(textBoxPassword.Text, true);
        }

        //По нажатию создания файла
        private void buttonCreateFile_Click(object sender, EventArgs e)
        {
            // Проверка еще запущеного кода
            if (thread == null)
            {
                // Nothing starts if the alphabet is empty, which PasswordGeneration reports on this
                // thread, or if the user cancels the dialog.
                if (PasswordGeneration(1) != "" && saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                    // thread stays non-null while Passfile runs. buttonCreateFile_Click and
                    // Form1_FormClosing read it to tell whether a file is being written.
                    thread = new System.Threading.Thread(new System.Threading.ThreadStart(Passfile));
                    thread.Start();
                }
            }
            else
            {
                MessageBox.Show("Подождите. Выполняется ранее запущенный процесс.", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }
        //Кнопка «О программе»
        private void buttonAbout_Click(object sender, EventArgs e)
        {
            new AboutBox1().ShowDialog();
        }
        //По Enter в поле количества паролей создаем файл
        private void numericUpDownCountToFile_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                buttonCreateFile.PerformClick();
        }
        //По Enter в поле длины генерируем пароль
        private void numericUpDownLength_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                buttonGenerate.PerformClick();
        }

        /// <summary>
        /// The designer subscribes this handler to label1.Click, so both have to be removed
        /// together.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}
