/*
 * Dialog that lists the names of the systems in a Library and lets the user load or delete one.
 * After it closes, choosenDynamicSystem holds the chosen system, or null on cancel or when no
 * valid item was selected.
 */
using System;
using System.Windows.Forms;
using dynsys.Logic;
using dynsys.logic.library;

namespace dynsys.UI
{
    public partial class ModelLibrary : Form
    {
        private Library library;
        public DynamicSystem choosenDynamicSystem { get; private set; }
        public ModelLibrary(Library library)
        {
            InitializeComponent();
            this.library = library;
            refresh();
        }
        
        /// <summary>
        /// DataSource is set to null first so the list box rebinds to a fresh name list. The
        /// selected index later indexes library.systems, so getSystemNames must list names in that
        /// order. The buttons are enabled only when the list is not empty.
        /// </summary>
        private void refresh()
        {
            modelListBox.DataSource = null;
            if (library != null)
            {
                modelListBox.DataSource = library.getSystemNames();
            }
            if (modelListBox.Items.Count > 0)
            {
                modelListBox.SelectedIndex = 0;
                deleteButton.Enabled = true;
                loadButton.Enabled = true;
            }
            else
            {
                deleteButton.Enabled = false;
                loadButton.Enabled = false;
            }
        }

        private void ModelLibrary_Load(object sender, EventArgs e)
        {
        }

        private void loadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected the index is -1, so the lookup throws and the catch leaves
                // null. A null library ends the same way.
                int index = modelListBox.SelectedIndex;
                choosenDynamicSystem = library.systems[index];
            }
            catch (Exception ex)
            {
                choosenDynamicSystem = null;
            }
            this.Close();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (library != null)
            {
                // The list is rebuilt after deleting, so the names and selection match the library
                // again.
                library.deleteSystem(modelListBox.SelectedIndex);
                refresh();
            }
        }
        private void cancelButton_Click(object sender, EventArgs e)
        {
            choosenDynamicSystem = null;
            this.Close();
        }
    }
}
