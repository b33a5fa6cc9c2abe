/*
 * Holds one result row as display strings; RT, ET, TT and Speed are text too, so nothing here
 * parses, formats or compares them as numbers.
 */
namespace DragRace
{
    class ClassBestResults
    {
        #region get set
        public string Nr { get; set; }

        public string Emri { get; set; }

        public string Vetura { get; set; }

        public string Divisioni { get; set; }

        public string RT { get; set; }

        public string ET { get; set; }

        public string TT { get; set; }

        public string Speed { get; set; }

        public string Shtegu { get; set; }

        public string Raundi { get; set; }
        #endregion
    }

}
