/*
 * Exception type that holds only a message, passed straight to Exception.
 */
using System;

namespace Core.DynamicNamesFeatures
{
    public class MissingDataExtractorValueException : Exception
    {
        public MissingDataExtractorValueException(string msg) : base(msg) { }
    }
}
