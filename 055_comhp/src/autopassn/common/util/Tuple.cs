/*
 * Mutable key/value pair whose K and V can both be reassigned after construction, and which prints
 * itself as (k,v).
 */
using System;

namespace com.hp.autopassn.common.util
{
    // Tuple is key,value pair
    public class Tuple<KType, VType>
    {
        private KType k;
        private VType v;

        public Tuple(KType k, VType v)
        {
            this.k = k;
            this.v = v;
        }

        public KType K
        {
            get
            {
                return k;
            }
            set
            {
                k = value;
            }
        }
        public VType V
        {
            get
            {
                return v;
            }
            set
            {
                v = value;
            }
        }


        /// <summary>
        /// String concatenation turns a null part into empty text, so a pair of 1 and null prints
        /// as (1,).
        /// </summary>
        public override string ToString()
        {
            return "(" + k + "," + v + ")";
        }
    }
}
