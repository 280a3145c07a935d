// Stand-in for the SystemWrapper library (SystemWrapper.IO.FileWrap): the IFile implementation the program registers.
using SystemInterface.IO;

namespace SystemWrapper.IO
{
    public class FileWrap : IFile
    {
    }
}
