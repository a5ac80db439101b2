/*
 * Joins the exception's message and, when there is one, only its first inner message, separated by
 * a space.
 */
using System;

namespace CL.Utility
{
    public static class ExceptionProc
    {
        public static string GetExceptionMessage(Exception ex)
        {
            return ex.InnerException == null ? ex.Message : ex.Message + " " + ex.InnerException.Message;
        }
    }
}
