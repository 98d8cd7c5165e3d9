using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using com.hp.autopassn.common.util;

namespace com.hp.autopassn.common.message {

/// <summary>
/// <para>Title: MessageImpl</para>
/// <para>Description: The hp message object stores List of  search Strings.</para>
/// </summary>
public class MessageImpl : Message {
    /// <summary>
    /// The name of the current thread culture is passed to a new CultureInfo, which lookups then
    /// use, so later changes to the thread culture do not affect this object.
    /// </summary>
    public MessageImpl(string argBaseName) : this(argBaseName, new CultureInfo(Thread.CurrentThread.CurrentCulture.Name)) {
    }

    /// <summary>
    /// The codes are joined as "language-country", for example "en" and "US" give "en-US". An
    /// unknown pair makes CultureInfo throw before any lookup takes place.
    /// </summary>
    public MessageImpl(string argBaseName, string argLangaugeCode, string argCountryCode) : this(argBaseName, new CultureInfo(argLangaugeCode + "-" + argCountryCode)) {
    }

    /// <summary>
    /// The culture argument is used for lookups, and resources are looked up under argBaseName in the
    /// assembly that holds this class, not in the caller's assembly.
    /// </summary>
    public MessageImpl(string argBaseName, CultureInfo argLocale) : this(new ResourceManager(argBaseName, Assembly.GetExecutingAssembly())) {
        m_locale = argLocale;
    } 

    private ResourceManager m_resourceBundle = null;
    private CultureInfo m_locale = null;
    private string System_Locale = string.Empty;

    public MessageImpl(ResourceManager argResourceBundle) {
        NullUtils.checkForValue(argResourceBundle, "resource bundle");
        m_resourceBundle = argResourceBundle;
        // Keys are matched without regard to case, so "Error.Id" and "error.id" find the same
        // entry.
        m_resourceBundle.IgnoreCase = true;
    }

    private const string DEFAULT_MESSAGE = "Unknown message id";

    /// <summary>
    /// <para>
    /// This method  retrieves the Message for the key using the ResourceManager
    /// for the current culture and formats it with the given argument</para>
    /// </summary>
    /// <param name="key"></param>
    /// <param name="arg1"></param>
    /// <returns></returns>
    public virtual string getFormattedMessage(string key, object arg1) {
        return getFormattedMessage(key, new object[] {arg1});
    }

    /// <summary>
    /// <para>
    /// This method  retrieves the Message for the key using the ResourceManager
    /// for the current culture and formats it with the given arguments</para>
    /// </summary>
    /// <param name="key"></param>
    /// <param name="arg1"></param>
    /// <param name="arg2"></param>
    /// <returns></returns>
    public virtual string getFormattedMessage(string key, object arg1, object arg2) {
        return getFormattedMessage(key, new object[] {arg1, arg2 });
    }

    /// <summary>
    /// <para>
    /// This method  retrieves the Message for the key using the ResourceManager
    /// for the current culture and formats it with the given arguments</para>
    /// </summary>
    /// <param name="key"></param>
    /// <param name="arg1"></param>
    /// <param name="arg2"></param>
    /// <param name="arg3"></param>
    /// <returns></returns>
    public virtual string getFormattedMessage(string key, object arg1, object arg2, object arg3) {
        return getFormattedMessage(key, new object[] {arg1, arg2, arg3});
    }

    /// <summary>
    /// <para>
    /// This method  retrieves the Message for the key using the ResourceManager
    /// for the current culture and formats it with the given arguments</para>
    /// </summary>
    /// <param name="key"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public virtual string getFormattedMessage(string key, object[] args) {
        // A missing key yields DEFAULT_MESSAGE, not an exception.
        string message = getMessage(key);
        string result;
        try {
            // If the pattern and args do not match, for example "{2}" with only one argument, the
            // FormatException is swallowed and the raw pattern is returned.
            result = string.Format(message, args);
        }catch (Exception ) {
            result = message;
        }
        return result;
    }

    /// <summary>
    /// <para> This method  retrieves the Message for the key using the
    /// ResourceManager for the current culture</para>
    /// </summary>
    /// <param name="key"></param>
    /// <returns>Message For The given key</returns>
    public virtual string getMessage(string key) {
        string msg = null;
        try {
            // A key absent from the resources, like a missing resource set for the base name,
            // falls back to DEFAULT_MESSAGE.
            msg = m_resourceBundle.GetString(key, m_locale ?? Thread.CurrentThread.CurrentCulture) ?? DEFAULT_MESSAGE;
        } catch (MissingManifestResourceException ) {
            msg = DEFAULT_MESSAGE;
        }
        return msg;
    }

    /// <summary>
    /// <para>
    /// The getFile() is a convience method to obtain the resource associated with a key which is a file name
    /// In case the resource for the key is not found then null is returned</para>
    /// </summary>
    /// <param name="argFileName"></param>
    /// <returns>
    /// <para> the resource associated with the key is returned as a byte array to the client</para>
    /// </returns>
    public virtual byte[] getFile(string argFileName) {
        byte[] result;
        try {
            // The cast throws InvalidCastException if the resource is not a byte array, and that
            // case is not caught. A key that is missing altogether gives null.
            result = (byte[]) m_resourceBundle.GetObject(argFileName, m_locale ?? Thread.CurrentThread.CurrentCulture);
        } catch (MissingManifestResourceException ) {
            result = null;
        }
        return result;
    }
}

}
