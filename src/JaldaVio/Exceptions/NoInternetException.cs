using System;

namespace JaldaVio.Exceptions
{
  /// <summary>Thrown when the attempt to access Google Maps API services fails due to no internet connection being present on the system.</summary>
  public class NoInternetException : Exception
  {
    /// <summary>Initializes a new instance of the <see cref="NoInternetException"/> class.</summary>
    public NoInternetException() : base(EncodedStringReader.bag("vQKZMQZK\u001FVL\u001FQPK\u001F^I^VS^]SZ"))
    { }
  }
}
