namespace com.hp.autopassn.core.license
{
	using System;

	/// <summary>
	/// This class is used to check if a license that is found by the core is lockable.
	/// </summary>
	public class LockUnit : ConsumptionUnit
	{
        ///Lock Units are identical to consumption units hence the constructor is same as the parent class.
        public LockUnit(int argFeatureId, 
                        System.String argFeatureVersion, 
                        System.Collections.Generic.List<com.hp.autopassn.core.Feature> argExplicitFeatureList, 
                        com.hp.autopassn.core.license.Lock argLock, long argCapacity)
			: base(argFeatureId, argFeatureVersion, argExplicitFeatureList, argLock, argCapacity)
		{
		}
	}
}
