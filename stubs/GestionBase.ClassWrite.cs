// Stand-in for the maker's GestionBase.ClassWrite namespace: records and their collection.
using System.Collections.Generic;

namespace GestionBase.ClassWrite
{
    /// <summary>
    /// Un enregistrement.
    /// </summary>
    public class TClassWrite
    {
    }

    public class TClassWrites : List<TClassWrite>
    {
        /// <summary>
        /// Index négatif : ajoute à la fin ; sinon insère à cette place.
        /// </summary>
        public void AddClassWrite(TClassWrite ClassWrite, int Index)
        {
            if (Index < 0)
                Add(ClassWrite);
            else
                Insert(Index, ClassWrite);
        }
    }
}
