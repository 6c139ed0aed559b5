using System;

namespace Slps.Engine
{
    public class InternalErrorException : Exception
    {
        public InternalErrorException(string message)
            : base(message)
        {
        }
    }
}
