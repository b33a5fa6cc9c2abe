/*
 * Plain string holder for one result row: nine properties ending in 1, nine matching ones ending
 * in 2, then Divisioni, Klasa, Raundi and LackyWinner. The names match columns that the
 * ClassGetDataTable queries return or add.
 */
namespace DragRace
{
    class ClassResultatet
    {
        public string NR1 { get; set; }
        public string RT1 { get; set; }
        public string ET1 { get; set; }
        public string ET118 { get; set; }
        public string TT1 { get; set; }
        public string Speed1 { get; set; }
        public string Fitues1 { get; set; }
        public string Emri1 { get; set; }
        public string Vetura1 { get; set; }

        public string NR2 { get; set; }
        public string RT2 { get; set; }
        public string ET2 { get; set; }
        public string ET218 { get; set; }
        public string TT2 { get; set; }
        public string Speed2 { get; set; }
        public string Fitues2 { get; set; }
        public string Emri2 { get; set; }
        public string Vetura2 { get; set; }

        public string Divisioni { get; set; }
        public string Klasa { get; set; }
        public string Raundi { get; set; }
         public string LackyWinner { get; set; }

    }
}
