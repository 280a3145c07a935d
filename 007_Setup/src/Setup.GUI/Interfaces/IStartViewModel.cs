/*
 * Lets StartView wait for initialization before running its loaded logic.
 */
using System.Threading.Tasks;

namespace taldario.PDFCreator.Setup.GUI.Interfaces
{
    public interface IStartViewModel
    {
        Task InitCompleted { get; }
        Task StartView_OnLoaded();
    }
}
