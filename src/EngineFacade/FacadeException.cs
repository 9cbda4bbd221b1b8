/*
 * An exception type whose only constructor passes on a message.
 */
using System;

namespace Qualeno.EngineFacade
{
    public class FacadeException : Exception
    {
        public FacadeException(string message) : base(message)
        {
        }
    }
}
