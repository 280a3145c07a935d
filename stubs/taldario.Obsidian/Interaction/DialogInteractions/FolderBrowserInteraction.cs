// Stand-in for taldario.Obsidian (MVVM library): asks the user to pick a folder.
namespace taldario.Obsidian.Interaction.DialogInteractions
{
    public class FolderBrowserInteraction
    {
        public string Description { get; set; }

        public string SelectedPath { get; set; }

        public bool Success { get; set; }
    }
}
