/*
 * Holds the program owner's name and tax number, starting from the demo name and an empty tax
 * number.
 */
namespace Converter
{
    public class ProgramTulajdonos
    {
        public ProgramTulajdonos()
        {
            Name = "Demó";
            Adoszam = "";
        }

        public string Name { get; set; }
        public string Adoszam { get; set; }
    }
}
