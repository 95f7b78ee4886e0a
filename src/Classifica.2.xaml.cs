using System.IO;
using System.Windows;
using System.Windows.Controls;


namespace Angry_B_1_0
{
    /// <summary>
    /// Logica di interazione per Classifica.xaml
    /// </summary>
    public partial class Classifica : UserControl
    {
        /// <summary>
        /// Returns to the menu by replacing the content grid's children; a new Menù also restarts
        /// the menu music when it loads.
        /// </summary>
        private void Btn_indietro_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = (MainWindow)Application.Current.MainWindow;
            main.gr_contenuto.Children.Clear();
            main.gr_contenuto.Children.Add(new Menù());
        }

        private void Bt_mtp1_Click(object sender, RoutedEventArgs e)
        {
            // The path is relative, so it resolves against the process's current directory.
            // A missing file gives an empty list.
            string filePath = "Classifiche/Maratona1.txt"; // Specifica il percorso del file .txt
            string[] lines = File.Exists(filePath) ? File.ReadAllLines(filePath) : new string[0];

            Classifica1.Children.Clear(); // Pulisce il contenitore prima di aggiungere nuovi elementi
            for (int i = 0; i < lines.Length; i++)
            {
                Label line = new Label();
                // The last two characters of each line are cut from the text shown. A line shorter
                // than 2 characters throws.
                line.Content = $"{i + 1}. {lines[i].Substring(0, lines[i].Length - 2)}"; // Imposta il contenuto della label

                // Appliciamo i margini
                string temp = lines[i];
                int j = 0;
                // j counts the characters after the last space and picks the margin. A line
                // without a space ends with an empty string and throws; any j other than 1 to 3
                // keeps the default margin.
                while (temp[temp.Length - 1] != ' ')
                {
                    temp = temp.Substring(0, temp.Length - 1);
                    j++;
                }
                switch (j)
                {
                    case 1:
                        // A wider right margin moves the label left. Example: "Ann 12" gives j =
                        // 2, so the right margin is 200.
                        line.Margin = new Thickness(0, -5, 130, 0);
                        break;
                    case 2:
                        line.Margin = new Thickness(0, -5, 200, 0);
                        break;
                    case 3:
                        line.Margin = new Thickness(0, -5, 245, 0);
                        break;
                }


                Classifica1.Children.Add(line); // Aggiunge l'etichetta al contenitore
            }
        }

        private void Bt_mtp2_Click(object sender, RoutedEventArgs e)
        {
            // Same format as Maratona1: the last two characters of each line are hidden, and the
            // margin depends on the length of the last word.
            string filePath = "Classifiche/Maratona2.txt"; // Specifica il percorso del file .txt
            string[] lines = File.Exists(filePath) ? File.ReadAllLines(filePath) : new string[0];

            Classifica1.Children.Clear(); // Pulisce il contenitore prima di aggiungere nuovi elementi
            for (int i = 0; i < lines.Length; i++)
            {
                Label line = new Label();
                line.Content = $"{i + 1}. {lines[i].Substring(0, lines[i].Length - 2)}"; // Imposta il contenuto della label

                // Appliciamo i margini
                string temp = lines[i];
                int j = 0;
                while (temp[temp.Length - 1] != ' ')
                {
                    temp = temp.Substring(0, temp.Length - 1);
                    j++;
                }
                switch (j)
                {
                    case 1:
                        line.Margin = new Thickness(0, -5, 130, 0);
                        break;
                    case 2:
                        line.Margin = new Thickness(0, -5, 200, 0);
                        break;
                    case 3:
                        line.Margin = new Thickness(0, -5, 245, 0);
                        break;
                }


                Classifica1.Children.Add(line); // Aggiunge l'etichetta al contenitore
            }
        }

        private void Bt_mtp3_Click(object sender, RoutedEventArgs e)
        {
            // Same format as Maratona1: the last two characters of each line are hidden, and the
            // margin depends on the length of the last word.
            string filePath = "Classifiche/Maratona3.txt"; // Specifica il percorso del file .txt
            string[] lines = File.Exists(filePath) ? File.ReadAllLines(filePath) : new string[0];

            Classifica1.Children.Clear(); // Pulisce il contenitore prima di aggiungere nuovi elementi
            for (int i = 0; i < lines.Length; i++)
            {
                Label line = new Label();
                line.Content = $"{i + 1}. {lines[i].Substring(0, lines[i].Length - 2)}"; // Imposta il contenuto della label

                // Appliciamo i margini
                string temp = lines[i];
                int j = 0;
                while (temp[temp.Length - 1] != ' ')
                {
                    temp = temp.Substring(0, temp.Length - 1);
                    j++;
                }
                switch (j)
                {
                    case 1:
                        line.Margin = new Thickness(0, -5, 130, 0);
                        break;
                    case 2:
                        line.Margin = new Thickness(0, -5, 200, 0);
                        break;
                    case 3:
                        line.Margin = new Thickness(0, -5, 245, 0);
                        break;
                }


                Classifica1.Children.Add(line); // Aggiunge l'etichetta al contenitore
            }
        }

        private void Bt_ct_1_Click(object sender, RoutedEventArgs e)
        {
            // Corsa lines carry a longer ending: five characters are removed from the text shown,
            // and lines shorter than 5 characters throw.
            string filePath = "Classifiche/Corsa1.txt"; // Specifica il percorso del file .txt
            string[] lines = File.Exists(filePath) ? File.ReadAllLines(filePath) : new string[0];

            Classifica1.Children.Clear(); // Pulisce il contenitore prima di aggiungere nuovi elementi
            for (int i = 0; i < lines.Length; i++)
            {
                Label line = new Label();
                line.Content = $"{i + 1}. {lines[i].Substring(0, lines[i].Length - 5)}"; // Imposta il contenuto della label

                // Appliciamo i margini
                string temp = lines[i];
                int j = 0;
                // This checks the character four places before the end, so the final three
                // characters never take part. Example: "Ann 1:05" trims until a space sits there;
                // "Ann 1:05" gives j = 0 and the default margin. A line shorter than 4 characters
                // throws.
                while (temp[temp.Length - 4] != ' ')
                {
                    temp = temp.Substring(0, temp.Length - 1);
                    j++;
                }
                switch (j)
                {
                    case 1:
                        line.Margin = new Thickness(0, -5, 130, 0);
                        break;
                    case 2:
                        line.Margin = new Thickness(0, -5, 200, 0);
                        break;
                    case 3:
                        line.Margin = new Thickness(0, -5, 245, 0);
                        break;
                }
                Classifica1.Children.Add(line); // Aggiunge l'etichetta al contenitore
            }
        }

        private void Bt_ct_2_Click(object sender, RoutedEventArgs e)
        {
            // Same format as Corsa1: five characters are cut, and the margin depends on the
            // position of the space four places from the end.
            string filePath = "Classifiche/Corsa2.txt"; // Specifica il percorso del file .txt
            string[] lines = File.Exists(filePath) ? File.ReadAllLines(filePath) : new string[0];

            Classifica1.Children.Clear(); // Pulisce il contenitore prima di aggiungere nuovi elementi
            for (int i = 0; i < lines.Length; i++)
            {
                Label line = new Label();
                line.Content = $"{i + 1}. {lines[i].Substring(0, lines[i].Length - 5)}"; // Imposta il contenuto della label
                // Appliciamo i margini
                string temp = lines[i];
                int j = 0;
                while (temp[temp.Length - 4] != ' ')
                {
                    temp = temp.Substring(0, temp.Length - 1);
                    j++;
                }
                switch (j)
                {
                    case 1:
                        line.Margin = new Thickness(0, -5, 130, 0);
                        break;
                    case 2:
                        line.Margin = new Thickness(0, -5, 200, 0);
                        break;
                    case 3:
                        line.Margin = new Thickness(0, -5, 245, 0);
                        break;
                }
                Classifica1.Children.Add(line); // Aggiunge l'etichetta al contenitore
            }
        }

        private void Bt_ct_3_Click(object sender, RoutedEventArgs e)
        {
            // Same format as Corsa1: five characters are cut, and the margin depends on the
            // position of the space four places from the end.
            string filePath = "Classifiche/Corsa3.txt"; // Specifica il percorso del file .txt
            string[] lines = File.Exists(filePath) ? File.ReadAllLines(filePath) : new string[0];

            Classifica1.Children.Clear(); // Pulisce il contenitore prima di aggiungere nuovi elementi
            for (int i = 0; i < lines.Length; i++)
            {
                Label line = new Label();
                line.Content = $"{i + 1}. {lines[i].Substring(0, lines[i].Length - 5)}"; // Imposta il contenuto della label
                // Appliciamo i margini
                string temp = lines[i];
                int j = 0;
                while (temp[temp.Length - 4] != ' ')
                {
                    temp = temp.Substring(0, temp.Length - 1);
                    j++;
                }
                switch (j)
                {
                    case 1:
                        line.Margin = new Thickness(0, -5, 130, 0);
                        break;
                    case 2:
                        line.Margin = new Thickness(0, -5, 200, 0);
                        break;
                    case 3:
                        line.Margin = new Thickness(0, -5, 245, 0);
                        break;
                }
                Classifica1.Children.Add(line); // Aggiunge l'etichetta al contenitore
            }
        }
    }
}
