/*
 * Plain holder of three string properties: Raundi, LackyWinner, Klasa.
 */
namespace DragRace
{
    class ClassRaundi
    {
        public string Raundi { get; set; }
        public string LackyWinner { get; set; }
        public string Klasa { get; set; }
    }
}
