/*
 * Base for a scheduler that keeps the delay between runs, in seconds, and leaves exceptions tied
 * to a data directory for subclasses to handle.
 */
using System;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.core.config;

namespace com.hp.autopassn.core.secretkey
{
	public abstract class SecretKeyScheduler
	{
		internal long secretKeySchedulerDelay = 21600L;  //seconds = 6 hours

		public abstract void handleSecretKeySchedulerException(String dataDir, Exception ExceptionObj);

		//Getter/setter for SecretKeyDelay.

		public virtual long SecretKeySchedulerDelay
		{
			get 
			{
				return secretKeySchedulerDelay;
			}

			set 
			{
				secretKeySchedulerDelay = value;
			}

		}
	}
}
