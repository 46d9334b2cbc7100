using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// A validity qualifier that is always valid.
    /// </summary>
    [Serializable]
    public class ValidValidityQualifier : ValidityQualifierBase
    {
        public override bool Valid
        {
            get
            {
                return true;
            }
        }
    }
}
