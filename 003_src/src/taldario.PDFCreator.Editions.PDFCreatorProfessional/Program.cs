/*
 * Entry point: passes arguments and a Professional bootstrapper factory to the shared startup on
 * an STA thread.
 */
using System;
using taldario.PDFCreator.Editions.EditionBase;

namespace taldario.PDFCreator.Editions.PDFCreatorProfessional
{
    internal static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            ProgramBase.Main(args, () => new PDFCreatorProfessionalBootstrapper());
        }
    }
}
