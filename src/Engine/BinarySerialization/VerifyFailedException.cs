using System;

namespace Slps.Engine
{
    public class VerifyFailedException : Exception
    {
        public VerifyFailedException(string format, params object[] args)
            : base(string.Format(format, args))
        {
        }

        public VerifyFailedException(Exception inner, string format, params object[] args)
            : base(string.Format(format, args), inner)
        {
        }
    }
}
