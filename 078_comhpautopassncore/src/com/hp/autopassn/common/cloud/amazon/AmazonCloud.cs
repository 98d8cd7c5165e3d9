using System.Collections.Generic;
using com.hp.autopassn.common.cloud.amazon ;

namespace com.hp.autopassn.common.cloud.amazon
{
	/// <summary> Interface to provide abstraction for the clouds .<BR></summary>
	
	public interface AmazonCloud : Cloud
	{
		/// <summary>
		/// Adds the deployment type, instance identifiers and metadata to a Cloud.
		/// </summary>
		DEPLOYMENT_TYPE getDeploymentType();
		List<string> getElasticIP();
		List<string> getAmazonInstanceID();
		List<string> getAmazonMachineImageID();
		AmazonMetaData getAmazonMetaData();
	}
	
	/// <summary> Enumaration of deployment types .<BR>
 	/// </summary>
	
	public enum DEPLOYMENT_TYPE
	{
		/// <summary>indicates the local machine</summary>
		ONPREMISE,
		/// <summary>indicates the cloud machine - SaaS without preconfigured licenses</summary>
		BYOL,
		/// <summary>indicates the cloud machine - SaaS with preconfigured licenses</summary>
		PREDIFINED
		
	}
}
