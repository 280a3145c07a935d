// Stand-in for the SystemWrapper library (SystemInterface): the file-system wrapper the program injects.
namespace SystemInterface.IO
{
    public interface IFile
    {
    }
}
