/*
 * Copies an embedded HTML resource to index.html under the user's local application data folder,
 * then opens it. Edge is looked for in the x86 Program Files folder, then in the default one. If
 * Edge is found, the page opens in an app window of fixed size; otherwise the shell opens the file
 * URI with its default handler. Any exception along the way ends in an error dialog that carries
 * the exception message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// При запуске пишет index.html в папку локальных данных приложения и пытается открыть его в Microsoft Edge:
/// окно приложения через --app, а если Edge не найден — обычное открытие по умолчанию.
/// </summary>
internal class Garvaza {
    [STAThread]
    private static void Main() {
        try {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GarvazaPrototype");
            // Does nothing if the folder already exists, so repeated launches reuse it.
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "index.html");
            using (Stream src = Assembly.GetExecutingAssembly().GetManifestResourceStream("garvaza.html"))
            using (FileStream dst = File.Create(file)) {
                src.CopyTo(dst);
            }

            // The file URI escapes spaces and similar characters, so it can sit inside the quoted
            // --app argument.
            string uri = new Uri(file).AbsoluteUri;
            string edge = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Microsoft", "Edge", "Application", "msedge.exe");
            if (!File.Exists(edge)) {
                edge = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Microsoft", "Edge", "Application", "msedge.exe");
            }
            if (File.Exists(edge)) {
                ProcessStartInfo edgePsi = new ProcessStartInfo(edge, "--app=\"" + uri + "\" --window-size=1440,1000");
                edgePsi.UseShellExecute = true;
                Process.Start(edgePsi);
            } else {
                ProcessStartInfo openPsi = new ProcessStartInfo(uri);
                openPsi.UseShellExecute = true;
                Process.Start(openPsi);
            }
        } catch (Exception ex) {
            MessageBox.Show(
                "Не удалось открыть beldaria. Можно открыть index.html из архива в браузере.\n\n" + ex.Message,
                "beldaria",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }
    }
}
