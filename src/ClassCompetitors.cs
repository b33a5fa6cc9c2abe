/*
 * Holds one competitor row entirely as strings; DivisionSort and ClassSort are text, so if
 * compared as strings "10" comes before "9".
 */
using System;

namespace DragRace
{
    class ClassCompetitors
    {
        #region get set
        public string Bibo { get; set; }

        public string Name { get; set; }

        public string Marke { get; set; }

        public string Type { get; set; }

        public string Division { get; set; }
        
        public string DivisionDescription { get; set; }
        
        public string DivisionSort { get; set; }

        public string Class { get; set; }

        public string ClassDescription { get; set; }

        public string ClassSort { get; set; }
        #endregion
    }
}
