using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// A validity qualifier that is valid as given.
    /// </summary>
    [Serializable]
    public class ValidityQualifier : ValidityQualifierBase
    {
        public ValidityQualifier( bool valid )
        {
            this.valid = valid;
        }

        public override bool Valid
        {
            get
            {
                return valid;
            }
        }

        private bool valid;
    }
}
