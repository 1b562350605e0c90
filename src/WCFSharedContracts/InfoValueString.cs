using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// A text value (a name or subject) with the value it had before, or the value a comparison
    /// starts from.
    /// </summary>
    [DataContract]
    public class InfoValueString
    {
        private string currentValue;

        private bool keepPreviousValue;

        /// <summary>
        /// Creates a value that keeps its previous value in StartOrPreviousValue when it changes.
        /// </summary>
        public InfoValueString()
            : this(true)
        {
        }

        /// <summary>
        /// Creates a value; with keepPreviousValue false, StartOrPreviousValue is only what callers set.
        /// </summary>
        public InfoValueString(bool keepPreviousValue)
        {
            this.keepPreviousValue = keepPreviousValue;
        }

        /// <summary>
        /// The current text (name of a topic, subject or name of an item).
        /// </summary>
        [DataMember]
        public string CurrentValue
        {
            get
            {
                return this.currentValue;
            }

            set
            {
                if (this.keepPreviousValue && this.currentValue != null && this.currentValue != value)
                {
                    this.StartOrPreviousValue = this.currentValue;
                }

                this.currentValue = value;
            }
        }

        /// <summary>
        /// The value before the last change, or the value a comparison or search starts from.
        /// </summary>
        [DataMember]
        public string StartOrPreviousValue { get; set; }
    }
}
