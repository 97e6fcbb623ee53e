using System.Windows.Forms;

namespace Word2010edys
{
    /// <summary>
    /// The settings dialog: the add-in's settings in a property grid, saved when it closes.
    /// </summary>
    public class Ayar : Form
    {
        public Ayar()
        {
            Text = "Ayarlar";
            Width = 480;
            Height = 320;
            Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = Properties.Settings.Default });
            FormClosed += (sender, e) => Properties.Settings.Default.Save();
        }
    }
}
