/*
 * Plain holder of five string properties; Data is held as text, not a date.
 */
namespace DragRace
{
    class ClassTitulli
    {
        public string Titulli { get; set; }
        public string Data { get; set; }
        public string NumriTotal { get; set; }
        public string Divisioni { get; set; }
        public string DivisioniPershkrimi { get; set; }
    }
}
