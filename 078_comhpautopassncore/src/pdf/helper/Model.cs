using System;

namespace com.hp.autopassn.core.pdf.helper
{
    /// <summary>
    /// The licence model of a product-definition feature. It is the feature's integer
    /// LicenseModel value, and converts to and from it.
    /// </summary>
    public struct Model
    {
        public static readonly Model SEAT = new Model(0);
        public static readonly Model FLOATING = new Model(1);
        public static readonly Model CONSUMABLE = new Model(2);
        public static readonly Model VUD = new Model(3);
        public static readonly Model VUH = new Model(4);
        public static readonly Model LCTOKEN = new Model(5);
        public static readonly Model LOCKED = new Model(6);
        public static readonly Model INSIGHT_REMOTE = new Model(7);

        private readonly int m_value;

        private Model(int argValue)
        {
            m_value = argValue;
        }

        public static implicit operator int(Model argModel)
        {
            return argModel.m_value;
        }

        public static implicit operator Model(int argValue)
        {
            return new Model(argValue);
        }
    }
}
