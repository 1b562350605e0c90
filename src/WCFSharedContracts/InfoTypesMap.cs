using System.Collections.Generic;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    ///   Every information type the program knows, by name.
    /// </summary>
    public class InfoTypesMap
    {
        private readonly Dictionary<string, InformationType> types = new Dictionary<string, InformationType>();

        /// <summary>
        ///   Adds a type of the given name, or returns the one already there.
        /// </summary>
        public InformationType Add(string name)
        {
            InformationType type;
            if (!types.TryGetValue(name, out type))
            {
                type = new InformationType(name);
                types.Add(name, type);
            }
            return type;
        }

        public ICollection<InformationType> Types
        {
            get { return types.Values; }
        }
    }
}
