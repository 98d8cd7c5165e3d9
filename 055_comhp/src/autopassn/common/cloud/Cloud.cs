using System.Collections.Generic;

namespace com.hp.autopassn.common.cloud
{
  /// <summary>
  /// \brief Interface class for a cloud instance, which cotains cloud related meta data.
  /// </summary>
  public interface Cloud
  {


    /// <summary>
    /// returns IP address of the machine.
    /// </summary>
    List<string> getMachineIPAddress();

    /// <summary>
    /// returns the  device ids of the machine.
    /// </summary>
    List<string> getDeviceId();

    /// <summary>
    /// returns Mac address of the machine.
    /// </summary>
    List<string> getMacAddress();

    /// <summary>
    /// returns product codes of the machine.
    /// </summary>
    List<string> getProductCodes();

    /// <summary>
    /// returns the meta data information of the machine.
    /// </summary>
    List<string> getMetaData(string argMetaDataID);

    /// <summary>
    /// returns host Name info of the machine.
    /// </summary>
    List<string> getHostName();

    /// <summary>
    /// returns UUIDs of the machine.
    /// </summary>
    List<string> getInstanceId();

    /// <summary>
    /// returns UUIDs of the machine.
    /// </summary>
    List<string> getTemplateId();

    /// <summary>
    /// get cloud type
    /// </summary>
    CloudType getCloudType();

    /// <summary>
    /// Reloads the metadata that the getters above return.
    /// </summary>
    void refresh();
  }
}
