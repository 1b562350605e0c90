using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    ///   One kind of information (person, e-mail, calendar item, ...), by its name.
    /// </summary>
    [DataContract]
    public class InformationType
    {
        public InformationType(string name)
        {
            Name = name;
        }

        [DataMember]
        public string Name { get; private set; }
    }
}
