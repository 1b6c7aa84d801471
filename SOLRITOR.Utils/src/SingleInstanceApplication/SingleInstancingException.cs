using System;

namespace SOLRITOR.Utils.SingleInstanceApplication
{
  /// <summary>
  /// Exception for SingleInstanceApplication's special events;
  /// for example suppress subsequent instances.
  /// </summary>
  [Serializable]
  public class SingleInstancingException : Exception
  {
    /// <summary>
    /// Constructs a SingleInstancingException.
    /// </summary>
    public SingleInstancingException() : base() { }

    /// <summary>
    /// Constructs a SingleInstancingException with an explanation.
    /// </summary>
    /// <param name="message">Explanation of the exception</param>
    public SingleInstancingException(string message) : base(message) { }

    /// <summary>
    /// Standard constructor for SingleInstancingException.
    /// </summary>
    /// <param name="message">Explanation.</param>
    /// <param name="inner">An optional inner exception.</param>
    public SingleInstancingException(string message, Exception inner)
      : base(message, inner) { }

    /// <summary>
    /// Serialization constructor for SingleInstancingException.
    /// </summary>
    /// <param name="info">Required by ISerializable.</param>
    /// <param name="context">Required by ISerializable.</param>
    protected SingleInstancingException(
      System.Runtime.Serialization.SerializationInfo info,
      System.Runtime.Serialization.StreamingContext context)
      : base(info, context) { }

  }
}
