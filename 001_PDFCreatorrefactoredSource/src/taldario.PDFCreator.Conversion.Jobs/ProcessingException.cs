/*
 * An exception that carries an ErrorCode naming the failed step, with or without the underlying
 * exception attached as its inner exception.
 */
using System;

namespace taldario.PDFCreator.Conversion.Jobs
{
    public class ProcessingException : Exception
    {
        public ProcessingException(string message, ErrorCode errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        public ProcessingException(string message, ErrorCode errorCode, Exception innerException) : base(message, innerException)
        {
            ErrorCode = errorCode;
        }

        public ErrorCode ErrorCode { get; }
    }
}
