/*
 * Holds string keys for service deployment settings. Each constant's value equals its own name, so
 * code can name a setting without repeating the literal. The class has no state or methods. Its
 * keys fall into four groups: deployment and endpoint, transaction and style, origin and header
 * settings, and version and name.
 */
using System.Xml.Serialization;
using Microsoft.Build.Utilities;
using QuabeVex.IDE.Util;

namespace QuabeVex.COBOL.BuildTasks
{
  public class IMTKServiceProperties
  {
    public const string DeployedApplicationPath = "DeployedApplicationPath";
    public const string ServiceEndpointUrl = "ServiceEndpointUrl";
    public const string ApplicationFilesToDeploy = "ApplicationFilesToDeploy";
    public const string UsernamePasswordRequired = "UsernamePasswordRequired";
    public const string EnableESRuntime = "EnableESRuntime";

    public const string TransactionManagement = "TransactionManagement";
    public const string ServiceStyle = "ServiceStyle";
    public const string ServiceNameSpace = "ServiceNameSpace";

    public const string BasePath = "BasePath";
    public const string AllowCredentials = "AllowCredentials";
    public const string AllowedOrigin = "AllowedOrigin";
    public const string ExposedHeaders = "ExposedHeaders";

    public const string ServiceVersion = "ServiceVersion";
    public const string ServiceName = "ServiceName";
  }
}
