/*
 * Plain holder of eight string properties: Numri, Emri, Vetura and Koha, each with a 1 and a 2
 * version.
 */
namespace DragRace
{
    class ClassQiftet
    {
        public string Numri1 { get; set; }
        public string Emri1 { get; set; }
        public string Vetura1 { get; set; }
        public string Koha1 { get; set; }
        public string Numri2 { get; set; }
        public string Emri2 { get; set; }
        public string Vetura2 { get; set; }
        public string Koha2 { get; set; }
                     
    }
}
