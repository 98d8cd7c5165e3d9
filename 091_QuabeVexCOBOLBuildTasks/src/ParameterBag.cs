/*
 * Hashtable of build parameters keyed by name, with typed getters that return the caller's default
 * when a value is missing.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace QuabeVex.COBOL.BuildTasks
{
  [Serializable]
  public class ParameterBag : Hashtable
  {
    public ParameterBag()
    {
    }

    protected ParameterBag(SerializationInfo info, StreamingContext context) 
        : base(info, context)
    {
    }

    public Boolean GetWithDefault(String parameterName, bool defaultValue)
    {
      // The Hashtable indexer gives null for an absent key, so an absent key and a stored null
      // both return the default.
      object bValue = this[parameterName];
      if (bValue == null) { return defaultValue; }
      // Unboxing cast: a value stored as another type, such as an int, throws InvalidCastException
      // here.
      return (Boolean)bValue;
    }

    public int GetWithDefault(String parameterName, int defaultValue)
    {
      object iValue = this[parameterName];
      if (iValue == null) { return defaultValue; }
      return (int)iValue;
    }

    public String GetWithDefault(String parameterName, string defaultValue)
    {
      object sValue = this[parameterName];
      if (sValue == null) { return defaultValue; }
      return (String)sValue;
    }
  } 
}
